/*
 * Registers two consecutive logic codes and runs the same SBL_MUKOU_KO_LC call as SBL2102HP,
 * passing the current record, oya_logic and oya_logic + 1 with identical literals. Unlike
 * SBL2340HP it applies no IS_NYUIN or date test, so every evaluated record reaches the call. Other
 * members return fixed fields or forward to SBLBaseHP.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;


namespace SBLogic
{
    /** 集団検診の算定回数チェック */


    [Guid("969fa232-3dd4-42d9-9630-317c51fe18df"),
    ClassInterface(ClassInterfaceType.None),
    AutomationProxy(false)]
    public class SBL2414HP : SBLBaseHP, ISBLogicHP
    {

        #region  "ビジネスロジック区分番号・カウンタ前読みデータ文字列設定"
        /// <summary>
        /// If oya_logic holds 2414, then oya_logic + 1 is 2415, the second entry here.
        /// </summary>
        string[] MyLogic = {"0-2414","0-2415"};
        string[] MyReadPast = new string[0];
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        #endregion

        public SBL2414HP()
        {
            
        }

        #region "Properties"

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        #endregion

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

        //共通
        public override short SBPhase()
        {
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            // Adds nothing to the base; this class's own work is only in CalcHP_Core.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 5, 0, 0, 0, 0, 0);
        }

    }
}
