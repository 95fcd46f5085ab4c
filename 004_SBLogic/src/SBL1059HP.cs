/*
 * Decides whether the logic in MyLogic earns a once-per-day addition for the current record rec.
 * CalcHP only forwards to the base class. CalcHP_Core runs several record searches and folds their
 * results into one compound HOKEN_IF condition. It then calls KASAN_CK inside that block.
 * CheckNyoIppanOnly is one input to the condition and reads rec, hoken and a GS setting without
 * changing them.
 */
namespace SBLogic
{
    using System;
    using System.Runtime.InteropServices;
    using SBLBase;

    [Guid("9fcb69ee-a0cd-4d1c-be2c-4a1a4ecc0897"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL1059HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-1059"};
        private string[] MyReadPast = new string[] { "1059,日,0,1,1059,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1059HP()
        {
        }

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
            // i and e only matter as a pair: the condition below rejects the case where both
            // searches find a record, not either one alone.
            int i = 0;
            int e = 0;

            // 在宅療養後方支援病院あり(該当日のみ)
            i = SBL_SEARCH_1_BY_LC(rec, 4112, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // 在宅療養支援診療所となり(該当日のみ)
            e = SBL_SEARCH_1_BY_LC(rec, 6078, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            bool HokenFlag = false;
            // 中１病棟専門指導料改 含めない場合の判定
            int WorkRec1 = SBL_SEARCH_1_BY_LC(rec, 14868, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            if (HOKEN_EXIST(WorkRec1))
            {
                HokenFlag = true;
            }

            // All parts must hold. The parent record is not INGAI_KENSA, or a 6092 record exists.
            // The current record is IS_JIKANGAI, IS_KYUJITU or IS_SHINYA. There is no 6003 record,
            // or the calculation date lies between H12_START_DATE and KEISAN_END_DATE. There is no
            // 5813 record, i and e are not both found, and CheckNyoIppanOnly and HokenFlag are
            // both false.
            HOKEN_IF((hoken[OYA_REC(rec)].KENSA_INNAI_INGAI() != HokenDefined.INGAI_KENSA
                || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6092, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                && (hoken[rec].IS_JIKANGAI() || hoken[rec].IS_KYUJITU() || hoken[rec].IS_SHINYA())
                && (HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 6003, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
                || CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H12_START_DATE, HokenDefined.KEISAN_END_DATE))
                && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 5813, 4, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
                && !(HOKEN_EXIST(i) && HOKEN_EXIST(e))
                && !CheckNyoIppanOnly() && !HokenFlag);

            KASAN_CK(HokenDefined.R_1DAY, 1, HokenDefined.CM_KASAN,
                                HokenDefined.CM_KEN_TIME,
                                GETTEN_CODE(HokenDefined.CM_KASAN,
                                          HokenDefined.CM_KEN_TIME,
                                          0, HokenDefined.TEN_KEN_TIME()));
            // KASAN_CK 関数の最後に、rec が current record の rec であることを前提にしているので、再セットします。
            if(HO_FLAG()){ rec = REC(); } // TryCatch併用禁止なので、HOKEN_IF,HOKEN_END_IF間は、HO_FLAGは必ずtrue
            HOKEN_END_IF();
        }
        /// <summary>
        /// チェック対象外とする健診 (V2.5.0.4 2014年改定対応)
        /// </summary>
        private bool CheckNyoIppanOnly()
        {
            // A zero setting switches this exclusion off, so the method then never blocks the main
            // condition.
            if (HokenDefined.GS.SBL_KENSA_NOKINKYUUKASAN == 0)
            {
                return false;
            }

            // Holds up to 10 matching record indexes; a -1 entry marks the end of the matches.
            Array MatchList = new int[10];
            SBL_SEARCH_BY_LC(rec, 1059, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref MatchList);
            bool kensaFlag = false;
            foreach (int loopRec in MatchList)
            {
                if (loopRec == -1)
                {
                    break;
                }

                // Only records with id_9 0 count. Another record that is neither the (71, 999)
                // pair nor INGAI_KENSA ends the scan with false.
                if (hoken[loopRec].id_9 == 0)
                {
                    if (hoken[loopRec].id_3 == 71 && hoken[loopRec].id_3_5 == 1000)
                    {
                        kensaFlag = true;
                    }
                    else if (!(hoken[loopRec].id_3 == 71 && hoken[loopRec].id_3_5 == 999)
                        && hoken[loopRec].KENSA_INNAI_INGAI() != HokenDefined.INGAI_KENSA)
                    {
                        kensaFlag = false;
                        break;
                    }
                }
            }

            // True only if a (71, 1000) record was seen and no other record broke the scan. For
            // example, matches (71,1000), (71,999), -1 give true, but a later record failing both
            // tests gives false.
            return kensaFlag;
        }
    }
}
