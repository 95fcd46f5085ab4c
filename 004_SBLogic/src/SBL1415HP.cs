/*
 * Keeps one row out of all rows carrying this logic. The row with the largest id_14 becomes the
 * parent and is charged its master points, and every other row is invalidated. CalcHP forwards to
 * the base class. Each call of CalcHP_Core runs for the current row rec and recomputes the parent
 * from the same search, so every row is measured against the same rule.
 */
using System; // 標準
using System.Runtime.InteropServices;
using SBLBase;


namespace SBLogic
{
    /// <summary>
    // 処置区分別加算
    /// SBL1415にIDを再付与
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("88617942-3A70-4AF7-BC9F-00DCC00C84D5")]
    public class SBL1415HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {

        private static string[] MyLogic = new string[] { "0-1415" };
        private static string[] MyReadPast = new string[0];
        private static short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1415HP()
        {
        }

        /// <summary>
        /// ロジック群を返す
        /// </summary>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 日医DBマスタ・甲陽DBマスタの過去データ参照番号(※複数指定化)用
        /// </summary>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 引数ベースの各メンバー変数への値格納処理
        /// ※#として仮スタートが走るときがあります。
        /// HokenClass と設定しているので#で記載をしていない場合、
        /// メモリーHOKENを参照できる点ご注意ください。
        /// </summary>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// 有効開始日
        /// </summary>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// 有効終了日
        /// </summary>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// 実行フェーズ
        /// </summary>
        public override short SBPhase()
        {
            return MySBPhase;
        }


        /// <summary>
        /// ロジックエントリ
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// ロジックエントリ(本体)
        /// </summary>
        protected override void CalcHP_Core()
        {
            int ii = -1; // ループカウンタ
            int cnt = 0; // 該当ロジック件数
            int cur_rec = -1; // 該当行
            int master_rec = -1; // 親行
            int cmp_key = 0; // 親行判定用比較キー
            // buf receives the row numbers found by the search, and cnt says how many entries in
            // it are valid.
            System.Array buf = new int[5]; // 該当行格納用

            // 該当ロジックのうち、id_14 が最も大きい行を親行とする

            cnt = SBL_SEARCH_BY_LC(rec, logic, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref buf);
            for (ii = 0; ii < cnt; ii++)
            {
                cur_rec = (int)buf.GetValue(ii);
                // cmp_key == 0 admits the first row, and because the comparison is strict, ties
                // keep the earliest row with the largest id_14: values 3, 7, 7 choose the second
                // row. If every id_14 is 0, cmp_key stays 0 and the last row wins. If cnt is 0,
                // master_rec stays -1 and rec is invalidated.
                if (cmp_key == 0 || cmp_key < (int)hoken[cur_rec].id_14)
                {
                    master_rec = cur_rec;
                    cmp_key = (int)hoken[cur_rec].id_14;
                }
            }
            if (rec != master_rec)
            {
                // 親行以外はすべて無効化
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            }
            else
            {
                // 親保険だったら有効化
                SBL_SANTEI(rec, master_rec, logic, MASTER_TEN(rec), 1);
                // 親行と同じ id_4 を持つ他の行は無効化する
                int oya_hokenclass_id_0 = hoken[rec].id_4;
                // Rows sharing the parent's id_4 are invalidated from the parent's call, even
                // before their own call runs. ii is reused here as a row number, not a counter.
                for (int kk = 0; kk < cnt; kk++)
                {
                    ii = (int)buf.GetValue(kk);
                    if (rec != ii && hoken[ii].id_4 == oya_hokenclass_id_0)
                    {
                        SBL_JYOUTAI_KETUSTEI(ii, logic, HokenDefined.HO_MUKOU);
                    }
                }
            }
            return;
        }
    }
}
