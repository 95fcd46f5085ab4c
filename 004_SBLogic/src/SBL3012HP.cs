/*
 * Handles logics 3012, 3013 and 3014 and asks for two past-record entries, both starting with
 * 3014. CalcHP_Core acts only from H14_START_DATE to KEISAN_END_DATE. For 3012 and 3014 it calls
 * SBL_MUKOU_KO_LC over 3012 to 3014 with R_GAIRAI_REC. A HOKEN_ELSE group calls
 * JYOUKEN_MUKOU_KO_LC_SHOHOU, linking 3012 over R_CAL_1M and 3013 over R_1DAY with 3014.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
namespace SBLogic
{
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("0e36f9b8-cb26-46ff-a4a9-e318317ea2a0")]
    public class SBL3012HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-3012", "0-3013", "0-3014" };
        private string[] MyReadPast = { "3014,月,0,1,3012,0,0,0,1", "3014,日,0,1,3013,0,0,0,1" };
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL3012HP() { ;}

        override public uint[] GetLogicsHP() { return ParseMyLogic(MyLogic); }
        override public String[] ReadPast() { return MyReadPast; }
        override public void Init(object[] oVT) { base.Init(oVT); }
        override public long STARTDATE() { return base.STARTDATE(); }
        override public long ENDDATE() { return base.ENDDATE(); }
        override public Int16 SBPhase() { return MySBPhase; }
        override public void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {	//特定健診　服薬管理料

            // The braces after each HOKEN_IF call are plain C# blocks that always run. Grouping
            // comes only from the order of the HOKEN_* calls.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H14_START_DATE, HokenDefined.KEISAN_END_DATE)); {
                HOKEN_IF(logic == 3012 || logic == 3014); {

                    SBL_MUKOU_KO_LC(rec, 3012, 3014, 2, 0, 80, 0, 96, HokenDefined.R_GAIRAI_REC);
                }
                HOKEN_END_IF(); HOKEN_ELSE(); {
                    //算出条件
                    JYOUKEN_MUKOU_KO_LC_SHOHOU(HokenDefined.R_CAL_1M, 3012, HokenDefined.R_1DAY, 3013, 3014);
                }
                HOKEN_END_IF();
            }
        }
    };
}
