/*
 * Calculates the points for logic 1688 from the diagnosis part of the imaging points, summed over
 * the counted shots. When logic 5897 is found, the sum is cut by half of one diagnosis point
 * value, and SETDENCD_LOC and SET_HOKEN_SEQ2 are set to 1. The total is recorded halved when logic
 * 5027 is found, and in full otherwise.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Data.SqlClient;
using SBLBase;

namespace SBLogic
{
    [Guid("4f6b231e-97d4-4165-91e9-1ba046c91db8")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1688HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = {"0-1688"};
        string[] MyReadPast = { "1688,日,0,1,16504,0,0,0,1" };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1688HP()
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

        /// <summary>
        /// As written this returns false, so the condition at its one call rests only on the 5897
        /// search.
        /// </summary>
        private bool CheckSatsueiBui()
        {            
            return false;
            
        }
        protected override void CalcHP_Core()
        {
            double score = 0.0f;
            int satsueicnt = 0;
            satsueicnt = COUNT_SATUEI_KAISU(rec);
            // The GETTEN value is passed as the first argument of SUM_SATUEI_TEN_DOUBLE, with 0 in
            // the second slot, over satsueicnt shots.
            score = SUM_SATUEI_TEN_DOUBLE(GETTEN(rec, 1688, 87, 1030, 0, HokenDefined.TEN_ZOEIZAISINDAN()), 0.0f, satsueicnt);
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5897, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)) || CheckSatsueiBui());
            // The subtraction is a plain C# statement, so it needs HO_FLAG() to apply only when
            // the HOKEN_IF condition held.
            if (HO_FLAG())
            {
                score -= GETTEN(rec, 1688, 87, 1030, 0, HokenDefined.TEN_ZOEIZAISINDAN()) / 2.0f;
            }
            // These two setters sit inside the same HOKEN_IF block as the subtraction.
            SETDENCD_LOC(rec, 1);
            SET_HOKEN_SEQ2(rec, 1);
            HOKEN_END_IF();
            // With 5027 the sum is halved before rounding. For example, a score of 450 is recorded
            // as R4SHA5NYU(225).
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5027, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            SBL_SANTEI(rec, rec, logic, R4SHA5NYU(score / 2), 1);
            HOKEN_ELSE();
            SBL_SANTEI(rec, rec, logic, R4SHA5NYU(score), 1);
            HOKEN_END_IF();

        }
    }
}
