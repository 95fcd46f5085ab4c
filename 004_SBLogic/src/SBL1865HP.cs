/*
 * Runs the check for logic 1865, and all of it applies only when the calculation date passes
 * CHECK_KEISAN_HANNI with the bounds 0 and H12_START_DATE. Inside that range it searches LC 5284.
 * When the search finds it and the patient is under 12, SBL_SANTEI is called with points from
 * GETTEN. Priority is then set for this logic through SET_PRITY_LC_INSHOHU, whatever the age.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	///  情報提供料／ＳＰＤに関する医療情報、カルテ、経過記録、サマリー←救急の時は不要
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), Guid("3ed30389-658f-4c19-af28-90ede392b0d7"), AutomationProxy(false)]
	public class SBL1865HP : SBLBaseHP, ISBLogicHP
	{
		 // ロジック配列
		 private string[] MyLogic = { "0-1865" };
		 // 過去参照すべきレコード配列
		 private string[] MyReadPast = { };
		 private Int16 MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		 /// <summary>
		 /// 
		 /// </summary>
		 public SBL1865HP() { }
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
		 /// 情報提供料／ＳＰＤに関する医療情報、カルテ、経過記録、サマリー←救急の時は不要
		 /// </summary>
		 [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		 protected override void CalcHP_Core()
		 {
			 // The 0 start value is replaced at once by the search result below.
			 int nRec = 0;
			 // 平成12年改定前の計算日のみ対象
			 HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, SBLBase.HokenDefined.H12_START_DATE));
			 // LC 5284 is used both for this search and in the SBL_SANTEI call below.
			 nRec = SBL_SEARCH_1_BY_LC(rec, 5284, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			 // 12歳未満の場合
			 HOKEN_IF(HOKEN_EXIST(nRec) && hoken[rec].NENREI() < 12);
			 // GETTEN returns a wider value that is cast to int for SBL_SANTEI; the result of nRec
			 // for code 5284 becomes the points argument.
			 SBL_SANTEI(nRec, rec, 5284, (int)GETTEN(nRec, 5284, 56, 3071, 2, 1000), 1);
			 // Closes only the age block; for example, NENREI 11 enters it and NENREI 12 skips it.
			 HOKEN_END_IF();
			 // The logic number list ends with a 0.
			 UInt32[] logics = { logic, 0 };
			 // This sits outside the age block, so it runs for every calculation date inside the
			 // range.
			 SET_PRITY_LC_INSHOHU(logics, 1);
			 // Closes the outer date-range block opened by CHECK_KEISAN_HANNI.
			 HOKEN_END_IF();
		 }

	}
}
