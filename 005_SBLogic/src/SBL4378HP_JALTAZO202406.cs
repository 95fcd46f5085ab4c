/*
 * Handles logics 4378 to 4381. After SBL_SANTEI_CK records the record's master points, it chooses
 * the record's code from three inputs: the value of GET_YOUKAIGO_KUBUN, the logic number and the
 * calculation date. It then sets units from that code with SetTanisuuFromServiceCode.
 */
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;



namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4378HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
    {
		#region ReadSetting
		string[] MyLogic = {"0-4378","0-4379","0-4380","0-4381"};
		string[] MyReadPast = { };
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		#endregion

		#region constructor

        public SBL4378HP_JALTAZO202406()
        {


        }

        #endregion

        #region Methods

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


        public override long  ENDDATE()
        {
            return base.ENDDATE();
        }



        public override short SBPhase()
        {
            return MySBPhase;
        }

        #endregion

        #region  CalcHP
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
	    {
            base.CalcHP(AlgoHandle,AlgoRec,Algologic,Algo_Hoken_if_buf);
            return;	
        }


        protected override void CalcHP_Core()
	    {

            int rec_master_index;
            
            rec_master_index = GET_YOUKAIGO_KUBUN(rec);


            // Runs before the code choice, for all four logics, using the record's own MASTER_TEN.
            SBL_SANTEI_CK(rec,2,0,80,0,96,1,logic,hoken[rec].MASTER_TEN());

            // Only logic 4380 has statements in its branch; 4378 and 4379 match empty branches and
            // get no code call here. Within the H2404 range, 4380 keeps the record's own
            // HOKEN_KU_DENCD. Outside it, 4380 gets 634000 for YOUSHIEN_1 or YOUSHIEN_2 and 134000
            // otherwise.
            HOKEN_IF( rec_master_index == HokenDefined.YOUSHIEN_1 || rec_master_index == HokenDefined.YOUSHIEN_2 );
                HOKEN_IF(logic == 4378);
                HOKEN_ELSE_IF(logic == 4379);
                HOKEN_ELSE_IF(logic == 4380);
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
                                          HokenDefined.H2404_START_DATE,
                                          HokenDefined.KEISAN_END_DATE) == true);
                SET_HOKEN_KU_DENCD(rec,(int)hoken[rec].HOKEN_KU_DENCD());
                HOKEN_ELSE();
                SET_HOKEN_KU_DENCD(rec,634000);
                HOKEN_END_IF();
                HOKEN_END_IF();
            HOKEN_ELSE();
                HOKEN_IF(logic == 4378);
                HOKEN_ELSE_IF(logic == 4379);
                HOKEN_ELSE_IF(logic == 4380);
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
                                          HokenDefined.H2404_START_DATE,
                                          HokenDefined.KEISAN_END_DATE) == true);
                SET_HOKEN_KU_DENCD(rec,(int)hoken[rec].HOKEN_KU_DENCD());
                HOKEN_ELSE();
                SET_HOKEN_KU_DENCD(rec,134000);
                HOKEN_END_IF();
                // Logic 4381 gets 137000 only outside YOUSHIEN_1 and YOUSHIEN_2; within those it
                // matches no branch.
                HOKEN_ELSE_IF(logic == 4381);
                SET_HOKEN_KU_DENCD(rec,137000);
                HOKEN_END_IF();
            HOKEN_END_IF();
            // Runs for every logic and value after the code choice, with the record's master
            // points.
            SetTanisuuFromServiceCode(rec,MASTER_TEN(rec),false);
        }

        #endregion
    }
}
