/*
 * Scores logic 16355 only when an LC 1025 record exists alongside the current one. It sets
 * SET_HOKEN_KU_DENCD from GETDENCD_LOC(rec, 1) and, under HO_FLAG, stores a GETTEN result in
 * id_14. An LC search on logic must then succeed before the same GETTEN points are taken. A
 * further 1089 match then decides between HO_MUKOU and GENNGAKU(0.9, 3).
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL16355HP_JALTAZO202004 : SBLBaseHP_JALTAZO202004, ISBLogicHP
    {
        string[] MyLogic = { "0-16355" };
        string[] MyReadPast = { "16355,月,0,1,16355,0,0,0,1","16355,月,0,1,1025,0,0,0,1" };


        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL16355HP_JALTAZO202004() { }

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

        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        public override short SBPhase()
        {
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec,int  Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            int i_1024 = 0, i_1025 = 0, scanrec = 0;

            i_1024 = SBL_SEARCH_1_BY_LC(rec, 1024, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            i_1025 = SBL_SEARCH_1_BY_LC(rec, 1025, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            HOKEN_IF(HOKEN_EXIST(i_1025));
            //'負担率の取り決め
            SET_HOKEN_KU_DENCD(rec, GETDENCD_LOC(rec, 1));

            if (HO_FLAG())
            {
                // This GETTEN call and the one inside SBL_SANTEI below get identical arguments,
                // including 1 and 400, so id_14 and the scored points come from the same call
                // arguments.
                hoken[rec].id_14 = GETTEN(rec, (int)logic, (int)hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 1, 400);
            }
            scanrec = SBL_SEARCH_1_BY_LC(rec, logic, 2, 0, 80, 0, 192, 0, 0, 0, 0, 0);

            //スキャンで該当レセを採用時は点数負担率設定。
            if (HOKEN_EXIST(scanrec))
            {
                SBL_SANTEI(rec, rec, logic, (int)GETTEN(rec, (int)logic, (int)hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 1, 400), 1);

                // The 1089 search passes 176 where the logic search passed 192. When it finds a
                // record, i_1025 is reused to test that record, not rec, for LC 1025.
                scanrec = SBL_SEARCH_1_BY_LC(rec, 1089, 2, 0, 80, 0, 176, 0, 0, 0, 0, 0);
                if (HOKEN_EXIST(scanrec))
                {
                    i_1025 = SBL_SEARCH_1_BY_LC(scanrec, 1025, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

                    // A 1025 on the 1089 record makes this record HO_MUKOU even though SBL_SANTEI
                    // has already run above. Without it, GENNGAKU(0.9, 3) is applied instead.
                    if (HOKEN_EXIST(i_1025))
                    {
                        SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                    }
                    else
                    {
                        GENNGAKU(0.9, 3);
                    }
                }
            }
            //スキャン対象レセがない場合は無効。
            else
            {
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            }
            HOKEN_END_IF();

        }
    }
}
