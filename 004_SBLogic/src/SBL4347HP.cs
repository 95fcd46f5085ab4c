/*
 * Decides in CalcHP_Core whether the current record keeps this logic. It works out a day count i
 * from the NAI record's TOUYAKU_DAYS and lifts it to 28 in several cases. It then marks the record
 * HO_MUKOU when i is under 28, a 1510 or 6083 record is missing, or the record is not outpatient,
 * unless SBL_TOKUTEIKASAN is 2.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// 村名HP用
	/// 外来化学療法加算の始期１週間限定の減算
	/// </summary>
	#region ロジック
	/************************************

	【ロジック名】
	　外来化学療法加算・始期１週間限定の減算
	
	【ロジック処理内容】
	　　投与日数が28日未満、対象レセが無い、または外来以外の場合は無効とする
	
	【出力先】
	　①レセプト記録
	
	【優先順位】
	　特になし
	
	************************************/
	#endregion
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("4bdc38d0-40b9-4003-bd9d-9f587f3b5fac")]
	[AutomationProxy(false)]
	public class SBL4347HP : SBLBaseHP, SBLBase.ISBLogicHP
	{
		#region メンバー

		private             string[]    MyLogic             = new string[] { "0-4347" };
		private             string[]    MyReadPast          = new string[0];
        private             short       MySBPhase           = HokenDefined.SBPHASE_DEFAULT;

		#endregion
		#region Public Property

		#endregion

		public SBL4347HP():base()
		{
		}
		public override uint[]  GetLogicsHP()
		{
			return ParseMyLogic( MyLogic );
		}
		public override string[]  ReadPast()
		{
			return MyReadPast;
		}
		public override void  Init(object[]  oVT)
		{
			base.Init (oVT);
		}
		public override long  STARTDATE()
		{
           return base.STARTDATE();
		}
		public override long  ENDDATE()
		{
		   return base.ENDDATE();
		}
		public override short  SBPhase()
		{
			return MySBPhase;
		}

		public override void  CalcHP(int AlgoHandle , int AlgoRec , int Algologic , int Algo_Hoken_if_buf)
        {
		base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void  CalcHP_Core()
		{
			//ローカル変数
			int i = 0;
			// nNAIREC holds the NAI record and is reused for the same-prescription search. nREC
			// holds the 5907 result first and the 1510 result later.
			int nNAIREC = 0;
			int nREC = 0;

		    i = 0;

            nNAIREC = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.NAI, -1, -1, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            nREC = SBL_SEARCH_1_BY_LC(rec, 5907, 6, 0, 0, 0, 0, 0, 0, 0, 28, 28);

            //28日としている。

            HOKEN_IF(HOKEN_EXIST(nNAIREC));
                // With a NAI record, i starts at its TOUYAKU_DAYS, and a 1510 record in the same
                // prescription, searched with 28 and 9999, lifts i to 28. Example: 14 days and no
                // such record leaves i at 14, so the test below fails on i.
                SET_NUM(ref i, TOUYAKU_DAYS(nNAIREC));

                SET_NUM(ref nNAIREC, SBL_SEARCH_1_BY_LC_ID13_IN_SAMESHOHOU(nNAIREC, 1510, 6, 0, 0, 0, 0, 0, 28, 9999, 0, 0));

                HOKEN_IF(HOKEN_EXIST(nNAIREC));
                    SET_NUM(ref i, 28);
                HOKEN_END_IF ();
            HOKEN_ELSE_IF (hoken[rec].HOKEN_GAI() != 0 || HOKEN_EXIST(nREC));
                SET_NUM(ref i, 28);
            HOKEN_END_IF ();

            HOKEN_IF(HOKEN_EXIST(nREC));
                SET_NUM(ref i, 28);
			HOKEN_END_IF ();

            // nREC is reused here, since the 5907 result is no longer needed once i is settled.
            nREC = SBL_SEARCH_1_BY_LC(rec, 1510, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(i < 28 || !HOKEN_EXIST(nREC) || !HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6083, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) || !hoken[rec].IS_GAIRAI());
                HOKEN_IF(!(HokenDefined.GS.SBL_TOKUTEIKASAN == 2));
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                HOKEN_END_IF();
            HOKEN_END_IF ();
		}
	}
}
