/*
 * Registers logic 1446 on SBLBaseHP_JALTAZO201804, so every forwarding member reaches that base
 * rather than SBLBaseHP. It turns a summed value into a count capped at 3 by dividing by the unit
 * points for KENSANAIYOU code 7645. It then passes that count to a 5231 check and to a 7602 check,
 * each run only when its search finds a record. SET_PRITY_LC_INSHOHU ends every calculation.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [Guid("b87ab220-61a1-4c8a-99db-5047ef1fb6e7")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1446HP_JALTAZO201804 : SBLBase.SBLBaseHP_JALTAZO201804, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-1446" };
        private string[] MyReadPast = new string[] { };
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL1446HP_JALTAZO201804()
        { }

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
            int rec_Kensa = 0;
            int denominator = 0;
            float numerator = 0;
            float shochi_ue_ten = 0;
            
            //算定回数値を算定日数件数/算定単位にする。
            shochi_ue_ten = GETTEN_CODE(HokenDefined.KENSANAIYOU, 7645, 0, HokenDefined.TEN_BYOURI_SHOSHIKI_KEN());           
            // The out value written into denominator is overwritten by the return value once the
            // call returns; numerator keeps its out value and feeds the division below.
            denominator = SBL_COUNT_SUM_LC(rec, new uint[] { logic, 0 }, 7, 6, 0, 0, 0, 0, 0, out denominator, out numerator);
            HOKEN_IF(shochi_ue_ten > 0);
            // Worked example: numerator 7 and shochi_ue_ten 2 give 3.5, which truncates to 3 and
            // passes the cap unchanged; numerator 1 gives 0.5, which truncates to 0.
            SET_NUM(ref denominator, (int)(numerator / shochi_ue_ten));
            SET_NUM(ref denominator, Math.Min(denominator, 3));
            HOKEN_END_IF();

            //過去に5231同月に算定があるか
            rec_Kensa = SBL_SEARCH_1_BY_LC(rec, 5231, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            HOKEN_IF(HOKEN_EXIST(rec_Kensa));
            // Passes the capped count and the MASTER_TEN of the record the 5231 search returned.
            SBL_SANTEI_CK(rec, 6, 0, 0, 0, 0, denominator, 5231, hoken[rec_Kensa].MASTER_TEN());
            HOKEN_END_IF();

            //過去に7602存在するか
            rec_Kensa = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.KENSANAIYOU, 7602, 0, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            HOKEN_IF(HOKEN_EXIST(rec_Kensa));
            // rec_Kensa now holds the 7602 match, so its SHOCHI_ID3, SHOCHI_NCODE and MASTER_TEN
            // go in alongside the fixed 5999.
            SBL_SANTEI_CODE_CK(rec, 6, 0, 0, 0, 0, denominator, 5999, hoken[rec_Kensa].SHOCHI_ID3(), hoken[rec_Kensa].SHOCHI_NCODE(), hoken[rec_Kensa].MASTER_TEN());
            HOKEN_END_IF();
            
            // Called for every calculation, because no HOKEN_IF block encloses it.
            SET_PRITY_LC_INSHOHU(new uint[] { logic, 0 }, 1);
        }
    }
}
