/*
 * Registers logic 1052 and, once calculation runs, puts the current record into the HO_MUKOU state
 * only when the calculation date passes the range check with bounds 0 and H14_START_DATE and the
 * record is outpatient and passes CK_INAI with R_1MONTH and TAIIN_RAIIN_NO. GetLogicsHP, ReadPast
 * and SBPhase hand back the three fields, while Init, STARTDATE, ENDDATE and CalcHP pass straight
 * to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    /// <summary>
    /// 脳這AVM第四調プレ_2
    /// </summary>
    [Guid("cdc46ffe-4329-44d2-af6c-37188373beba")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1052HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = { "0-1052" };
        /// <summary>
        /// Both entries begin with this class's number 1052; only the fifth field (2201 or 4592)
        /// differs between them.
        /// </summary>
        private string[] MyReadPast = { "1052,月,1,0,2201,0,0,0,1", "1052,月,1,0,4592,0,0,0,1" };
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// コンストラクタ
        /// 何も書かないでください
        /// </summary>
        public SBL1052HP()
        {
        }

        /// <summary>
        /// 初期化用
        /// </summary>
        /// <returns></returns>
        public override uint[] GetLogicsHP()
        {
            // ParseMyLogic turns the text entries into the logic numbers.
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 過去データ読込用
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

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

        public override short SBPhase()
        {
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
            return;
        }

        protected override void CalcHP_Core()
        {
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, SBLBase.HokenDefined.H14_START_DATE));
            {
                // Both parts must hold, and this check only has effect inside the enclosing date
                // check.
                HOKEN_IF(hoken[rec].IS_GAIRAI() && CK_INAI(SBLBase.HokenDefined.R_1MONTH, SBLBase.HokenDefined.TAIIN_RAIIN_NO));
                {
                    //状態判定
                    SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
                }
                HOKEN_END_IF();
            }
            // Ends the outer date check.
            HOKEN_END_IF();
            return;
        }
    }
}
