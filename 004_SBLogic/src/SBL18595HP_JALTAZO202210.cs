/*
 * Inserts the medical information and system infrastructure addition after the current record for
 * logic 0-18595 from its STARTDATE on. It first derives four flags: zai1or2 from logic 19165, zai3
 * from logic 19166 (zai3 wins), serioride from 16369 and shozai from 1024. It then follows the
 * same guards as the earlier version and additionally needs a 6500 record plus either
 * GS202204.SBL_JIDOU_IRYOJYOHO above zero or one of the zai flags. Insertion needs no 5924 record,
 * passing IsSanteiKanou checks and neither serioride nor shozai. It happens only when SHOCHI_ID3
 * is 1: 2021 or 2022 is chosen from the flags when one is set, or else by the user.
 */
namespace SBLogic
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using SailBoatLib;
    using SBLBase;

	/// <summary>
	/// 医療情報・システム基盤整備体制充実加算
	/// </summary>
	public class SBL18595HP_JALTAZO202210 : SBLBaseHP_JALTAZO202204, ISBLogicHP
    {
        /// <summary>自ロジック番号</summary>
        string[] MyLogic = new string[] { "0-18595" };
        /// <summary>自ロジック読み込み対象日付</summary>
        string[] MyReadPast = new string[] { "18595,月,0,1,18595,0,0,0,1" };

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// 採用時点でのプライマリキーと医療情報・システム基盤整備体制充実加算の初期選択肢
        /// </summary>
        Dictionary<int, int[]> id3NcodeTbl = new Dictionary<int, int[]>();

        /// <summary>
        /// Keys 1 and 4 each hold a pair of codes. IsSanteiKanou(0) checks 1/2021 and 4/20349, and
        /// IsSanteiKanou(1) checks 1/2022 and 4/20350.
        /// </summary>
        public SBL18595HP_JALTAZO202210()
        {
            // 保険組合せでのみ連動
            id3NcodeTbl.Add(1, new int[] { 2021, 2022 });
            id3NcodeTbl.Add(4, new int[] { 20349, 20350 });
        }

        public override short SBPhase()
        {
            return MySBPhase;
        }
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// Overrides the base start date with a fixed literal rather than a base constant, so this
        /// version takes over from that day.
        /// </summary>
        public override long STARTDATE() { return 20221001L; }

        protected override void CalcHP_Core()
        {
            int targRec = REC();
            uint myLogic = GetChildLogic();
            int chkSBLRec = -1;

            // These searches run before the mode guards below, so they happen even when the method
            // then returns early.
            bool zai1or2 = HOKEN_EXIST(SBL_SEARCH_1_BY_LC(targRec, 19165, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0));
            bool zai3 = HOKEN_EXIST(SBL_SEARCH_1_BY_LC(targRec, 19166, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0));
            // zai3 takes priority. When both 19165 and 19166 records exist, zai1or2 is cleared, so
            // at most one flag stays true and the later automatic choice is 2022.
            if (zai3)
            {
                if (zai1or2)
                {
                    zai1or2 = false;
                }
            }

            // serioride and shozai never pick a code; either one being true only blocks the
            // insertion at the condition further down.
            bool serioride = HOKEN_EXIST(SBL_SEARCH_1_BY_LC(targRec, 16369, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0));   // セリオの適用

            // JLAC10:16369 [在医総管]共同利用型医療機器を用いた
            // 診療報酬算定力向上加算
            // JLAC10:1024 [在宅総管]共同利用型医療機器を用いた
            // 診療報酬算定力向上加算
            bool shozai = HOKEN_EXIST(SBL_SEARCH_1_BY_LC(targRec, 1024, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0));

            // 入外統合対応モードでなければコントロールはなし
            if (!HokenDefined.Hoken7Mode)
            {
                // Each of these guards returns before the 6500 check, so no insertion or prompt
                // can happen.
                return;
            }

            // 入院外患者数
            byte utigai = (byte)GET_NUM_hoken_mode((byte)0);
            if (utigai == 0)
            {
                return;
            }

            // 処方＋注射パターンの補外データには適用しない
            if (hoken[targRec].id_hogai != 0)
            {
                return;
            }

            // 判断材料：JLAC10:6500 [在医総管・在総管]自動入力用条件
            if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(targRec, 6500, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
            {
                // A positive setting enables the step. A 19165 or 19166 record also enables it,
                // even when the setting is zero.
                if (GS202204.SBL_JIDOU_IRYOJYOHO > 0 || zai1or2 || zai3)
                {
                    // JLAC10:5924 [共通]医療情報取得加算
                    if (HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(targRec, 5924, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)) &&
                        IsSanteiKanou(0) && IsSanteiKanou(1) &&
                        !serioride &&
                        !shozai)
                    {
                        // The new record's position is just after targRec. The value left in
                        // chkSBLRec after each insert call is the record that receives logic 6498.
                        chkSBLRec = targRec + 1;
                        // Only SHOCHI_ID3 1 leads to an insertion; any other value ends the method
                        // with no record added.
                        if (SHOCHI_ID3(targRec) == 1)       // プライマリキーが在宅
                        {
                            // When a zai flag is set, the code is chosen without asking the user:
                            // 2021 for zai1or2 and 2022 for zai3.
                            if (zai1or2 || zai3)
                            {
                                if (zai1or2)
                                {
                                    ((ISBLFunction)SBLBase.HokenDefined.SBLF).MI_SBL_INSERT_NOREDO(PHALGO_STRUCT(), ref targRec, myLogic, ref chkSBLRec, OYA_ID3(targRec), OYA_NCODE(targRec), 1, 2021, 0);
                                    ADD_LOGIC_TO_HOKEN_STRUCT(chkSBLRec, 6498);
                                }
                                else
                                {
                                    ((ISBLFunction)SBLBase.HokenDefined.SBLF).MI_SBL_INSERT_NOREDO(PHALGO_STRUCT(), ref targRec, myLogic, ref chkSBLRec, OYA_ID3(targRec), OYA_NCODE(targRec), 1, 2022, 0);
                                    ADD_LOGIC_TO_HOKEN_STRUCT(chkSBLRec, 6498);
                                }
                            }
                            else
                            {
                                int[] NCODEs = new int[] { 2021, 2022 };
                                int[] textNos = NCODEs;
                                int plistchkno = -1;
                                int[] groupByte = new int[] { 1, 1 };
                                int[] plistDefaultFlags = new int[2];
                                string title = "医療情報・システム基盤整備体制充実加算";
                                string message = "医療情報・システム基盤整備体制充実加算を算定しますか？算定する場合は下記の中から選んで「OK」を押してください。いずれも算定しない場合は「キャンセル」を押してください。";
                                // With no zai flag, the user picks 2021 or 2022 from a list with
                                // no default flag set.
                                plistchkno = (int)CheckUserListBox(groupByte, textNos, plistDefaultFlags, title, message);
                                // An index of -1 is treated as no choice, and any other index
                                // selects the code from NCODEs.
                                if (plistchkno != -1)
                                {
                                    ((ISBLFunction)SBLBase.HokenDefined.SBLF).MI_SBL_INSERT_NOREDO(PHALGO_STRUCT(), ref targRec, myLogic, ref chkSBLRec, OYA_ID3(targRec), OYA_NCODE(targRec), 1, NCODEs[plistchkno], 0);
                                    ADD_LOGIC_TO_HOKEN_STRUCT(chkSBLRec, 6498);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 算定可能かどうかを調べる。
        /// </summary>
        /// <param name="subno">id3NcodeTblの何番目が基本診療料に対応する医療情報・システム基盤整備体制充実加算の選択肢かを調べる</param>
        /// <returns></returns>
        private bool IsSanteiKanou(int subno)
        {
            // 同月に算定していていいか
            foreach (int id3 in id3NcodeTbl.Keys)
            {
                int[] i3n = id3NcodeTbl[id3];
                // The search starts from rec and covers each key with its subno-th code. The first
                // hit returns false, so one earlier calculation of any listed code blocks
                // insertion.
                if (HOKEN_EXIST(SBL_SEARCH_1_BY_CODE(rec, id3, i3n[subno], 0, 2, 0, 80, 0, 96, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                {
                    return false;
                }
            }

            // Reached only when no listed code was found for this subno.
            return true;
        }
    }
}
