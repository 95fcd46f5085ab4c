/*
 * Manages selectable comments (選択式コメント) and the start date (開始日) of prescription records, and
 * warns when a prescription repeats an earlier one. SET_SUUJI_SHUSHOKU is the entry point for
 * start dates. It checks the calculation date and a global setting, then calls
 * HasKaishibiSentakuCommentInShohou. That method scans every record with the same visit and id_4,
 * and HasKaishibiSentakuComment parses each record's comment children for an "id=" and "nc=" pair
 * that passes the 0x4196 logic test. SearchSentakuCommentInShohou locates that comment under the
 * prescription. ReplaceKaishibiToSentakuComment then either reads the date from the comment's text
 * or inserts a new comment carrying the record's date, writes the date back and re-runs the
 * dependent handles.
 */
using System;
using System.Collections.Generic;
using SailBoatLib;

namespace SBLBase
{
    public abstract partial class HokenMacroCall : HokenDefined
    {
        private static readonly int NCODE_HYOUKETSU_2 = 40143;
        private static readonly int NCODE_HYOUKETSU_3 = 40144;
        private static readonly int NCODE_HYOUKETSU_10 = 40145;
        private static readonly int NCODE_HYOUKETSU_15 = 40146;
        private static readonly int NCODE_CYOUKA_10 = 40147;
        private static readonly int NCODE_CYOUKA_20 = 40148;

        /// <summary>
        /// These flags are static, so every instance of every derived class in the process shares
        /// one copy.
        /// </summary>
        private static bool b6286Added = false;
        private static bool b6286Canceled = false;
        private static bool b6286NoWarning = false;

        /// <summary>
        /// Pairs a location with a year and month, plus a kisanbi value.
        /// </summary>
        private class KisanbiItem
        {
            public int loc;
            public int year;
            public int month;
            public int kisanbi;

            /// <summary>
            /// Returns the number of months from prevItem to this item. For example, 2021/3 against
            /// 2020/11 gives (3 - 11) + 1 * 12 = 4. The result is negative when prevItem is the
            /// later one.
            /// </summary>
            public int DiffMonth(KisanbiItem prevItem)
            {
                int diffmonth = this.month - prevItem.month;
                int diffyear = this.year - prevItem.year;
                int diff = diffmonth + diffyear * 12;
                return diff;
            }

            /// <summary>
            /// All four fields are int, so the copy is independent of the source.
            /// </summary>
            public KisanbiItem Copy()
            {
                return new KisanbiItem() { year = this.year, month = this.month, loc = this.loc, kisanbi = this.kisanbi };
            }
        }
        
        /// <summary>
        /// 同一処方（投与量以外同一で前回処方から投与期間が超えていない）レセコメント出力
        /// </summary>
        /// <param name="todayShohouNaiyou">同一処方（投与量以外同一で前回処方から投与期間が超えていない）内容</param>
        public void OutYakujoDouitsuShohouWarning(int rec, uint cvisit, List<string> todayShohouNaiyou)
        {
            CHokenPtr hoken = new CHokenPtr();
            // Records for which HOKEN_GAI() returns 1 get no message.
            if (hoken[rec].HOKEN_GAI() == 1)	//社保だけ
            {
                return;
            }

            int year;
            int month;
            int day;
            // re_cvisit splits a visit number into a year offset from 1900 (hence the +1900
            // below), a month and a day. Here cvisit gives the earlier prescription's date, and
            // the record's own comeh_no below gives the current one, which comes first in the
            // message.
            re_cvisit(cvisit,out year,out month,out day);
            int cyear;
            int cmonth;
            int cday;
            re_cvisit(hoken[rec].comeh_no,out cyear,out cmonth,out cday);
            string msg = null;

            // A nonzero cvisit % 8 adds an occurrence count of remainder + 1, so a remainder of 2
            // prints "(3回目)". The doubled braces emit literal {107} and {85}.
            if ((cvisit % 8) > 0)
            {
                msg = string.Format("{0}年{1}月{2}日の処方は{3}年{4}月{5}日({6}回目)の処方と同一内容です。薬剤情報提供料を算定しません。" + "\r\n" +
                                    "強制的に算定したい場合は親コメント{{107}}{{85}}をカルテに入力してください。" + "\r\n" + "\r\n" +
                                    "<処方内容>" + "\r\n",
                                    cyear + 1900, cmonth, cday, (year + 1900), month, day, (cvisit % 8) + 1);
            }
            else
            {
                msg = string.Format("{0}年{1}月{2}日の処方は{3}年{4}月{5}日の処方と同一内容です。薬剤情報提供料を算定しません。" + "\r\n" +
                                    "強制的に算定したい場合は親コメント{{107}}{{85}}をカルテに入力してください。" + "\r\n" + "\r\n" +
                                    "<処方内容>" + "\r\n",
                                    cyear + 1900, cmonth, cday, (year + 1900), month, day);
            }

            // Each content line is followed by CRLF. An empty list leaves only the header.
            foreach (string s in todayShohouNaiyou)
            {
                msg = msg + s + "\r\n";
            }


            // Hoken7Mode decides whether the same text goes out as a warning or as an error.
            if (Hoken7Mode)
            {
                OUT_WARNINGMSG(msg);
            }
            else
            {
                OUT_ERRMSG(msg);
            }

        }



