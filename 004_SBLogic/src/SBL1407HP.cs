/*
 * Scores logic 1407 in one of two ways, depending on whether logic 6091 is present. CalcHP_Core
 * searches from the current record for 6091 with mode 5, using the R_MUKOU_MUSHI_REC flag. If it
 * is found, the master points are posted with SBL_SANTEI; otherwise SBL_SANTEI_CK applies its
 * mode-5 check to the same points. Every other member forwards to SBLBaseHP, and no past data is
 * read.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
using System.Windows.Forms;
namespace SBLogic
{
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated for COM, so COM clients reach
    /// this object through ISBLogicHP. The Guid fixes its COM identity across builds.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("63385996-42ac-426d-99b2-67bcef98c07e"), AutomationProxy(false)]
    public class SBL1407HP : SBLBaseHP, ISBLogicHP
    {
        //マスタ
        private string[] MyLogic = { HP + "-" + 1407 }; //1-9フィールド　必須属性

        /// <summary>
        /// An empty array means no past records are requested for this logic.
        /// </summary>
        private string[] MyReadPast = { };    

        //SBPhase
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        //******************************************************************************************
        //SBL1407HP
        public SBL1407HP()
        {
        }

        //******************************************************************************************
        //GetLogicsHP
        public override uint[] GetLogicsHP()
        {
            // Returns the logic code parsed from "HP-1407".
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
           	// Always SBPHASE_DEFAULT.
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
            // HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF are ordinary method calls, so C# runs every
            // line of this block. Which branch takes effect is left to those calls, which is why
            // they must stay in this order and be closed by HOKEN_END_IF.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6091, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            // This is the path taken when 6091 exists: the master points of hoken[rec] are posted
            // with a count of 1.
            SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
            HOKEN_ELSE();
            // This is the path taken when 6091 is absent: the checked variant is used, with search
            // mode 5 and the same master points.
            SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
            // Closes the condition opened above. Without it, a later HOKEN_IF would nest inside
            // this one.
            HOKEN_END_IF();
       }        
    }   // SBL1407HP class
}
