/*
 * Handles logic codes 3026 and 3027 in the default phase and declares one past-read entry relating
 * 3027 to 3026. Its CalcHP_Core calls SBL_MUKOU_KO_LC on the current record, passing oya_logic and
 * the code after it.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    [Guid("43701417-2377-4d9a-88D5-44F06DBC64DC")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL3026HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// GetLogicsHP parses both entries, so this class answers for both codes.
        /// </summary>
        private string[] MyLogic    = {
                                          "0-3026",
                                          "0-3027"
                                      };      //Logic配列
        /// <summary>
        /// One entry, returned unchanged by ReadPast.
        /// </summary>
        private string[] MyReadPast = {
                                          "3027,日,0,1,3026,0,0,0,1"
                                      };      //ReadPast配列
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override uint[] GetLogicsHP()
        {
            return (this.ParseMyLogic(this.MyLogic));
        }

        public override string[] ReadPast()
        {
            return (this.MyReadPast);
        }

        //constructer
        public SBL3026HP() : base()
        {
            //何かするなら作成（削除不可）
        }

        public override void Init(object[] oVT)
        {
            //INITでしかやらないようにする命令を記述する

            //共通部品の変数は親クラスで初期化させる（削除不可）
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
        }

        protected override void CalcHP_Core()
        {
            // Passes oya_logic and oya_logic + 1 with flag 0x04. If oya_logic is 3026, the pair is
            // 3026 and 3027, matching MyLogic.
            this.SBL_MUKOU_KO_LC(this.rec, this.oya_logic, this.oya_logic + 1, 0x04, 0, 0, 0, 0, 0);
        }
    }
}
