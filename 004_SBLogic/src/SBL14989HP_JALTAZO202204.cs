/*
 * Decides, for each record, whether logic codes 14989 and 14188 are counted or marked HO_MUKOU.
 * CalcHP only forwards to the base class, and CalcHP_Core holds the decision, working on the
 * inherited rec, logic and hoken state. Code 14989, and 14188 when hoken_mode is 0, are checked
 * directly with SBL_SANTEI_CK. In any other mode, 14188 depends on three searches of earlier
 * T2_tenki entries.
 */
using System.Runtime.InteropServices;
using System.CodeDom;
using System.Windows.Forms;

using SBLBase;

namespace SBLogic
{
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14989HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204, ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic turns these entries into the codes returned by GetLogicsHP; the base class
        /// interprets the format.
        /// </summary>
        string[] MyLogic = { "0-14989", "0-14188" };
        /// <summary>
        /// ReadPast returns this array as is, with one line keyed by 14989 and two keyed by 14188.
        /// </summary>
        string[] MyReadPast = { "14989,月,6,1,14989,0,0,0,1", "14188,月,4,1,14989,0,0,0,1", "14188,月,4,1,14188,0,0,0,1" };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL14989HP_JALTAZO202204()
            : base()
        {
        }

        //判定するロジックコード
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        //当ロジック単独での参照テーブルを返す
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

        /*
        high-speed version entry
        */
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /*
        high-speed version algorithm core
       */
        protected override void CalcHP_Core()
        {
            // Only the first hoken_mode value is read; it decides whether 14188 takes the direct
            // path.
            byte hoken_mode = (byte)GET_NUM_hoken_mode(0);
            // Code 14989 takes this branch in every mode, so the search branch below is reached
            // only by 14188 with a nonzero mode.
            if (logic == 14989 || (logic == 14188 && hoken_mode == 0))
            {
                SBL_SANTEI_CK(rec, 2 /*T2_tenki*/, 0, 80, 0, 96, 1, logic, hoken[rec].MASTER_TEN());
            }
            else if (logic == 14188)
            {
                // The first two searches look for 14989 at offsets -2 and -3; the third looks for
                // 14188 at -3 with a -3 second offset, and is used only to rule out the -3 case.
                int searchrec_2nd = SBL_SEARCH_1_BY_LC(rec, 14989, (int)TABLEcode.T2_tenki, -2, 80, 0, 208, 0, 0, 0, 0, 0);
                int searchrec_3rd = SBL_SEARCH_1_BY_LC(rec, 14989, (int)TABLEcode.T2_tenki, -3, 80, 0, 208, 0, 0, 0, 0, 0);
                int searchrec_2nd_3rd = SBL_SEARCH_1_BY_LC(rec, 14188, (int)TABLEcode.T2_tenki, -3, 80, -3, 96, 0, 0, 0, 0, 0);

                // A 14989 hit at -2 is enough on its own; the -3 hit counts only when the 14188
                // search finds nothing.
                if (HOKEN_EXIST(searchrec_2nd))
                {
                    SBL_SANTEI_CK(rec, 2 /*T2_tenki*/, 0, 80, 0, 96, 1, logic, hoken[rec].MASTER_TEN());
                }
                else if (HOKEN_EXIST(searchrec_3rd) && HOKEN_NOT_EXIST(searchrec_2nd_3rd))
                {
                    SBL_SANTEI_CK(rec, 2 /*T2_tenki*/, 0, 80, 0, 96, 1, logic, hoken[rec].MASTER_TEN());
                }
                else
                {
                    // Reached when no search condition holds.
                    SBL_JYOUTAI_KETUSTEI(rec, logic, (HokenDefined.HO_MUKOU));
                }
            }
        }
    }
}
