/*
 * Scores logic 1190 from treatment time. When the calculation date lies in the range from
 * SBL_H1810_HKVALID to KEISAN_END_DATE and the record is inpatient, the record is marked HO_MUKOU
 * without any point lookup. Otherwise a HOKEN_IF chain picks hourly-unit points by time band, or
 * takes MASTER_TEN when TANI_HOUR is false.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None), Guid("76a27ac5-4c65-4dc1-a3af-4b9d7a7784a1"), AutomationProxy(false)]
    public class SBL1190HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = { "0-1190" };
        string[] MyReadPast = { "1190,日,0,1,1190,0,0,0,1" };

        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1190HP() { }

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

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {

            bool flg = true;  // 計算しない場合はfalseを設定
            // Both conditions must hold to skip scoring, so an inpatient record outside the date
            // range, or an outpatient one inside it, keeps flg true and is scored.
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),HokenDefined.GS.SBL_H1810_HKVALID,HokenDefined.KEISAN_END_DATE)){
                if (hoken[rec].IS_NYUIN()){
                    flg = false;
                }
            }
            if (flg) {
                HOKEN_IF(hoken[rec].TANI_HOUR());

                // Time bands: 4 up to but not including 6 uses variant 1 with TEN_JUUDO_DAYCARE11
                // as the last GETTEN argument, and 6 or more uses variant 2 with DAYCARE12. For
                // example, 5 takes the first band, 7 the second, and 3 falls to the HO_MUKOU
                // branch.
                HOKEN_IF(hoken[rec].SHOCHI_JIKAN() >= 4 && hoken[rec].SHOCHI_JIKAN() < 6);
                //--- 加算（その１）
                //--- 指1,4,4,0,0,0,0,1,0
                SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, (int)GETTEN(rec, 1190, 55, 1031, 1, HokenDefined.TEN_JUUDO_DAYCARE11()));
                HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN() >= 6);
                //--- 加算（その２）
                //--- 指1,4,4,0,0,0,0,1,1
                SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, (int)GETTEN(rec, 1190, 55, 1031, 2, HokenDefined.TEN_JUUDO_DAYCARE12()));
                HOKEN_ELSE();
                //--- 点数無効
                SBL_JYOUTAI_KETUSTEI(rec,logic,HokenDefined.HO_MUKOU);
                HOKEN_END_IF();
                
                // This HOKEN_ELSE belongs to the outer TANI_HOUR test, so the nested chain above
                // must first be closed by its own HOKEN_END_IF.
                HOKEN_ELSE();
                //--- 通常の処理
                //--- 指1,4,4,0,0,0,0,1,0
                SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
                HOKEN_END_IF();



            } else {
                //--- 点数無効
                SBL_JYOUTAI_KETUSTEI(rec,logic,HokenDefined.HO_MUKOU);
            }

        }

    }
}
