/*
 * Computes a specimen-test judgement amount ken for the current row, then either creates that
 * charge or invalidates an existing one, chosen by two searches for logic 5907. After creating,
 * the branch looks up the 1005 judgement row as old_ken. If that row has logic 16756 and insurance
 * type 28, 528, 628 or 728, follow-up logic is added to it: AddCoronaReigaiLogic when IS_NYUIN is
 * true, logic 16387 otherwise. No STARTDATE override exists, so the start date comes from
 * SBLBaseHP_JALTAZO202204.
 */
using System; // 標準
using System.Runtime.InteropServices;
using SBLBase;


namespace SBLogic
{

    /// <summary>
    /// ロジック master.SBL1405_SBLogic
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1405HP_JALTAZO202204 : SBLBase.SBLBaseHP_JALTAZO202204, SBLBase.ISBLogicHP
    {
        // 算定マスタに登録する保険者番号
        private static string[] MyLogic = new string[1] { "0-1405" };
        // 日医DBマスタ・甲陽DBマスタの過去データ参照番号(※複数指定化)用
        private static string[] MyReadPast = { "1405,月,0,1,1083,0,0,0,1", "1405,月,0,1,1405,0,0,0,1" };
        private static short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        public SBL1405HP_JALTAZO202204()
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
        /// 20200226 防止
        /// </summary>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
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
        /// ロジックエントリ-202204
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
            int cds = 0; // 行番号格納用
            int new_ken = 0;
            int old_ken = 0;
            int ken = 0;
            int rece2 = 0; // 月単位（保健１０など）レセプト行番号

            // 更新情報
            SET_NUM(ref ken, (int)GETTEN(rec, 1405, 72, 1005, 1, HokenDefined.TEN_KEN_HAN_BISEIBUTU())); // 特定疾患が含まれていない場合は通常の検体検査判断料
            // Rows for both 7002 and 6049, or a row for 7003 alone, open the pregnancy block.
            // Inside the range from H10_START_DATE, ken is replaced by the logic 1404 lookup;
            // outside it, the selector-2 amount is subtracted, so a start of 150 and a lookup of
            // 20 leave 130.
            HOKEN_IF((HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7002U, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) // 妊産婦共通
                           && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6049U, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))  // 妊娠中
                           || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7003U, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))); // 産じょく中
            {
                // 妊産婦共通+妊娠中|産じょく中

                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H10_START_DATE, HokenDefined.KEISAN_END_DATE));
                {
                    SET_NUM(ref ken, GETTEN(rec, 1404, 72, 1005, 3, HokenDefined.TEN_KEN_HAN_JYUTEN())); // そのうえで施設基準「保健10」適用下は点数で換算する

                }
                HOKEN_ELSE();
                {
                    SET_NUM(ref ken, ken - (int)GETTEN(rec, 1405, 72, 1005, 2, HokenDefined.TEN_KEN_HAN_DEF())); // 期間外の施設基準「保健10」で妊産検査中は検査料が含まれる
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();


            // 検索ロジック：検体検査判断料

            // 生化学的検査（Ⅰ）の注６又は別に厚生労働大臣が定める施設基準に係る届出を行った保険医療機関において、特定疾患治療管理料を算定すべき疾患について治療
            // 検査（Ⅰ）、検査（Ⅱ）、検査（Ⅲ）のいずれかが算定されるものである場合は、それぞれの検査料の 100 分の 83 に相当する点数により算定する。
            cds = SBL_SEARCH_1_BY_LC(rec, 5907U, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 1, 1); // 施設基準
            new_ken = SBL_SEARCH_1_BY_LC(rec, 5907U, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 57, 57); // 特定疾患検査
            // The creating branch requires kasan_handan, a missing cds row or one whose master
            // points are not 1, and no new_ken row; only this branch passes ken to HC04.
            HOKEN_IF(HokenDefined.kasan_handan && (!(HOKEN_EXIST(cds)) || hoken[cds].MASTER_TEN() != 1) && HOKEN_NOT_EXIST(new_ken));

            HokenDefined.HC04.MI_CHECKANDMAKE_HOKEN_CHIGAI_MUSHI_2(PHALGO_STRUCT(), rec, logic, RET_HO_FLAG(), HokenDefined.R_CAL_1M, HokenDefined.KENTAIHANDAN
            , 1005U
            , HokenDefined.HC07.GetKUName((short)HokenDefined.KENTAIHANDAN, 1005), ken);

            // 特定疾患検査用の算定出力100分の83

            old_ken = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.KENTAIHANDAN, 1005, -1, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // All four HOBETU checks look at old_ken. There is
            // no date condition here, unlike the 20230508 rule.
            HOKEN_IF(HOKEN_EXIST(old_ken) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(old_ken, 16756U, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)) && // 保険横断 診療行為コード+院内コロナワクチン
                (GET_HOBETU(old_ken) == 28 || GET_HOBETU(old_ken) == 528 || GET_HOBETU(old_ken) == 628 || GET_HOBETU(old_ken) == 728));

            // HO_FLAG is tested with a real if after the HOKEN_IF on old_ken, and the extra logic
            // goes to old_ken, not rec. A type outside the four listed values, such as 128, gets
            // nothing.
            if (HO_FLAG())
            {
                // IS_NYUIN picks between the two additions, and both are applied to the judgement
                // row old_ken.
                if(IS_NYUIN(old_ken))
                {
                    //入院の場合：入院補足レセコメント出力
                    AddCoronaReigaiLogic(old_ken);
                }
                else
                {
                    //外来、訪問など
                    ADD_LOGIC_TO_HOKEN_STRUCT(old_ken, 16387);
                }
            }

            // This HOKEN_END_IF closes the old_ken check. The HOKEN_ELSE_IF that follows pairs
            // with the HOKEN_IF on the 5907 rows, which the last HOKEN_END_IF closes.
            HOKEN_END_IF();
            HOKEN_ELSE_IF(HOKEN_EXIST(new_ken));
            // For an existing new_ken row, the 1005 judgement row is searched again as rece2 and
            // invalidated when found.
            rece2 = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.KENTAIHANDAN, 1005, -1, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(rece2));
            {
                // 20220400から特定検査は（1）に請求するため、特定疾患療養管理料は無効化する
                SBL_JYOUTAI_KETUSTEI(rece2, logic, HokenDefined.HO_MUKOU);
            }
            HOKEN_END_IF();
            HOKEN_END_IF();
        }
    }
}
