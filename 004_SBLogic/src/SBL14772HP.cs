/*
 * Registers logic 14772 with the base class through ISBLogicHP. It returns a fixed logic ID, an
 * empty past-receipt list and the default form phase. Init, STARTDATE, ENDDATE and CalcHP are
 * forwarded to the base unchanged.
 */
using System;
using System.Windows.Forms;


using SBLBase;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("CB02988C-1574-43d8-BE38-5145C982784D")]
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL14772HP : SBLBaseHP, ISBLogicHP
	{
		#region ========================= HP ログックID、必須 ========================================
		string[] MyLogic = { "0-14772" };
		#endregion
		#region ========================= HP 戻り日指定のレセプトがあるログックIDを配列で指定、任意 ========================
		string[] MyReadPast = { 
							};
		#endregion
		#region ========================= HP FORM表示タイプ、特定健診・後期高齢以外は、既定値 ====================
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		#endregion


        public SBL14772HP()
		{
		}
		override public uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        override public string[] ReadPast()
        {
            return MyReadPast;
        }
        override public void Init(object[] oVT)
        {
            base.Init(oVT);
        }
		override public long STARTDATE()
        {
            return base.STARTDATE();
		}
		override public long ENDDATE()
        {
            return base.ENDDATE();
		}
		override public short SBPhase()//FORM表示タイプを返す
    	{
			return MySBPhase;
		}
		override public void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
			return;
		}
		/// <summary>
		/// Intentionally empty, so this class adds no charging or invalidating rule of its own for
		/// any record; whatever happens for logic 14772 comes only from the base calls forwarded
		/// above.
		/// </summary>
		protected override void CalcHP_Core()
		{
		}
    }
}
