/*
 * Defines a COM-visible logic object with a fixed GUID and no generated class interface. It
 * declares two logic codes, no past records to read and the default phase. Initialisation, the
 * date range and calculation are handed to SBLBaseHP. Its own calculation step is a single
 * SBL_YUKOU_KO_LC call.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SBLogic;

namespace SBLogic
{
    /// <summary>OCX用論理クラス</summary>
    [
        Guid("cc8fe976-c1a9-43c3-9207-a49dab4a3a3c"),
        ClassInterface(ClassInterfaceType.None),
        System.Runtime.InteropServices.AutomationProxy(false)
    ]
    public class SBL2896HP : SBLBaseHP, ISBLogicHP
    {
		/// <summary>
		/// Both codes are turned into numbers by ParseMyLogic each time GetLogicsHP is called.
		/// </summary>
		string[] MyLogic ={"0-2896","0-2897"};
		/// <summary>
		/// Because this array is empty, ReadPast reports no past data.
		/// </summary>
		string[] MyReadPast =new string[0]{};
		System.Int16 MySBPhase=HokenDefined.SBPHASE_DEFAULT;
        public SBL2896HP():base()
        {

		}
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
		}


		public override string[] ReadPast()
		{
			return MyReadPast;
		}

		public override void Init(object[] oVT)
		{
			base.Init (oVT);
		}

		public override long STARTDATE()
		{
			return base.STARTDATE();
		}

		public override long ENDDATE()
		{
			return base.ENDDATE();
		}

		public override System.Int16 SBPhase()
		{
			return MySBPhase;
		}

		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP (AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

        protected override void CalcHP_Core()
        {
			// Passes oya_logic and the next number after it, as an unsigned addition, with fixed
			// arguments; rec and oya_logic are inherited members.
			SBL_YUKOU_KO_LC(rec,oya_logic,oya_logic+1u,2,0,80,0,96,0);
        }
    }
}
