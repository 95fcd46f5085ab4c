/*
 * Scores logic 14783 only on the day of discharge. CalcHP_Core tests IS_TAIIN_DAY for the current
 * record. If it holds, the record is scored against itself with MASTER_TEN(rec) points and a count
 * of 1; on every other day the record receives the HO_MUKOU state. Init, the start and end dates
 * and the CalcHP entry are left to SBLBaseHP, no past data is read, and the phase is the default.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
using System.Windows.Forms;
namespace SBLogic
{
    /// <summary>
    /// This COM identity is fixed by the Guid, and with ClassInterfaceType.None, COM callers use
    /// ISBLogicHP.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("6A02BB2D-1C15-42a5-9DFC-4C4AB4C462BB"), AutomationProxy(false)]
    public class SBL14783HP : SBLBaseHP, ISBLogicHP
    {
        //マスタ
        private string[] MyLogic = { HP + "-" + 14783 }; //1-9フィールド　必須属性

        /// <summary>
        /// No past records are requested for this logic.
        /// </summary>
        private string[] MyReadPast = { };    

        //SBPhase
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        //******************************************************************************************
        //SBL14783HP
        public SBL14783HP()
        {
        }

        //******************************************************************************************
        //GetLogicsHP
        public override uint[] GetLogicsHP()
        {
            // Returns the code parsed from "HP-14783".
            return ParseMyLogic(MyLogic);
        }

        //******************************************************************************************
        //ReadPast
        public override string [] ReadPast()
        {
            //読み込み過去配列
        	return MyReadPast;
        }

        //******************************************************************************************
        //Init
        public override void Init(object[] oVT)
        {
            //MyBase呼出
            base.Init(oVT);

        }
        //******************************************************************************************
        //開始日
        public override long STARTDATE()
        {
            //MyBase呼出
            return base.STARTDATE();
        }

        //******************************************************************************************
        //終了日
        public override long ENDDATE()
        {
            //MyBase呼出
            return base.ENDDATE();
        }

        //******************************************************************************************
        //SBPhase
        public override short SBPhase()
        {
			// Always the default phase.
			return MySBPhase;
        }
       
        //******************************************************************************************
        //CalcHP
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            //MyBase呼出
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        //******************************************************************************************
        //CalcHP
        protected override void CalcHP_Core()
        {
            //退院日のみ算定
            if (IS_TAIIN_DAY(rec))
            {
                // On discharge day one unit is posted, at the master points of rec.
                SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);
            }
            else
            {
                // On non-discharge days the result for this logic on rec is set to HO_MUKOU, so
                // the item yields no points.
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            }

        }
    }	// SBL14783HP class
}
