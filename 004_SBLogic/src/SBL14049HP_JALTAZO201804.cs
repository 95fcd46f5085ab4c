/*
 * Scores logic 14049 only on the day an admission starts. CalcHP_Core tests IS_NYUIN_KAISHI for
 * the current record. If it holds, the master points are posted once; otherwise the record is
 * given the HO_MUKOU state. The public CalcHP entry and the Init, start-date, end-date and phase
 * members pass straight through to SBLBaseHP_JALTAZO201804, and ReadPast asks for no past data.
 */
using SailBoatLib;
using SBLBase;
using System.Windows.Forms;

namespace SBLogic
{
    /// <summary>
    /// Derives from the JALTAZO201804 base and, unlike the classes in this set that carry a Guid,
    /// declares no COM attributes.
    /// </summary>
    public class SBL14049HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
    {
        //マスタ
        // --MyLogic--------------------------------------
        private string[] MyLogic = { HP + "-" + "14049" }; //1-9フィールド　必須属性
        // --ReadPast-------------------------------------
        private string[] MyReadPast = { };                    //必須属性
        //SBPhase
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        //******************************************************************************************
        //SBL14049HP_JALTAZO201804
        public SBL14049HP_JALTAZO201804()
        {
        }

        //******************************************************************************************
        //GetLogicsHP
        public override uint[] GetLogicsHP()
        {
            // ParseMyLogic converts the single "HP-14049" entry into the uint logic codes returned
            // to the caller.
            return ParseMyLogic(MyLogic);
        }

        //******************************************************************************************
        //ReadPast
        public override string[] ReadPast()
        {
            //読み込み過去配列
            return MyReadPast;
        }

        //******************************************************************************************
        //Init
        public override void Init(object[] oVT)
        {
            // There is nothing logic-specific to prepare, so oVT reaches the base unchanged.
            base.Init(oVT);
        }
        //******************************************************************************************
        //開始日
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        //******************************************************************************************
        //終了日
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        //******************************************************************************************
        //SBPhase
        public override short SBPhase()
        {
            // Always the default phase, since MySBPhase is never reassigned.
            return MySBPhase;
        }

        //******************************************************************************************
        //CalcHP
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        //******************************************************************************************
        //CalcHP
        protected override void CalcHP_Core()
        {
            //入院開始日か判定
            if (IS_NYUIN_KAISHI(rec))
            {
                // On the start day the record is scored against itself, using MASTER_TEN(rec)
                // points and a count of 1.
                SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);    //算定
            }
            else
            {
                // On any other day the HO_MUKOU state is recorded for this logic on rec, so no
                // points are posted.
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            }

        }

    }// SBL14049HP() class
}
