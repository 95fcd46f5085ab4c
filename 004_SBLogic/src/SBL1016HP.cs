/*
 * Handles logic 1016 for one record and picks its rule from the calculation date returned by
 * GET_KEISAN_DATE. From H2004_START_DATE onward it counts entries for the current logic with
 * SBL_SEARCH_BY_LC. It adds the master points through SBL_SANTEI when the count is zero, or when
 * it is exactly one and a record for code 5994 exists; any other count sets HO_MUKOU. In the two
 * earlier date ranges, SBL_SANTEI_CK does both the check and the adding, with different search
 * arguments. ReadPast lists descriptors for 1016 and 5994.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// プレミアムフライデー項目(ある場合だけ加算)
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("8800cfa2-205b-40b9-a06e-3a1043a75d6b")]
	public class SBL1016HP : SBLBaseHP, ISBLogicHP
	{

        private string[] MyLogic = { "0-1016" };
        private string[] MyReadPast = { "1016,生,0,1,1016,0,0,0,1" , "1016,月,0,1,5994,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		#region	サンプルロジック
		public SBL1016HP()
		{
		}
		#endregion


		#region ISBLogic 実装


		/// <summary>
		/// ロジック情報取得
		/// テーブル上で登録されているロジックに変更があった場合には
		/// 変更後でないと実行できないため登録してください。
		/// </summary>
		public override uint[] GetLogicsHP()
		{
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="oVT">VT型の配列</param>
        public override void Init(Object[] oVT)
		{
			//外部変数の初期化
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

		/// <summary>
		/// マスタ点数計算
		/// </summary>
		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}
		#endregion




		#region マスタ点数計算本体
		/// <summary>
		/// マスタ点数計算本体
		/// </summary>
		protected override void CalcHP_Core()
		{
            // Holds the count from SBL_SEARCH_BY_LC; only 0, or 1 together with a 5994 record,
            // leads to SBL_SANTEI.
            int cnt = 0;
            int iNaisiKinsyokuOnlyAlgoRec_15994 = 0;

            // 2018年4月以降
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2004_START_DATE, HokenDefined.KEISAN_END_DATE));
            {
                // Five-slot buffer that receives the matched records. It is discarded right after
                // the search because only the count is used.
                Array result = new Int32[5];
                // The 5994 record is used only through HOKEN_EXIST, to let a count of exactly one
                // still pass.
                iNaisiKinsyokuOnlyAlgoRec_15994 = SBL_SEARCH_1_BY_LC(rec, 5994, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                cnt = SBL_SEARCH_BY_LC(rec, logic, 2, 0, 80, 0, 208, 0, 0, 0, 0, 0, ref result);
                result = null;
                HOKEN_IF(cnt == 0);
                {
                    SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);
                }
                // Example: a count of 1 with a 5994 record adds MASTER_TEN. A count of 1 without
                // one, or a count of 2 or more, falls to HO_MUKOU.
                HOKEN_ELSE_IF(cnt == 1 && HOKEN_EXIST(iNaisiKinsyokuOnlyAlgoRec_15994));
                {
                    SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);
                }
                HOKEN_ELSE();
                {
                    SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                }
                HOKEN_END_IF();
            }
            // 2014年4月　～　2018年3月
            HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.H2004_START_DATE));
            {
                // For the middle date range, SBL_SANTEI_CK receives the record's own master points
                // and search arguments that differ from the oldest range's.
                SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 1, logic, hoken[rec].MASTER_TEN());
            }
            // 2010年4月　～　2014年3月
            HOKEN_ELSE();
            {
                SBL_SANTEI_CK(rec, 4, 0, 16, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
            }
            HOKEN_END_IF();
        }
        #endregion
    }
}
