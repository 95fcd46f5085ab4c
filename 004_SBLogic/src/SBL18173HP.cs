/*
 * Searches with SBL_SEARCH_1_BY_LC from the current record. When HOKEN_NOT_EXIST reports no match,
 * it sets the HO_MUKOU state for the active logic through SBL_JYOUTAI_KETUSTEI. There is no else
 * branch, so a found match leaves this logic untouched by this class. All other members return
 * fixed fields or forward to SBLBaseHP.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    /**
     * 診断書・処方せん料（無料処方・モルヒネ）
     */
    [Guid("4E7D37DA-9EE9-4b7c-AEF3-963053EA9B83"), 
    ClassInterface(ClassInterfaceType.None),
    AutomationProxy(false)]
    public class SBL18173HP : SBLBaseHP, ISBLogicHP
    {
        #region  "ビジネスロジック区分番号・カウンタ前読みデータ文字列設定"
        string[] MyLogic = { "0-18173" };
        /// <summary>
        /// This array is empty, so no past-read entries are requested.
        /// </summary>
        string[] MyReadPast = new string[0];
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        #endregion

        public SBL18173HP()
        {
            
        }

        #region "Properties"

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        #endregion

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

        //共通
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
            // The search arguments are literals plus rec and R_MUKOU_MUSHI_REC, none taken from
            // logic, so the search does not vary with the active code.
            HOKEN_IF(HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 6307, 6, 0,0,0,0, HokenDefined.R_MUKOU_MUSHI_REC, 0,0,0,0)));
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }

    }
}
