/*
 * Handles logics 1417 and 1418 through a single calculation. CalcHP_Core makes one SBL_SANTEI_CK
 * call, using mode 5, a count of 1 and the master points of the current record. The logic
 * currently being run is passed along, so the result is booked under whichever of the two numbers
 * invoked the class. Every other member forwards to SBLBaseHP, and no past data is read.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
using System.Windows.Forms;
namespace SBLogic
{
    /// <summary>
    /// This is the COM identity of the class; callers use ISBLogicHP because no class interface is
    /// generated.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("f71ba25e-e182-4c69-a2a5-1a086e2d57dc"), AutomationProxy(false)]
    public class SBL1417HP : SBLBaseHP, ISBLogicHP
    {
        //マスタ
        private string[] MyLogic = { HP + "-" + 1417, HP + "-" + 1418 }; //1-9フィールド　必須属性

        /// <summary>
        /// No past records are requested.
        /// </summary>
        private string[] MyReadPast = { };    

        //SBPhase
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        //******************************************************************************************
        //SBL1417HP
        public SBL1417HP()
        {
        }

        //******************************************************************************************
        //GetLogicsHP
        public override uint[] GetLogicsHP()
        {
            // Both "HP-1417" and "HP-1418" are parsed here, so the engine can route either code to
            // this class.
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
            // The same call serves both logic codes. The logic field carries the code currently
            // being computed, so 1417 and 1418 are recorded separately even though they share the
            // rule and the master points.
            SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
         }    	
    }	// SBL1417HP class
}
