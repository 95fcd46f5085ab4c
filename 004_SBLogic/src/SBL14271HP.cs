
/*
 * Defines one check rule on the shared base: it exposes one logic code and one past-read entry,
 * and its core step passes the current record's master points to the base check routine.
 */
namespace SBLogic
{
    class SBL14271HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        #region ＩＦ

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        #endregion

        /// <summary>
        /// Parsed by ParseMyLogic on every GetLogicsHP call.
        /// </summary>
        private string[] MyLogic = new string[]
		{
		    "0-14271"
		};
        /// <summary>
        /// ReadPast returns this array as is, each entry one comma-separated string.
        /// </summary>
        private string[] MyReadPast = new string[]
		{
		    "14271,週,12,1,14271,0,0,0,1"
		};
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// Init, STARTDATE, ENDDATE and CalcHP only defer to the base class.
        /// </summary>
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

        #region ＳＢ仕様段階

        public override short SBPhase()
        {
            return MySBPhase;
        }

        #endregion

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // rec, logic and hoken are inherited from the base class.
            SBL_SANTEI_CK(rec, 2, 0, 0, 2, 96, 1, logic, hoken[rec].MASTER_TEN());
        }
    }
}