        /// <summary>
        /// 保険検索する
        /// </summary>
        /// <param name="hobetu">保険別</param>
        /// <returns>true:指定の保険が「あった」</returns>
        public bool SearchHoken(int hobetu)
        {
            CHokenPtr hoken = new CHokenPtr();
            // Scans records 0 to range - 1 and stops at the first one whose HOKEN_HOUBETSU equals
            // hobetu.
            int loc_max = SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT());
            for (int i = 0; i < loc_max; i++)
            {
                if (HOKEN_HOUBETSU(i) == hobetu)
                {
                    return true;
                }

            }
            return false;
        }

        /// <summary>
        /// Returns true only when SBL_MARUME_SHUHOKEN is nonzero and no record has houbetsu 117 or
        /// 182.
        /// </summary>
        public bool MARUME_SHUHOKEN()
        {
            if (GS.SBL_MARUME_SHUHOKEN == 0)
            {
                return false;
            }

            if (SearchHoken(117) || SearchHoken(182))
            {
                return false;
            }

            return true;
        }


        public int SearchSentakuComment(int rec, byte id3, int ncode, out short[] commentId3, out int[] commentNcode, out string[] commentStr)
        {

            int comment_count = HC07.GetSentakuCommentCount(PHALGO_STRUCT(), rec, (short)id3, ncode);
            // A count of -1 is treated as zero, so all three arrays come back empty and the loop
            // is skipped. Callers can rely on each array's length equalling the return value.
            if (comment_count == -1)
            {
                comment_count = 0;
            }

            commentId3 = new short[comment_count];
            commentNcode = new int[comment_count];
            commentStr = new string[comment_count];

            for (int i=0; i< comment_count;i++){
                // Fills slot i of the id3 and ncode arrays through ref, then looks up the display
                // name for that pair.
                HC07.GetSentakuCommentId3Ncode(PHALGO_STRUCT(),rec,(short) id3, ncode,i, ref commentId3[i],ref commentNcode[i]);
                commentStr[i] = HC07.GetKUName(commentId3[i], commentNcode[i]);
            }

            return comment_count;
        }

