/*
 * Same shape as the 2116 handler but for the codes 2126 and 2127, passing 4 rather than 5 to
 * SBL_MUKOU_KO_LC and listing one ReadPast entry that names both codes.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;
  /// <summary>    
  /// 有効期限超え時点数式独自の処理  
  /// </summary>    
namespace SBLogic
{
    [GuidAttribute("ad03514a-b5ea-444c-bea6-c2621f81c1ac"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL2126HP : SBLBaseHP, ISBLogicHP
    {
		string[] MyLogic = new string[]{"0-2126","0-2127"};
		/// <summary>
		/// The single entry names 2127 and 2126 and is returned as is by ReadPast.
		/// </summary>
		string[] MyReadPast = new string[]{"2127,日,0,1,2126,0,0,0,1" };
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL2126HP()
            : base()
        {
        }

		public override uint[] GetLogicsHP()
		{
			return this.ParseMyLogic(MyLogic);
		}
		public override string[] ReadPast()
		{
			return this.MyReadPast;
		}
		public override void Init(object[] oVT)
		{
			base.Init(oVT);
		}

		public override long STARTDATE()
		{
			return base.STARTDATE();
		}
		
		public override long ENDDATE()
		{
			return base.ENDDATE();
		}
		
		public override short SBPhase()
		{
			return MySBPhase;
		}
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        protected override void CalcHP_Core()
        {
            // With oya_logic 2126 the second code is 2127, the other member of MyLogic.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1u, 4, 0, 0, 0, 0, 0);
        }// CalcHP_Core メソッドの終わり

    }
} // SBLogic の終わり
