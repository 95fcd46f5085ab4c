/*
 * Inserts an electronic health information addition directly after the current record for logic
 * 0-18595. The work proceeds only under Hoken7Mode, with a nonzero GET_NUM_hoken_mode(0) count, a
 * zero id_hogai and SBL_JIDOU_DENSHIKATSUYO equal to 1. Beyond that, no 5924, 4112 or 14792 record
 * may exist, and IsSanteiKanou must find none of the id3NcodeTbl codes already calculated. When
 * SHOCHI_ID3 is 1 the user picks 2018 or 2019 from a list. Otherwise the user confirms 1048 when a
 * 3025 record exists, or 1047 when it does not. Each insertion then gets logic 6498 added.
 */
namespace SBLogic
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using SailBoatLib;
    using SBLBase;

	/// <summary>
	/// 電子的保健医療情報活用加算のロジック
	/// </summary>
	public class SBL18595HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204, ISBLogicHP
    {
        /// <summary>自ロジック番号</summary>
        string[] MyLogic = new string[] { "0-18595" };
        /// <summary>自ロジック読み込み対象日付</summary>
        string[] MyReadPast = new string[] { "18595,月,0,1,18595,0,0,0,1" };

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// 採用時点でのプライマリキーと電子的保健医療情報活用加算の初期選択肢
        /// </summary>
        Dictionary<int, int[]> id3NcodeTbl = new Dictionary<int, int[]>();
        
        /// <summary>
        /// id3NcodeTbl maps an id3 to a pair of codes. IsSanteiKanou(0) looks at the first code of
        /// each pair and IsSanteiKanou(1) at the second.
        /// </summary>
        public SBL18595HP_JALTAZO202204()
        {
            // 保険組合せでのみ連動
            id3NcodeTbl.Add(1, new int[] { 2018, 2019 });
            // Key 2 holds 1047 and 1048, the same codes offered on the non-1 SHOCHI_ID3 branch, so
            // an earlier calculation of either one also blocks insertion.
            id3NcodeTbl.Add(2, new int[] { 1047, 1048 });
        }

        public override short SBPhase()
        {
            return MySBPhase;
        }
 
        public override uint[] GetLogicsHP() {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast() {
            return MyReadPast;
        }

        protected override void CalcHP_Core()
        {
            int targRec = REC();
            uint myLogic = GetChildLogic();
            int chkSBLRec = -1;

            // 入外統合対応モードでなければコントロールはなし
            if (!HokenDefined.Hoken7Mode)
            {
                // Each of the three guards returns before any search, leaving the record
                // untouched.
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

            // JLAC10:5924 医療情報取得加算
            if (SBL_JIDOU_DENSHIKATSUYO == 1)
            {
                // All conditions must hold: no 5924 record, IsSanteiKanou for both code columns,
                // and no record with 4112 or 14792. Because && short-circuits, each later search
                // runs only when the earlier checks pass.
                if (HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(targRec, 5924, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)) &&
                    IsSanteiKanou(0) && IsSanteiKanou(1) &&
                    // 以下は慢性疼痛でのコードなので据え置き
                    // 加算２   JLAC10:4112 除痛管理のための注射薬処方に係る加算
                    // 加算３   JLAC10:14792 質の高い除痛管理指針
                    HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC_ARRAY(targRec, new uint[] { 4112, 14792 }, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
                {
                    // The new record's position is just after targRec. The value left in chkSBLRec
                    // after MI_SBL_INSERT_NOREDO is the record that then receives logic 6498.
                    chkSBLRec = targRec + 1;
                    if (SHOCHI_ID3(targRec) == 1)       // プライマリキーが在宅
                    {
                        int[] NCODEs = new int[] { 2018, 2019 };
                        int[] textNos = NCODEs;
                        int plistchkno = -1;
                        int[] groupByte = new int[] { 1, 1 };
                        int[] plistDefaultFlags = new int[2];
                        string title = "電子的保健医療情報活用加算自動算定";
                        string message = "電子的保健医療情報活用加算を算定しますか？算定する場合は下記の中から選んで「OK」を押してください。いずれも算定しない場合は「キャンセル」を押してください。";
                        // The list shows 2018 and 2019 with no default flag set. The returned
                        // index selects from NCODEs, and -1 is treated as no choice, so nothing is
                        // inserted.
                        plistchkno = (int)CheckUserListBox(groupByte, textNos, plistDefaultFlags, title, message);
                        if (plistchkno != -1)
                        {
                            ((ISBLFunction)SBLBase.HokenDefined.SBLF).MI_SBL_INSERT_NOREDO(PHALGO_STRUCT(), ref targRec, myLogic, ref chkSBLRec, OYA_ID3(targRec), OYA_NCODE(targRec), 1, NCODEs[plistchkno], 0);
                            // Every insertion in this method is followed by the same 6498
                            // registration on the inserted record.
                            ADD_LOGIC_TO_HOKEN_STRUCT(chkSBLRec, 6498);
                        }
                    }
                    else
                    {
                        // JLAC10:3025 〔在支診・在支病(共通)〕
                        // 医療ＤＸ推進体制整備
                        if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(targRec, 3025, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
                        {
                            // 外来
                            if (CHECK_USER(((IMCINF07)HokenDefined.HC07).GetKUName(2, 1048)) > 0)
                            {
                                ((ISBLFunction)HokenDefined.SBLF).MI_SBL_INSERT_NOREDO(PHALGO_STRUCT(),
                                    ref targRec, myLogic, ref chkSBLRec, OYA_ID3(targRec), OYA_NCODE(targRec), 2, 1048, 0);
                                // With a 3025 record present, the user is asked about 1048 by its
                                // GetKUName(2, 1048) name. A CHECK_USER result above zero inserts
                                // it under id3 2.
                                ADD_LOGIC_TO_HOKEN_STRUCT(chkSBLRec, 6498);
                            }
                        }
                        else
                        {
                            // 外来
                            if (CHECK_USER(((IMCINF07)HokenDefined.HC07).GetKUName(2, 1047)) > 0)
                            {
                                ((ISBLFunction)HokenDefined.SBLF).MI_SBL_INSERT_NOREDO(PHALGO_STRUCT(),
                                    ref targRec, myLogic, ref chkSBLRec, OYA_ID3(targRec), OYA_NCODE(targRec), 2, 1047, 0);
                                // Without a 3025 record, the same confirmation is made for 1047
                                // instead.
                                ADD_LOGIC_TO_HOKEN_STRUCT(chkSBLRec, 6498);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 算定可能かどうかを調べる。
        /// </summary>
        /// <param name="subno">id3NcodeTblの何番目が基本診療料に対応する電子的保健医療情報活用加算かを調べる</param>
        /// <returns></returns>
        private bool IsSanteiKanou(int subno)
        {
            // 同月に算定していていいか
            foreach (int id3 in id3NcodeTbl.Keys)
            {
                int[] i3n = id3NcodeTbl[id3];
                // The search starts from rec, not targRec, and covers each key with its subno-th
                // code. The first hit returns false; for example, subno 1 checks 1/2019 and then
                // 2/1048.
                if (HOKEN_EXIST(SBL_SEARCH_1_BY_CODE(rec, id3, i3n[subno], 0, 2, 0, 80, 0, 96, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                {
                    return false;
                }
            }

            // Reached only when no listed code was found, which also includes the case where the
            // table is empty.
            return true;
        }
    }
}
