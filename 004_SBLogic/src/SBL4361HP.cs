/*
 * Defines a COM-visible logic object with a fixed GUID and no generated class interface. It
 * declares one logic code, no past records to read and the default phase. Initialisation, the date
 * range and calculation are handed to SBLBaseHP. Its own calculation step is a single
 * SBL_SANTEI_CK call.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SBLogic;

namespace SBLogic
{
    /// <summary>OCX用論理クラス</summary>
    [
        Guid("64da6999-0bba-400c-9c20-521d534060e2"),
        ClassInterface(ClassInterfaceType.None),
        System.Runtime.InteropServices.AutomationProxy(false)
    ]
    public class SBL4361HP : SBLBaseHP, ISBLogicHP
    {
		/// <summary>
		/// ParseMyLogic turns this single code into a one-element result in GetLogicsHP.
		/// </summary>
		string[] MyLogic ={"0-4361"};
		string[] MyReadPast =new string[0]{};
		System.Int16 MySBPhase=HokenDefined.SBPHASE_DEFAULT;
        public SBL4361HP():base()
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
			// Uses the inherited rec and logic members with fixed arguments.
			SBL_SANTEI_CK(rec,5,0,0,0,0,1,logic,0);
        }
    }
}
