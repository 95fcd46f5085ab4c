/*
 * Prices the 4212 base charge from a weekly count over 4212, 4213, 16604 and 16323, then adds a
 * 256 addition for patients under six. The count's sum_dup_jyogaikai result picks one of two price
 * locations. A 5907 record picks between two forms of the addition.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// ４２１２：訪問看護療養費（精神科訪問看護基本料）
    /// </summary>
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL4212HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
    {
        /// <summary>
        /// MyReadPast reads 4212 and the three other codes that CalcHP_Core counts, all with the 週
        /// unit.
        /// </summary>
        private string[] MyLogic = { "0-4212" };

        // 過去月参照の解析用配列
        private string[] MyReadPast =
		{
            "4212,週,0,1,4212,0,0,0,1",
            "4212,週,0,1,4213,0,0,0,1",
            "4212,週,0,1,16604,0,0,0,1",
            "4212,週,0,1,16323,0,0,0,1",
        };

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #region　オーバーライド：GetLogicsHP 

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic) ;
        }
        #endregion

        #region　オーバーライド：ReadPast

        public override string[] ReadPast()
        {
            return( MyReadPast );
        }

        #endregion
        #region　オーバーライド：Init

        /// <summary>
        /// 各SBLogicで初期化が必要な処理をする
        /// </summary>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        #endregion

        #region　オーバーライド：StartEndDate
        /// <summary>
        /// 計算の終了月日を返す
        /// </summary>
        /// <returns></returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        #endregion

        #region　オーバーライド：SBPhase

        public override short SBPhase()
        {
            return MySBPhase;
        }

        #endregion
        #region　オーバーライド：CalcHP

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        #endregion

        #region　オーバーライド：CalcHP_Core

        protected override void CalcHP_Core()
        {
            //　訪問看護療養費（精神科訪問看護基本療養費）の処理

            int dcnt_sum = 0;
            float ten_sum = 0;
            int day = 0;
            int max_days = 0;
            int sum_dup_jyogaikai = 0;
            int targetrec = rec;

            // The four counted codes are followed by a 0.
            uint[] loc = { logic, 4213, 16604, 16323, 0 };
            loc[0] = (uint)logic;

            // Only sum_dup_jyogaikai is used afterwards. A value below 4, for example 3, prices at
            // location 0 with the TEN_ZAITA_MAKKIKANGO11 figure. A value of 4 or more prices at
            // location 1 with the ...12 figure and also sets the service code from location 1.
            SBL_COUNT_SUM_LC_COMEH_DAYS2(targetrec, loc, 1, 3, 0, 112, 0, 0, 0, 0, 0,
                out dcnt_sum, out ten_sum, out max_days, out sum_dup_jyogaikai);
            HOKEN_IF(sum_dup_jyogaikai < 4);

            SBL_SANTEI(rec, rec, logic, (int)GETTEN_LOC(rec, 0, (float)HokenDefined.TEN_ZAITA_MAKKIKANGO11()), 1);
            HOKEN_ELSE();
            SBL_SANTEI(rec, rec, logic, (int)GETTEN_LOC(rec, 1, (float)HokenDefined.TEN_ZAITA_MAKKIKANGO12()), 1);
            SETDENCD_LOC(rec, 1);
            HOKEN_END_IF();

            // Applies to age 5 and younger; age 6 does not qualify.
            HOKEN_IF(hoken[rec].NENREI() < 6);
            // With a 5907 record, GETTEN_CODE gets 2 and 180 and SET_HOKEN_SEQ2 is called. Without
            // one, it gets 0 and 130 and there is no sequence call. day and rec are passed by ref.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5907, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 98, 98)));
            SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, 256, (double)GETTEN_CODE(HokenDefined.CM_KASAN, 256, 2, 180), ref day, ref rec);
            SET_HOKEN_SEQ2(day, 2);
            HOKEN_ELSE();
            SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, 256, (double)GETTEN_CODE(HokenDefined.CM_KASAN, 256, 0, 130), ref day, ref rec);
            HOKEN_END_IF();
            HOKEN_END_IF();

        }



        #endregion
    }
}
