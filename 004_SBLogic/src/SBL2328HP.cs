/*
 * Decides whether item oya_logic + 1 on the current record is set HO_MUKOU. It uses the record
 * found for oya_logic and whether that record has 5924. With 5924 there and SBL_TENKAN_SHOSHIN
 * equal to 1, only a matching shinryouka invalidates; in every other case SBL_MUKOU_KO_LC decides.
 * For logic equal to oya_logic the outer HOKEN_IF condition is false.
 */
using SailBoatLib;
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    /// <summary>
    /// 初診時療養管理指導を管理するクラスです。
    /// </summary>
    [Guid("9cf7811e-0fd6-415d-ac66-99c922ff2be4")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL2328HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = { "0-2328", "0-2329" };
        private string[] MyReadPast = { "2329,月,1,0,2328,0,0,0,1", "2329,月,1,0,5924,0,0,0,1" };
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL2328HP() : base() { }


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
            int l_rec = 0;
            int l_rec2 = 0;

            l_rec = SBL_SEARCH_1_BY_LC(rec, oya_logic, 2, -1, 0x90, 0, 0, 0, 0, 0, 0, 0);
            // Searched from l_rec, not rec, so 5924 is looked for on the oya_logic record.
            l_rec2 = SBL_SEARCH_1_BY_LC(l_rec, 5924, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            HOKEN_IF((logic == (oya_logic + 1)) && (HOKEN_EXIST(l_rec)));
                HOKEN_IF(HOKEN_EXIST(l_rec2) && SBLBase.HokenDefined.GS.SBL_TENKAN_SHOSHIN == 1);
                    // Example: shinryouka 10 on both records gives HO_MUKOU; 10 against 20 leaves
                    // the item as it was.
                    HOKEN_IF(hoken[l_rec].shinryouka == hoken[rec].shinryouka);
                        SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
                    HOKEN_END_IF();
                HOKEN_ELSE();
                    // Taken when 5924 is absent or SBL_TENKAN_SHOSHIN is not 1.
                    SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 2, 0, 0, 1, 0x90, 0);
                HOKEN_END_IF();
            HOKEN_END_IF();
        }
    }
}