        //選択式コメント（開始日）を置き換えるロジック
        //引数：置き換えたいロジック
        //計算(3)の選択式コメントの置き換え対応
        public void ReplaceKaishibiToSentakuComment(int rec,uint logic,int id3,int ncode)
        {
            CHokenPtr hoken = new CHokenPtr();

            // The parent record receives any inserted comment child and is the target of the
            // dispensing fee handle below.
            int oyarec = OYA_REC(rec);

            int orgSentakuCommentRec = SearchSentakuCommentInShohou(rec, id3, ncode);

            DateTime startDate;
            // With no existing comment, the record's own date is read first, a comment child is
            // inserted, and the child is stamped with that date.
            if (orgSentakuCommentRec == -1) {
                int tmpyear;
                int tmpmonth;
                int tmpday;
                int tmpflag;

                HC07.GetDate(PHALGO_STRUCT(), rec, out tmpyear, out tmpmonth, out tmpday,out tmpflag);

                // rec + 1 is the requested insert position. It is passed by ref, and SetDate uses
                // whatever value comes back.
                orgSentakuCommentRec = rec + 1;
                HC07.InsertKo2(PHALGO_STRUCT(),ref oyarec,ref orgSentakuCommentRec, logic,(short)id3,ncode,0);
                HC07.SetDate(PHALGO_STRUCT(),orgSentakuCommentRec,tmpyear,tmpmonth,tmpday,1);

                // A zero year or day means no date is set, and the default DateTime (0001/01/01)
                // is used instead.
                if (tmpyear == 0 || tmpday == 0)
                {
                    startDate = new DateTime();
                }
                else
                {
                    startDate = new DateTime(tmpyear, tmpmonth, tmpday);
                }
            }
            else
            {
                string msg = hoken[orgSentakuCommentRec].id_6_c_str;
                // The comment text must hold three "<...>" fields for year, month and day, in that
                // order. For example, "開始日<2021>年<4>月<1>日" splits into "2021>年", "4>月" and "1>日",
                // which gives 2021/4/1.
                string[] sa = msg.Split('<');

                if (sa.GetLength(0) >= 4 && sa[1].IndexOf(">") != -1 && sa[2].IndexOf(">") != -1 && sa[3].IndexOf(">") != -1)
                {
                    string strYear = sa[1].Substring(0, sa[1].IndexOf(">"));
                    string strMonth = sa[2].Substring(0, sa[2].IndexOf(">"));
                    string strDay = sa[3].Substring(0, sa[3].IndexOf(">"));

                    int dateYear;
                    // Any part that fails to parse becomes 0. A date that does not exist gives the
                    // default date.
                    int.TryParse(strYear, out dateYear);
                    int dateMonth;
                    int.TryParse(strMonth, out dateMonth);
                    int dateDay;
                    int.TryParse(strDay, out dateDay);

                    // The range check keeps the DateTime constructor from throwing. For 2021/2/30
                    // the check fails because DaysInMonth gives 28, so the default date is used.
                    if (dateYear >= 1 && dateYear <= 9999 && dateMonth >= 1 && dateMonth <= 12 &&
                        dateDay >= 1 && dateDay <= DateTime.DaysInMonth(dateYear, dateMonth))
                    {
                        startDate = new DateTime(dateYear, dateMonth, dateDay);
                    }
                    else
                    {
                        startDate = new DateTime();
                    }
                }
                else
                {
                    startDate = new DateTime();
                }
            }

            // Writes the start date to the record with flag 1, the same flag used when stamping an
            // inserted comment. The handles below then recount their periods from this date.
            HC07.SetDate(PHALGO_STRUCT(), rec, startDate.Year, startDate.Month, startDate.Day, 1);

            //5202 薬剤情報提供料の開始日から起算
            HC07.Assign_If_Inherited_Handle(PHALGO_STRUCT(), rec, 5202);
            //第1調剤料の起算
            HC07.Assign_If_Inherited_Handle(PHALGO_STRUCT(), oyarec, 7000);
            //第1調剤料の起算
            HC07.Assign_If_Inherited_Handle(PHALGO_STRUCT(), oyarec, 7000);
            //患者管理料の起算
            int c_rec_807 = SBL_SEARCH_BY_ID3(oyarec, 807u, 0);
            // The 807 child under the parent is re-handled only if it exists.
            if (c_rec_807 != NOT_EXIST)
            {
                HC07.Assign_If_Inherited_Handle(PHALGO_STRUCT(), c_rec_807, 8000);
            }

            hoken[rec].status.make_de_tukurareta = 0;   // 点数再計算
            hoken[rec].id_10_seikyu = (byte)TANNI_JIKOKU;	// タイムスタンプ更
        }


