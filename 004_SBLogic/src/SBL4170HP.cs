/*
 * Handles logic 4170, and acts only when the calculation date lies between H8_START_DATE and
 * KEISAN_END_DATE. In that range it looks for a record with code 5356 from rec. If one exists, it
 * credits that record's master points under 5356, then calls SET_PRITY_LC_INSHOHU for the current
 * logic. Outside the range, CalcHP_Core neither adds points nor sets HO_MUKOU.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// 人工腎臓
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("74c614ce-5b5e-4300-93ec-71b242158917")]
    public class SBL4170HP : SBLBaseHP, ISBLogicHP
    {

        private string[] MyLogic = { "0-4170" };
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #region サンプルロジック
        public SBL4170HP()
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
            //各変数の初期化()
            int iMyStatus = 0;

            //チェック判定

            //必要書類が揃っていた場合の処理

            //  新規の場合：患者の記録の読み出し
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.KEISAN_END_DATE));
			{
            	// Searches from rec for code 5356; the record found, not rec, becomes the first
            	// argument to SBL_SANTEI below.
            	iMyStatus = SBL_SEARCH_1_BY_LC(rec, 5356, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            	HOKEN_IF(HOKEN_EXIST(iMyStatus));
				{
					// Points come from hoken[iMyStatus] and are booked under 5356 rather than the
					// current logic, while rec is still passed as the second argument.
					SBL_SANTEI(iMyStatus, rec, 5356, hoken[iMyStatus].MASTER_TEN(), 1);
				}
				HOKEN_END_IF();

				// An array holding the current logic followed by 0 is passed with 1 to
				// SET_PRITY_LC_INSHOHU. This happens inside the date range whether or not a 5356
				// record was found.
				uint[] WK_LC = { logic, 0 };
				SET_PRITY_LC_INSHOHU(WK_LC, 1);
			}
			HOKEN_END_IF();
        }
        #endregion
    }
}
