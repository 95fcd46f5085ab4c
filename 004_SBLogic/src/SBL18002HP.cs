/*
 * Implements logic 18002. It finds a record by ID_SUUJI_SHUSHOKU, takes a date from that record's
 * period and compares it with the current record's visit date. If the visit falls under 3 days
 * later, SBL_SANTEI_CK runs with the master points; otherwise the record is set to HO_MUKOU. When
 * the search finds nothing, nothing is done.
 */
using SBLBase;
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    /// <summary>
    /// 検索したデータの期間の日付から受診日までが3日未満の場合はサンテイチェックを行い、
    /// それ以外の場合は無効処理を行う。
    /// </summary>
    [Guid("B1CBDA32-C72F-402a-87BA-E76D8BE6AB73")]
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL18002HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-18002" };
        private string[] MyReadPast = { "18002, 日, 0, 1, 18002, 0, 0, 0, 1", };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL18002HP()
            : base()
        {
            ;
        }

        /// <summary>
        /// Logicを取得する
        /// </summary>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        public override void Init(object[] oVT)
        {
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

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            int search_suu = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.ID_SUUJI_SHUSHOKU, 0,
                          -1, 6, 0,
                          0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC,
                          0, 0, 0, 0);

            if (HOKEN_EXIST(search_suu))
            {
                int[] yymmdd = new int[3];
                // Fills yymmdd with the year, month and day of the found record's period, in the
                // order the DateTime constructor below reads them.
                CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_ALL_B, search_suu, ref yymmdd);

                try
                {
                    int[] chk_wk2 = new int[3];

                    GetYMDFromCvisit(hoken[rec].comeh_no, out chk_wk2[0], out chk_wk2[1], out chk_wk2[2]);

                    DateTime dt1 = new DateTime(chk_wk2[0], chk_wk2[1], chk_wk2[2]);
                    DateTime dt2 = new DateTime(yymmdd[0], yymmdd[1], yymmdd[2]);
                    TimeSpan ts1;
                    ts1 = new TimeSpan();
                    // Neither date has a time part, so Days is the whole-day gap. A visit on the
                    // 10th against the 8th gives 2 and runs the check, while against the 7th it
                    // gives 3 and invalidates the record. A visit before the period date gives a
                    // negative gap, which also counts as under 3.
                    ts1 = dt1 - dt2;
                    HOKEN_IF(ts1.Days < 3);
                    SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
                    HOKEN_ELSE();
                    SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                    HOKEN_END_IF();
                }
                catch (Exception ee)
                {
                }
            }
        }
    }
}
