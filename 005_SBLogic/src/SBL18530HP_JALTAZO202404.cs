/*
 * Builds the logic list for code 18530 and, during calculation, marks records invalid under
 * condition 992 in three steps. First the base invalidation routine runs for the listed act
 * categories. Next, records found under code 1406 that have no code-5895 record found from them
 * are marked. Last, old-table records found from the code 14110/1925 records are marked. All other
 * overrides pass straight to the base class or return the fields below.
 */
using SBLBase;
using System;

namespace SBLogic
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL18530HP_JALTAZO202404 : SBLBaseHP_JALTAZO202404, ISBLogicHP
	{
        /// <summary>
        /// The single logic entry; GetLogicsHP turns it into the uint[] form through ParseMyLogic.
        /// </summary>
        private string[] MyLogic = { "0-18530" };
        /// <summary>
        /// ReadPast returns this one-element array holding an empty string, not an empty array.
        /// </summary>
        private string[] MyReadPast = { "" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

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

        // JBT用ロジック
        protected override void CalcHP_Core()
        {
            // JBTを無効にする
            MUKOU_KO_LC_ID1_REI_REIS(HokenDefined.R_1RAIIN, logic
                     , 992
                     , new uint[]
                {
                    (uint)HokenDefined.SHIDOU
                     , (uint)HokenDefined.TONHUKU
                     , (uint)HokenDefined.GAIYOU
                     , (uint)HokenDefined.CHUYAKU
                     , (uint)HokenDefined.CHUSHA
                     , (uint)HokenDefined.SHOCHI
                     , (uint)HokenDefined.KENSA
                     , (uint)HokenDefined.GAZOU
                     , 0

                }, new uint[] { logic , 997, 16456, 0 }, new uint[] { logic , 5895, 0 });

            //20240515
            //J診２療養費明細書が無効のとき他行為の無効判定
            Array arrRec = new int[5];
            // Collects the code-1406 records into arrRec with search level 5; the loop below tests
            // each of them for a code-5895 record.
            int iNum = SBL_SEARCH_BY_LC(rec, 1406, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref arrRec);
            foreach (int recRev in arrRec)
            {
                // Searches at level 6 for one code-5895 record starting from each found record.
                // When HOKEN_EXIST reports none, that record itself is set to HO_MUKOU under
                // condition 992.
                int recJyoho3 = SBL_SEARCH_1_BY_LC(recRev, 5895, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                if (!HOKEN_EXIST(recJyoho3))
                {
                    SBL_JYOUTAI_KETUSTEI(recRev, 992, HokenDefined.HO_MUKOU);
                }
            }

            //20240510
            //訪問看護療養費明細書が無効のとき再計算する
            int recRev14 = rec;
            int recSinryoJyoho2 = 0;

            // Zero-terminated code list, so both codes are searched in one call and the number of
            // hits replaces iNum.
            uint[] uniCobs = { 14110, 1925, 0 }; //訪問看護療養費明細書
            iNum = SBL_SEARCH_BY_LC_ARRAY(recRev14, uniCobs, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref arrRec);
            for (int iCnt = 0; iCnt < iNum; iCnt++)
            {
                recRev14 = (int)arrRec.GetValue(iCnt);
                Array am = new int[5];

                //旧テーブル　診療情報２
                uint[] uniCobs2 = { 134,135, 137, 139, 140, 144, 145, 0 };
                // For each statement record, every record found from it with one of these
                // zero-terminated old-table codes is set to HO_MUKOU under 992; am is sized 5
                // before the call.
                int iNum2 = SBL_SEARCH_BY_LC_ARRAY(recRev14, uniCobs2, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref am);
                for (int iCnt2 = 0; iCnt2 < iNum2; iCnt2++)
                {
                    recSinryoJyoho2 = (int)am.GetValue(iCnt2);

                    SBL_JYOUTAI_KETUSTEI(recSinryoJyoho2, 992, HokenDefined.HO_MUKOU);
                }
            }


        }
    }
}
