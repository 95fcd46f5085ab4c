/*
 * Builds the logic list for code 14315 with an empty related-record list. During calculation it
 * first runs the base exclusion routine for code 16388 against the second code set and the
 * outpatient record. It then realigns the algorithm record with rec when the hoken location has
 * moved. Last, it marks a code-134 record invalid whenever its parent record is already invalid.
 */
using SBLBase;
using System;


namespace SBLogic.halgo2
{
    [System.Runtime.InteropServices.AutomationProxy(false)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SBL14315HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
    {
        /// <summary>
        /// ロジック番号
        /// </summary>
        private string[] MyLogic = { "0-14315" };
        /// <summary>
        /// 関連レコード読込
        /// </summary>
        private string[] MyReadPast = new string[0];

		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        #region ISBLogicHP メンバ

        //ロジック番号取得
		public override uint[] GetLogicsHP()
		{
            return ParseMyLogic(this.MyLogic);
		}

        //関連レコード読込
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        //初期化処理
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        //定道適用日返却
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        //計算優先順位取得
        public override short SBPhase()
        {
            return MySBPhase;
        }

        //計算実施
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        //計算実施
        protected override void CalcHP_Core()
        {
            int recHoken = GET_HOKEN_REC(rec);
            // Sets the algorithm hoken location to rec's hoken record before REC() and LOGIC() are
            // read, so recRev and iCodeKB are taken against that location.
            SET_ALGO_HOKEN_LOC(recHoken);
            int recRev = REC();
            int iCodeKB = LOGIC();
            int iNaiJouken = 992;

            //訪問診療
            uint[] uiCob1 = { 16388, 0 };
            uint[] uiCob2 = { (uint)HokenDefined.NAIHUKU, (uint)HokenDefined.TONHUKU, (uint)HokenDefined.GAIYOU, (uint)HokenDefined.CHUYAKU, (uint)HokenDefined.SHOHOUSEN };

            //往診レコード
            int recGairai = HokenDefined.R_GAIRAI_REC;

            //20240422
            //往診時訪問診療算定時は無効
            SBL_MUKOU_KO_LC_ID1_REIGAI(recRev, (uint)iCodeKB, (uint)iNaiJouken,
                uiCob1, uiCob2, 2, 0, 80, 0, 96,
                recGairai);


            // If the current hoken location no longer equals rec's hoken record, the algorithm
            // record is reset from SRCH_HOKEN_LOC(rec), and rec is reread so the search below
            // starts from it.
            if (HOKEN_LOC() != GET_HOKEN_REC(rec))
            {
                //20240510 SBL_ALGO_REC 対応
                SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                rec = REC();
            }

            Array arrRec = new int[5];
            int iNum = SBL_SEARCH_BY_LC(rec, 134, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref arrRec); //訪問診療
            for (int iLoop1 = 0; iLoop1 < iNum; iLoop1++)
            {
                int recWK134 = (int)arrRec.GetValue(iLoop1);
                int recWK16388 = OYA_REC(recWK134);
                
                // Only a parent other than the record itself counts. Masking with HO_YUMU_MA
                // compares just the validity bits, so a parent whose masked status is HO_MUKOU
                // invalidates its code-134 child whatever other flags it carries.
                if (recWK134 != recWK16388 && (CK_HOKEN_REC_STATUS(recWK16388) & HokenDefined.HO_YUMU_MA) == HokenDefined.HO_MUKOU)
                {
                    SBL_JYOUTAI_KETUSTEI(recWK134, 134, HokenDefined.HO_MUKOU);
                }
            }
        }


        #endregion


    }
}
