/*
 * Checks logic 1662 with two lookups of 5907 on the current record, one keyed 1,1 and one keyed
 * 57,57. When kasan_handan is set and neither lookup blocks it, the method checks for or creates a
 * KENTAIHANDAN 1008 entry. When the 57,57 lookup is found instead, any existing 1008 entry is set
 * to HO_MUKOU. ReadPast asks for two entries.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    [Guid("47ec55a4-3360-461d-8fac-aeb1394e6393")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1662HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-1662" };
        /// <summary>
        /// These two entries are returned by ReadPast in this order, unchanged.
        /// </summary>
        string[] MyReadPast = new string[] { "1662,月,0,1,1083,0,0,0,1","1662,月,0,1,1662,0,0,0,1"  };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1662HP()
        {
        }

        public override UInt32[] GetLogicsHP()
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
            // Both results are indexes into hoken and are tested with HOKEN_EXIST or
            // HOKEN_NOT_EXIST before any use.
            int i_geninwari = SBL_SEARCH_1_BY_LC(rec, 5907, 5, 0, 0, 0, 0,0, 0, 0, 1, 1);
            int i_zouka = SBL_SEARCH_1_BY_LC(rec, 5907, 5, 0, 0, 0, 0, 0, 0, 0, 57, 57);
            // The || short-circuits, so hoken[i_geninwari] is indexed only when the first lookup
            // exists. Example: if that entry's MASTER_TEN is 1, the first branch is skipped.
            HOKEN_IF(HokenDefined.kasan_handan && (HOKEN_NOT_EXIST(i_geninwari) || hoken[i_geninwari].MASTER_TEN() != 1) && (HOKEN_NOT_EXIST(i_zouka)));
            // The display name comes from HC07 cast to IMCINF07, and the points come from
            // GETTEN_CODE. Both are keyed by the same KENTAIHANDAN and 1008 pair.
            CHECKANDMAKE_HOKEN_CHIGAI_MUSHI(HokenDefined.R_CAL_1M, HokenDefined.KENTAIHANDAN, 1008,
                ((IMCINF07)HokenDefined.HC07).GetKUName((short)HokenDefined.KENTAIHANDAN, 1008),
                GETTEN_CODE(HokenDefined.KENTAIHANDAN, 1008, 1, HokenDefined.TEN_KEN_HAN_KOKYUKINO()));
            // This branch is tested only after the first condition fails.
            HOKEN_ELSE_IF(HOKEN_EXIST(i_zouka));
            int i_gentai = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.KENTAIHANDAN, 1008, -1, 5, 0, 0, 0, 0, 0, 0,0,0,0);
            HOKEN_IF((HOKEN_EXIST(i_gentai)));
            SBL_JYOUTAI_KETUSTEI(i_gentai, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
            // These two END_IF calls close the inner and then the outer HOKEN_IF. Their count must
            // match the number of HOKEN_IF calls above.
            HOKEN_END_IF();
        }
    }
}
