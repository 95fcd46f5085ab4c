/*
 * Warns when logic 14968 is calculated on a visit whose same-day records under the paired logic
 * 14969 have been marked invalid. CalcHP_Core finds candidate records by logic search, keeps those
 * on the same month and day whose result carries HO_MUKOU, and reports them all in one message via
 * OUT_WARNINGMSG; no record is changed.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
namespace SBLogic
{


    /// <summary>
    /// 定型抗精神病薬加算　エラーチェック
    /// </summary>
    /// 20150324 HP6000版作成

    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false),
     Guid("73D8F2E6-952E-4aa8-BF8E-BFF512C003D1")]
    public class SBL14968ErrCheck : SBLBaseHP, ISBLogicHP
    {
        public SBL14968ErrCheck() { }
        /// <summary>
        /// GetLogicsHP parses both entries, but CalcHP_Core acts only when ActionLC is 14968.
        /// </summary>
        string[] MyLogic = { "0-14968", "0-14969" };
        string[] MyReadPast = { };
        short MySBPhase = HokenDefined.SBPHASE_ERRCHECK;

        public override uint[] GetLogicsHP()
        {
            return (ParseMyLogic(MyLogic));
        }
        public override string[] ReadPast()
        {//先にセットされた値
            return (MyReadPast);
        }
        public override void Init(Object[] oVT)
        {
            base.Init(oVT);
        }

        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        public override long ENDDATE()//負の値は以降終了
        {
            return base.ENDDATE();
        }

        public override short SBPhase()// 保険で定義した、S/D標準点数算定 計算再利用フェイズ
        {
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            int recnum;
            const int ARRAY_SIZE = 10;
            // Filled by SBL_SEARCH_BY_LC with the indices of the matching records.
            Array p = new int[ARRAY_SIZE];

            // Runs only in 7-receipt mode with whole-month calculation off, and only for a current
            // record with id_hogai 0 that is not already marked HO_MUKOU.
            if (HokenDefined.Hoken7Mode //7レセプト
                && hoken[rec].id_hogai == 0
                && (CK_HOKEN_REC_STATUS(rec) & HokenDefined.HO_MUKOU) == 0
                && pair.ActionLC == 14968
                && HokenDefined.GS.CalculateWholeMonth == 0)
            {
                // Same group with logic 14969; its LogicNum drives both the search and
                // GETRONRIKEKKA below.
                LogicPair g2 = new LogicPair(pair.GroupLC, 14969);

                recnum = SBL_SEARCH_BY_LC(rec, g2.LogicNum, 4, 0, 0, 0, 0xb0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref p);
                System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();

                int hoken_month = hoken[rec].month;
                int hoken_day = hoken[rec].day;
                for (int i = 0; i < recnum; i++)
                {
                    int r = (int)p.GetValue(i);
                    // Candidates must have a nonzero id_hogai and share the current record's month
                    // and day.
                    if (hoken[r].id_hogai == 0) continue;
                    if (hoken_month != hoken[r].month) continue;
                    if (hoken_day != hoken[r].day) continue;

                    int hantei = GETRONRIKEKKA(r, g2.LogicNum);
                    // A result of -1 is skipped before the HO_MUKOU bit is tested.
                    if (hantei == -1) continue;
                    if ((hantei & HokenDefined.HO_MUKOU) == 0) continue; //無効になったものだけを対象にする
                    list.Add(r); //優先したいので、ここではリストにためておく
                }
                if (list.Count > 0)
                {
                    string tag_ku = ((SailBoatLib.IMCINF07)HokenDefined.HC07).GetKU_NAME(PHALGO_STRUCT(), rec);
                    // Doubled braces print the literal {2}{0} placeholders, while {0} takes the
                    // current item name.
                    string emsg = string.Format("この来院で算定した {0} により、過去に算定した項目が無効になりました。以下の項目に子コメント{{2}}{{0}}を入力して0点で強制算定し、会計処理をやり直してください。\n", tag_ku);

                    for (int i = 0; i < list.Count; i++)
                    {
                        int r = list[i];
                        // The year is stored minus 1900, and the visit number is comeh_no modulo 8
                        // plus one, so comeh_no 9 prints as visit 2.
                        string str2 = string.Format("\n{0}年{1}月{2}日({3}回目の来院) {4}", hoken[r].year + 1900, hoken[r].month, hoken[r].day, hoken[r].comeh_no % 8 + 1, ((SailBoatLib.IMCINF07)HokenDefined.HC07).GetKU_NAME(PHALGO_STRUCT(), r));
                        emsg += str2;
                    }
                    OUT_WARNINGMSG(emsg);
                }
            }
        }
    }
}
