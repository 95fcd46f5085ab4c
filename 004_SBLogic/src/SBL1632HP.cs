/*
 * Registers the logic "0-1632" and decides it only when
 * HokenDefined.GS.SBL_MANSEIIJITOUSEKI_WITH_JIKOUJINZOU is nonzero. It finds a 1633 record from
 * rec, then a record by HokenDefined.ID_SUUJI_SHUSHOKU from that one, and reads a period into k.
 * It then sets HO_MUKOU or HO_YUKOU from CHECK_KIKANNAI over R_CAL_4M or R_CAL_3M. With no 1633
 * record, the state is HO_MUKOU.
 */
using System;
using System.Runtime.InteropServices;

using SBLBase;

namespace SBLogic
{
    [Guid("6af4af18-dccb-4191-a2d8-ebad215d1e41"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL1632HP : SBLBaseHP, ISBLogicHP
    {

        private string[] MyLogic = { "0-1632" };

        private string[] MyReadPast = { "1632,月,0,1,1633,0,0,0,1" };

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1632HP()
        {

        }

        #region SeikyuuLogic法定レセプト表示用ロジックメソッド
        //SBLogic実装必要メソッド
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

        public override Int64 STARTDATE()
        {
            //判定する期間は修正不可
            return base.STARTDATE();
        }

        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        public override short SBPhase()
        {
            return MySBPhase;
        }
        #endregion



        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int AlgoHokenIf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, AlgoHokenIf);
        }


        protected override void CalcHP_Core()
        {
            int iRet = 0;
            int[] k = new int[3];

            // When the flag is 0, the method returns before any HOKEN_IF call, so this logic sets
            // no state at all.
            if (HokenDefined.GS.SBL_MANSEIIJITOUSEKI_WITH_JIKOUJINZOU == 0)
            {
                return;
            }
            HOKEN_IF(HOKEN_EXIST(iRet = SBL_SEARCH_1_BY_LC(rec, 1633, 2, 0, 80, 0, 96, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            {
                // Runs whenever the flag is set, because the braces are plain scopes. It
                // overwrites iRet with a search that starts from the 1633 match.
                iRet = SBL_SEARCH_1_BY_CODE(iRet, HokenDefined.ID_SUUJI_SHUSHOKU, -1, -1, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

                // Only k[2] is read afterwards, and it chooses which period check applies.
                CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_1RAIIN, iRet, ref k);


                // && binds tighter than ||, so the test is (k[2] != 1 and the R_CAL_4M check is 1)
                // or (k[2] == 1 and the R_CAL_3M check is 1). With k[2] = 1 only the R_CAL_3M
                // check is called, and with k[2] = 0 only the R_CAL_4M one.
                HOKEN_IF(k[2] != 1 && CHECK_KIKANNAI(HokenDefined.R_CAL_4M, iRet) == 1 || k[2] == 1 && CHECK_KIKANNAI(HokenDefined.R_CAL_3M, iRet) == 1);
                {
                    SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                }
                HOKEN_ELSE();
                {
                    SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_YUKOU);
                }
                HOKEN_END_IF();
            }
            HOKEN_ELSE();
            {
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            }
            HOKEN_END_IF();
        }

    }
}
