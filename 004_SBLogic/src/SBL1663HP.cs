/*
 * Registers logic 1663 and runs two SBL_SEARCH_1_BY_LC lookups for 5907 that differ only in their
 * last two arguments. Their results choose between two branches. The first adds a KENTAIHANDAN
 * 7013 entry through CHECKANDMAKE_HOKEN_CHIGAI_MUSHI. The second looks up an existing 7013 record
 * and marks it HO_MUKOU.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [Guid("58052e7e-2f8c-4920-a076-664669a86391")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1663HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-1663" };
        /// <summary>
        /// ReadPast returns this array unchanged; the two entries differ only in their fifth field,
        /// 1083 against 1663.
        /// </summary>
        private string[] MyReadPast = new string[] { "1663,月,0,1,1083,0,0,0,1", "1663,月,0,1,1663,0,0,0,1" };
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL1663HP()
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
            int rec_Kensa5907 = 0;   //簡易キット判定
            int rec_CodeKensa = 0;   //簡易キット判定
            
            //簡易キット判定
            rec_Kensa = SBL_SEARCH_1_BY_LC(rec, 5907, 5, 0, 0, 0, 0, 0, 0, 0, 1, 1);
            // Same search as the line above except for the last two arguments, 57 and 57 instead
            // of 1 and 1.
            rec_Kensa5907 = SBL_SEARCH_1_BY_LC(rec, 5907, 5, 0, 0, 0, 0, 0, 0, 0, 57, 57);

            // The || short-circuits in C#, so hoken[rec_Kensa] is read only when HOKEN_EXIST
            // reports that record. This branch needs kasan_handan set, no 57/57 match, and either
            // no 1/1 match or a match whose MASTER_TEN is not 1.
            HOKEN_IF(HokenDefined.kasan_handan == true && (!HOKEN_EXIST(rec_Kensa) || hoken[rec_Kensa].MASTER_TEN() != 1) && HOKEN_NOT_EXIST(rec_Kensa5907));
            CHECKANDMAKE_HOKEN_CHIGAI_MUSHI(HokenDefined.R_CAL_1M, HokenDefined.KENTAIHANDAN, 7013, HokenDefined.HC07.GetKUName((short)HokenDefined.KENTAIHANDAN, 7013), GETTEN_CODE(HokenDefined.KENTAIHANDAN, 7013, 1, HokenDefined.TEN_KEN_HAN_MYAKUHAZU()));
            // Reached only when the first condition fails and the 57/57 search found a record; the
            // nested block closes with its own HOKEN_END_IF before the outer one.
            HOKEN_ELSE_IF(HOKEN_EXIST(rec_Kensa5907));

            rec_CodeKensa = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.KENTAIHANDAN, 7013, -1, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            HOKEN_IF(HOKEN_EXIST(rec_CodeKensa));
            // Marks the found 7013 record, not rec, with HO_MUKOU under this logic.
            SBL_JYOUTAI_KETUSTEI(rec_CodeKensa, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
            
            HOKEN_END_IF();
        }
    }
}
