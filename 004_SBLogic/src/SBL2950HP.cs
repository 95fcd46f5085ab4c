/*
 * Applies SBL_MUKOU_KO_LC with code 4 to the parent-child pair 2950/2951. For calculation dates
 * from H2604, the call is made only when neither logic 1099 (search code 8) nor 16550 (search code
 * 5) is found. Before H2604 it is always made. GetLogicsHP reports both codes, and ReadPast
 * returns a daily (日) reference linking 2951 with 2950. The other overrides pass straight to
 * SBLBaseHP.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    /// <summary>
    /// 2950 特除入院 ＨＰ版レセプト情報作成ロジック（包括）
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("dd6c7dfd-532f-4207-ae7d-0b8e9dd3fd6c")]
    public class SBL2950HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// The child must stay at parent + 1, because CalcHP_Core addresses it as oya_logic + 1.
        /// </summary>
        private string[] MyLogic = { "0-2950", "0-2951" };
        /// <summary>
        /// Daily (日) past entry linking child 2951 with parent 2950.
        /// </summary>
        private string[] MyReadPast = { "2951,日,0,1,2950,0,0,0,1" };
        /// <summary>
        /// Default phase from HokenDefined, returned by SBPhase.
        /// </summary>
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL2950HP()
            : base()
        {
        }

        //				変数名					対応ロジック番号　		参照過去レセ番号
        //親ロジック	SBL_2950_RECEIPT		0-2950				0
        //子ロジック	SBL_2950_RECEIPT_CHILD	0-2951				1

        // 親ロジック
        // 新規：2918
        //       0-2950

        // 子ロジック
        // 新規：2919
        //      0-2951

        #region GetLogicsHP
        /// <summary>
        /// ロジック,ロジック名の組み合わせから決まる一意の数字を返す。
        /// </summary>
        /// <returns></returns>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        #endregion

        #region ReadPast
        /// <summary>
        /// このロジックが参照する過去ロジックをStringの配列で返す。
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }
        #endregion

        #region Init
        /// <summary>
        ///  算定ロジック中の変数を初期化する。（初回のみ）
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }
        #endregion

        #region STARTDATE
        /// <summary>
        /// 算定ロジックが改正で変更された時に対応する開始年月日
        /// </summary>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// 算定ロジックの終了年月日
        /// </summary>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        #endregion

        #region SBPhase
        /// <summary>
        /// 定義されたフェーズをshort型の数値で返却する
        /// </summary>
        /// <returns>算定フェーズ</returns>
        public override short SBPhase()
        {
            return this.MySBPhase;
        }

        #endregion

        /// <summary>
        /// ロジック算定処理
        /// </summary>
        /// <param name="AlgoHandle">ロジック専用領域バッファのポインタ</param>
        /// <param name="AlgoRec">算定対象レセプト番号</param>
        /// <param name="Algologic">算定する論理式コード</param>
        /// <param name="Algo_Hoken_if_buf">保険テーブルのポインタ</param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            // Forwards its arguments to the base. The date and search gate is in CalcHP_Core.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        #region CalcHP_Core
        /// <summary>
        /// ロジック算定処理 中心
        /// </summary>
        protected override void CalcHP_Core()
        {
            // Both start at 0 and are searched only inside the H2604 branch.
            int search16550 = 0;
            int search1099 = 0;

            // A date on or after H2604 with 1099 present skips the call. The same receipt with an
            // earlier date goes to the else branch and gets the call.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE));
            search1099 = SBL_SEARCH_1_BY_LC(rec, 1099, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            search16550 = SBL_SEARCH_1_BY_LC(rec, 16550, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // Either hit is enough to skip the call, since both searches must come back empty.
            HOKEN_IF(HOKEN_NOT_EXIST(search1099) && HOKEN_NOT_EXIST(search16550));
            // Same arguments as the else branch; only the gate in front of it differs.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 4, 0, 0, 0, 0, 0);
            HOKEN_END_IF();
            HOKEN_ELSE();
            // Earlier dates take this call with no search condition.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 4, 0, 0, 0, 0, 0);
            HOKEN_END_IF();
        } 
        #endregion

    }
}