        //診療行為内の選択式コメントを検索する
        public int SearchSentakuCommentInShohou(int rec, int id3, int ncode)
        {
            CHokenPtr hoken = new CHokenPtr();

            // A direct code search is tried first. If it finds nothing, the comment children with
            // code 19151 are scanned by their text.
            int rit = SBL_SEARCH_1_BY_CODE(rec, id3, ncode, -1, 6, 0, 0,0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            if (HOKEN_EXIST(rit))
            {
                return rit;
            }

            Array sentakuId = new int[5];
            // Up to the returned count of matching record indexes are read back from sentakuId.
            int loc_max_kosu = SBL_SEARCH_BY_LC(rec, 19151, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref sentakuId);

            //診療行為中にある選択式コメント部分を全部見る
            for (int j = 0; j < loc_max_kosu; j++)
            {
                rit = (int)sentakuId.GetValue(j);
                string id_6_c_str = hoken[rit].id_6_c_str;

                string id_str = "id=" + id3.ToString();
                string nc_str = "nc=" + ncode.ToString();

                //今見ている選択コメントの記録がパラメタで指定されたものと同じか
                if ((id_6_c_str.IndexOf(id_str) != -1) && (id_6_c_str.IndexOf(nc_str) != -1))
                {
                    //選択式コメントがでてきたらそれは診療行為と同一の選択コメントだったということ
                    return rit;
                }
            }
            
            return NOT_EXIST;
        }
        
        //調剤料内に入っている選択式コメントが6286(開始日指定1)であるかどうか
        public bool HasKaishibiSentakuComment(int rec,out int out_commentId3,out int out_commentNcode)
        {

            // The outputs are zeroed first, so a false return leaves 0 and 0. SET_SUUJI_SHUSHOKU
            // relies on commentNcode staying 0 in that case.
            out_commentId3 = 0;
            out_commentNcode = 0;

            CHokenPtr hoken = new CHokenPtr();
            Array sentakuId = new int[5];
            int loc_max_kosu = SBL_SEARCH_BY_LC(rec, 19151, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref sentakuId);

            //診療行為中にある選択式コメント部分を全部見る
            for (int j = 0; j < loc_max_kosu; ++j)
            {
                int rit = (int)sentakuId.GetValue(j);
                string msg = hoken[rit].id_6_c_str;
                // Each number runs from its marker to the next comma. For example,
                // "id=123,nc=456," gives id3 123 and ncode 456. Without a comma after the nc
                // value, the record is skipped.
                int idPos = msg.IndexOf("id=");		//id=HHHHH,nc=
                int commaPos = (idPos != -1) ? msg.IndexOf(",", idPos) : -1;
                if ((idPos != -1) && (commaPos != -1))
                {
                    short id3 = 0;
                    string tmpId = msg.Substring(idPos + 3, commaPos - idPos - 3);
                    // An id that is not numeric or does not fit in Int16 skips the record.
                    if (Int16.TryParse(tmpId, out id3))
                    {
                        idPos = msg.IndexOf("nc=");		//id=HHHHH,nc=NNNNN
                        commaPos = (idPos != -1) ? msg.IndexOf(",", idPos) : -1;
                        if ((idPos != -1) && (commaPos != -1))
                        {
                            int ncode = 0;
                            string tmpNCode = msg.Substring(idPos + 3, commaPos - idPos - 3);
                            if (int.TryParse(tmpNCode, out ncode))
                            {
                                // A parsed pair counts only when SearchLogicById3Ncode with 0x4196
                                // returns 1. The first such child wins.
                                if (HC07.SearchLogicById3Ncode(PHALGO_STRUCT(), rec, id3, ncode, 0x4196) == 1)
                                {
                                    out_commentId3 = id3;
                                    out_commentNcode = ncode;
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        //生活習慣の関数つながり用、処方以下の引数直指定
        public bool HasKaishibiSentakuCommentInShohou(int rec,out int out_commentId3, out int out_commentNcode)
        {
            out_commentId3 = 0;
            out_commentNcode = 0;

            CHokenPtr hoken = new CHokenPtr();
            // The record's id_4 and visit number select which records are scanned.
            byte yakuzaiId4 = hoken[rec].id_4;
            uint cvisit = hoken[rec].comeh_no;


            int loc_max = SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT());

            //調剤料でループする
            for (int i = 0; i < loc_max; ++i)
            {
                // Each matching record is checked in index order and the first hit returns. The
                // out values are overwritten on every call, so on a false return they are 0.
                if ((hoken[i].comeh_no == cvisit) && (hoken[i].id_4 == yakuzaiId4))
                {
                    if (HasKaishibiSentakuComment(i, out out_commentId3, out out_commentNcode))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 薬剤数と種類数を設定します。
        ///
        /// ※開始日の置き換えもここで行う
        /// </summary>
        public void SET_SUUJI_SHUSHOKU(int LOC, int KIND, string STR)
        {
            // Nothing is done when HO_FLAG() is false.
            if (!HO_FLAG())
            {
                return;
            }

            // The handle, logic and flag value are captured before any replacement, for the native
            // call below.
            int algHandle = PHALGO_STRUCT();
            int algLogic = REC();
            int hoken_if_int_ret = RET_HO_FLAG();

            int commentId3 = 0;
            int commentNcode = 0;
            // The && chain short-circuits in order. HasKaishibiSentakuCommentInShohou fills
            // commentId3 and commentNcode before the search on the next line uses them. When the
            // comment already sits under the prescription, only the date replacement runs and the
            // native setter is skipped.
            if ((CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 20201001, KEISAN_END_DATE) == true) &&
                (GS.SBL_REPLACE_KAISHIBI_TO_SENTAKUCOMMENT == 1) &&
                HasKaishibiSentakuCommentInShohou(LOC, out commentId3, out commentNcode) &&
                HOKEN_EXIST(SearchSentakuCommentInShohou(LOC, commentId3, commentNcode)))
            {
                //開始日が「薬剤情報等の文書で提供した日から起算する」かつ調剤内に選択コメント開始日がある
                ReplaceKaishibiToSentakuComment(LOC, (uint)LOGIC(), commentId3, commentNcode);
                return;
            }

            // Reached when any test above failed.
            HC04.MI_SET_SUUJI_SHUSHOKU(
                       algHandle
                       , algLogic
                       , hoken_if_int_ret
                       , LOC
                       , KIND
                       , STR);

            //開始日が「薬剤情報等の文書で提供した日から起算する」かつ調剤内に選択コメント開始日がる
            if ((CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 20201001, KEISAN_END_DATE) == true) &&
                (GS.SBL_REPLACE_KAISHIBI_TO_SENTAKUCOMMENT == 1) &&
                (commentNcode != 0))
            {
                //処方内に選択式コメント開始日がある
                ReplaceKaishibiToSentakuComment(LOC, (uint)LOGIC(), commentId3,commentNcode);
            }
        }
    }
}
