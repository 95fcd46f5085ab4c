/*
 * Decides logic 0-14253 for the current record by searching the record that OYA_REC returns for
 * it. If SBL_SEARCH_1_BY_LC finds a 1123 hit there, SBL_SANTEI_CK scores the current record at its
 * MASTER_TEN; otherwise SBL_JYOUTAI_KETUSTEI sets its state to HO_MUKOU. The other overrides
 * report fixed settings or pass through to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SBLogic;

namespace SBLogic
{
    /// <summary>
    /// 人口動態統計以外の死因判定
    /// </summary>
    [Guid("EF69FB6D-6AB9-4bed-B24D-201DD99C3D7A") /*uuidgen.exe で GUID を生成可能*/]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14253HP : SBLBaseHP, ISBLogicHP
    {
        // 実施したロジック番号
        private string[] MyLogic = { "0-14253" };
        // Past引数を使用する親ロジックを登録
        private string[] MyReadPast = {  };
        // １か月イベントの実施ステージを登録
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        public SBL14253HP()
        {
        }

        /// <summary>
        /// ロジック番号取得
        /// </summary>
        /// <returns>ロジック番号</returns>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// Past 引数使用の親ロジック取得
        /// </summary>
        /// <returns>親ロジックの登録</returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 初期処理
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// 計算範囲の開始日
        /// </summary>
        /// <returns>YYYYMMDD</returns>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// 計算範囲の終了日
        /// </summary>
        /// <returns>YYYYMMDD</returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// 実施ステージ取得
        /// </summary>
        /// <returns>実施ステージ</returns>
        public override short SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// 計算
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// 計算
        /// </summary>
        protected override void CalcHP_Core()
        {
            int oya_rec = 0;
            int sokutei_count_rec = 0;
            
            // The search below runs against oya_rec, not rec, so the outcome depends on what sits
            // on that other record.
            oya_rec = OYA_REC(rec);

            // 測定回数検索
            sokutei_count_rec = SBL_SEARCH_1_BY_LC(oya_rec, 1123, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            // The braces under HOKEN_IF and HOKEN_ELSE are plain C# blocks. Which one takes effect
            // rests with those calls, and HOKEN_END_IF closes them.
            HOKEN_IF(HOKEN_EXIST(sokutei_count_rec));
            {
                // The arguments 6 and 1 are passed to SBL_SANTEI_CK as they stand. The points are
                // the current record's own MASTER_TEN, not those of oya_rec.
                SBL_SANTEI_CK(rec, 6, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
            }
            HOKEN_ELSE();
            {
                // No points are registered on this path; only the record's state changes.
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            }
            HOKEN_END_IF();
        }
    }
}
