using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
	/// <summary>
	/// 精神保健指定医／精神科　入外別
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), Guid("530B1953-E70B-4833-A954-B1C6E362904A"), AutomationProxy(false)]
	public class SBL14230HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		 // ロジック配列
		 private string[] MyLogic = { "0-14230" };
		 // 過去参照すべきレコード配列
		 private string[] MyReadPast = { };
		 private Int16 MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		 /// <summary>
		 /// 
		 /// </summary>
		 public SBL14230HP() { }
		 /// <summary>
		 /// このロジックで必要なロジック列挙
		 /// </summary>
		 /// <returns></returns>
		 public override UInt32[] GetLogicsHP()
		 {
			 return ParseMyLogic(MyLogic);
		 }
       /// <summary>
       /// 過去参照すべき点数項目 
       /// </summary>
       /// <returns></returns>
       public override string[] ReadPast()
		 {
			 return MyReadPast;
		 }
		 /// <summary>
		 /// 
		 /// </summary>
		 /// <param name="oVT"></param>
		 public override void Init(object[] oVT)
		 {
			 base.Init(oVT);
		 }
		 /// <summary>
		 /// 
		 /// </summary>
		 /// <returns></returns>
		 public override Int64 STARTDATE()
		 {
			 return base.STARTDATE();
		 }
		 /// <summary>
		 /// 
		 /// </summary>
		 /// <returns></returns>
		 public override Int64 ENDDATE()
		 {
			 return base.ENDDATE();
		 }
		 /// <summary>
		 /// 
		 /// </summary>
		 /// <returns></returns>
		 public override Int16 SBPhase()
		 {
			 return MySBPhase;
		 }


		 /// <summary>
		 /// 
		 /// </summary>
		 /// <param name="AlgoHandle"></param>
		 /// <param name="AlgoRec"></param>
		 /// <param name="Algologic"></param>
		 /// <param name="Algo_Hoken_if_buf"></param>
		 public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		 {
			 base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		 }
		/// <summary>
		/// 精神保健指定医／精神科　入外別
		/// </summary>
		 protected override void CalcHP_Core()
		 {
          // When the psychiatric day-care check setting is 1, this rule is skipped entirely and
          // nothing is marked.
          if (SBLBase.HokenDefined.GS.SBL_SEISHIN_DAYCARE_CHECK == 1 ){return;}
			 // Checks validity with category 5, ignoring the ID, and uses the result for this
			 // logic.
			 SBL_YUKOU_HI_TEN_LC_WITHOUT_ID(rec,5, 0, 0, 0, 0, 0, logic, 1);
		 }

	}
}
