/*
 * Resolves the pairing of logics 1411 and 1412 within one record set. CalcHP_Core counts matching
 * entries for each code with SBL_COUNT_SUM_LC. It then calls SBL_MUKOU_KO_LC with the codes in one
 * order or the other, depending on which count is higher. How a tie is settled depends on whether
 * the calculation date falls in the H1804 range. ReadPast registers a monthly entry for each of
 * the two codes.
 */
using SBLBase;
using SailBoatLib;
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("6cb813f8-4b2e-449d-b5d3-f75b474decb2")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1411HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = new string[]{
            "0-1411",
            "0-1412"
        };
        string[] MyReadPast = new string[]{
            "1411,月,0,1,1411,0,0,0,1",
            "1412,月,0,1,1412,0,0,0,1"
        };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1411HP()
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

        public override void Init(Object[] oVT)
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
            return (MySBPhase);
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        //●前段階予約があるため外部に公開しないように
        protected override void CalcHP_Core()
        {
            int kensu1 = 0;
            int kensu2 = 0;
            float suryo = 0.0f;
            // Both counts use identical search arguments, so they compare directly. The suryo out
            // value is overwritten by the second call.
            SBL_COUNT_SUM_LC(rec, new uint[] { 1411, 0 }, 2, 2, 0, 80, 0, 96, 0, out kensu1, out suryo);
            SBL_COUNT_SUM_LC(rec, new uint[] { 1412, 0 }, 2, 2, 0, 80, 0, 96, 0, out kensu2, out suryo);
            // This is a plain C# if, not HOKEN_IF, so only one of the two blocks below runs for a
            // given date.
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.KEISAN_END_DATE))
            {
                // Strict comparison: with counts of 3 and 3, the else branch is taken and 1412 is
                // passed first.
                HOKEN_IF(kensu1 > kensu2);
                    SBL_MUKOU_KO_LC(rec, 1411, 1412, 2, 0, 80, 0, 96, 0);
                HOKEN_ELSE();
                    SBL_MUKOU_KO_LC(rec, 1412, 1411, 2, 0, 80, 0, 96, 0);
                HOKEN_END_IF();
            }else
            {
                // With counts of 3 and 3 here, 1411 is passed first, which is the reverse of the
                // H1804 range rule.
                HOKEN_IF(kensu1 >= kensu2);		//同点のときは初期病名
                    SBL_MUKOU_KO_LC(rec, 1411, 1412, 2, 0, 80, 0, 96, 0);
                HOKEN_ELSE();
                    SBL_MUKOU_KO_LC(rec, 1412, 1411, 2, 0, 80, 0, 96, 0);
                HOKEN_END_IF();
            }
        }

    }
}
