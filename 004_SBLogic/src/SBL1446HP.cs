/*
 * Registers logic 1446. It derives a count for the current record, capped at 3, from
 * SBL_COUNT_SUM_LC and the unit points fetched for KENSANAIYOU code 7601. It then runs up to two
 * checks with that count: one when SBL_SEARCH_1_BY_LC finds a 5231 record and one when
 * SBL_SEARCH_1_BY_CODE finds a 7602 record. The unit points must be fetched before the HOKEN_IF
 * that divides by them, and SET_PRITY_LC_INSHOHU is called last, outside every block.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [Guid("e90512f8-1083-498b-82a6-9cb3a747709f")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1446HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-1446" };
        private string[] MyReadPast = new string[] { };
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;
        
        public SBL1446HP()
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
            shochi_ue_ten = GETTEN_CODE(HokenDefined.KENSANAIYOU, 7601, 0, HokenDefined.TEN_BYOURI_SHOSHIKI_KEN());            
            // Same steps as SBL1446HP_JALTAZO201804, except that the unit points come from code 7601
            // instead of 7645.
            denominator = SBL_COUNT_SUM_LC(rec, new uint[] { logic, 0 }, 7, 6, 0, 0, 0, 0, 0, out denominator, out numerator);
            // denominator is passed as an out argument and also takes the return value; the
            // assignment happens after the call returns, so the return value is what the following
            // lines use. Worked example: numerator 10 and shochi_ue_ten 4 give 2.5 in float
            // arithmetic, the cast truncates that to 2, and Math.Min keeps 2; numerator 20 gives
            // 5, which the cap turns into 3.
            HOKEN_IF(shochi_ue_ten > 0);
            SET_NUM(ref denominator, (int)(numerator / shochi_ue_ten));
            // Reads denominator after the previous SET_NUM call, so the order matters: truncate
            // first, then cap at 3.
            SET_NUM(ref denominator, Math.Min(denominator, 3));
            HOKEN_END_IF();

            //過去に5231同月に算定があるか
            rec_Kensa = SBL_SEARCH_1_BY_LC(rec, 5231, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            HOKEN_IF(HOKEN_EXIST(rec_Kensa));
            // Passes the capped denominator together with the MASTER_TEN of the record the 5231
            // search found.
            SBL_SANTEI_CK(rec, 6, 0, 0, 0, 0, denominator, 5231, hoken[rec_Kensa].MASTER_TEN());
            HOKEN_END_IF();

            //過去に7602存在するか
            rec_Kensa = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.KENSANAIYOU, 7602, 0, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            // rec_Kensa is reused here, so from this point it refers to the 7602 match rather than
            // the 5231 one.
            HOKEN_IF(HOKEN_EXIST(rec_Kensa));
            // Passes the fixed 5999 along with the found record's SHOCHI_ID3, SHOCHI_NCODE and
            // MASTER_TEN.
            SBL_SANTEI_CODE_CK(rec, 6, 0, 0, 0, 0, denominator, 5999, hoken[rec_Kensa].SHOCHI_ID3(), hoken[rec_Kensa].SHOCHI_NCODE(), hoken[rec_Kensa].MASTER_TEN());
            HOKEN_END_IF();

            // Runs whatever the two searches found, because it sits outside every HOKEN_IF block.
            SET_PRITY_LC_INSHOHU(new uint[] { logic, 0 }, 1);
        }
    }
}
