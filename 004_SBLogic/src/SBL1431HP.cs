/*
 * Logic class registered with COM that hooks one check into the SBLBaseHP framework. The host
 * learns which logic entries it serves from GetLogicsHP and starts each calculation through
 * CalcHP, which hands the work to the base class. CalcHP_Core itself makes a single SBL_SANTEI_CK
 * call for record rec, with the current logic and that record's MASTER_TEN value. No past reads
 * are requested.
 */
using System;
using SBLBase;
using System.Runtime.InteropServices;
//------------------------------------------------------------ 



namespace SBLogic
{
    /// <summary>
    /// Add REF of SBLBase
    /// COM visible class
    /// </summary>
    [Guid("5df3e1b9-3715-4ec7-8259-1bac8d822084")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1431HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        //Required 必ず実装すること
        private String[] MyLogic = { "0-1431" };
        //Required 必ず実装すること。プロパティ化もできる。最大4要素。未実装では配列の要素ゼロを返すこと
        private String[] MyReadPast = { };
        //Option OverRidable.
        private Int16 MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;	// for Unit Test. SBPHASE_DEFAULT = 11

        //Optinal 
        public SBL1431HP()
        {
            
        }

        //Required
        public override uint[] GetLogicsHP()
        {
            // The returned array is whatever the base ParseMyLogic builds from the MyLogic
            // strings, so a new handled entry is added as another string there.
            return ParseMyLogic(MyLogic);
        }
        //Required 実装してない場合は配列の要素ゼロを返すこと
        public override string[] ReadPast()
        {
            // The field is returned directly, not copied, so a caller that writes into it changes
            // what later calls return.
            return MyReadPast;
        }
        //Option
        public override void Init(Object[] oVT)
        {
            // The same oVT array goes to the base Init, and nothing else is done here.
            base.Init(oVT);
            
        }

        //Option Property Over-Load
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        //Option Property Over-Load
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }
        //Option
        public override Int16 SBPhase()
        {
            return MySBPhase;
        }

        //Required
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            // All four arguments pass through unchanged and nothing else runs here, so checks for
            // this logic belong in CalcHP_Core.
            base.CalcHP(AlgoHandle,AlgoRec,Algologic,Algo_Hoken_if_buf); //この中でHokenPatternSelectConfirmed～CalcHP_Core～ResultEvaluation を呼び出す
            
        }

        //Required
        protected override void CalcHP_Core()
        {
			//国保:法定16番 5529
			SBL_SANTEI_CK(rec,5,0,0,0,0,1, logic, hoken[rec].MASTER_TEN());

        }
    }
}
