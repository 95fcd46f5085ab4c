/*
 * Declares one logic entry and, for the current record, searches for a linked item. If the search
 * finds one, it runs a calculation check and sets a classification code; if not, it marks the
 * record with the HO_MUKOU state. Dates, initialisation and the CalcHP entry point all defer to
 * SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic {
    [ClassInterface(ClassInterfaceType.None), Guid("F502D2B8-7E63-4cd1-BCF8-3BFA62F55599"), AutomationProxy(false)]
    public class SBL5610HP : SBLBaseHP, ISBLogicHP {

        /// <summary>
        /// This is the only logic entry; GetLogicsHP passes it through ParseMyLogic, so editing
        /// this string changes the codes reported.
        /// </summary>
        private string[] MyLogic = new string[] { "0-5610" };
        /// <summary>
        /// ReadPast returns this zero-length array rather than null.
        /// </summary>
        private string[] MyReadPast = new string[0];
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        public override uint[] GetLogicsHP() {
            return this.ParseMyLogic(MyLogic);
        }

        override public string[] ReadPast() {
            return MyReadPast;
        }

        override public void Init(object[] oVT) {
            base.Init(oVT);
        }

        override public System.Int64 STARTDATE() {
            return base.STARTDATE();
        }

        override public System.Int64 ENDDATE() {
            return base.ENDDATE();
        }

        override public Int16 SBPhase() {
            return MySBPhase;
        }

        override public void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf) {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        #region Calc Members

        override protected void CalcHP_Core() {
#line 34 "5610.sbl"
 Int32  w保険１零号保険紐付け=0;
#line 36 "5610.sbl"
 // The search is relative to rec, and its result chooses the branch below.
 w保険１零号保険紐付け=SBL_SEARCH_1_BY_LC(rec,14614,6,0,0,0,0,0,0,0,0,0);
#line 37 "5610.sbl"
 // HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF must stay paired and in this order to bracket both
 // branches.
 HOKEN_IF(HOKEN_EXIST(w保険１零号保険紐付け));
#line 39 "5610.sbl"
 SBL_SANTEI_CK(rec,4,0,0,0,0,1,logic,hoken[rec].MASTER_TEN());
#line 40 "5610.sbl"
 SET_HOKEN_KU_DENCD(rec,381600);
#line 42 "5610.sbl"
 HOKEN_ELSE();
#line 43 "5610.sbl"
 // Without a match, this logic's state for rec is set to HO_MUKOU.
 SBL_JYOUTAI_KETUSTEI(rec,logic,HokenDefined.HO_MUKOU);
#line 44 "5610.sbl"
 HOKEN_END_IF();
#line 45 "5610.sbl"
}
        #endregion

    }

}
