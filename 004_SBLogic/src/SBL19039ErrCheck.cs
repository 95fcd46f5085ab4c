/*
 * Runs in the SBPHASE_ERRCHECK phase and makes no scoring call. It emits one warning when a
 * CM_KASAN record with code TOTAL_CHIKEN_GENTEN exists while the GS settings UseSBFutanDelta and
 * SBL_CHIKEN_NOWARNING_DELTA are both 0. The message asks for UseSBFutanDelta=1 in the [madoguchi]
 * section of drs.ini, since the burden calculation may otherwise be wrong.
 */
using SailBoatLib;
using SBLBase;
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("695AED25-002B-4272-B587-44C385765D58")]
    [AutomationProxy(false)]
    public class SBL19039ErrCheck : SBLBaseHP
        , ISBLogicHP
    {

        /// <summary>
        /// ロジックコードリスト
        /// </summary>
        string[] MyLogic = { "0-19039" };

        string[] MyReadPast = { };

        /// <summary>
        /// 処理フェーズ
        /// </summary>
        private short MySBPhase = HokenDefined.SBPHASE_ERRCHECK;

        public SBL19039ErrCheck() { }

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

        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }

        public override Int64 ENDDATE()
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

        /// <summary>
        /// CalcHPサブメソッドの実装
        /// </summary>
        protected override void CalcHP_Core()
        {
            // The search is the first operand of the && chain, so it runs on every call. A nonzero
            // value in either GS setting suppresses the message even when the record is found.
            if (HOKEN_EXIST(SBL_SEARCH_1_BY_CODE(rec,
                     HokenDefined.CM_KASAN, HokenDefined.TOTAL_CHIKEN_GENTEN,
                     0, 6, 0, 0, 0, 0,
                     0, 0, 0, 0, 0))
                 && HokenDefined.GS.UseSBFutanDelta == 0
                 && HokenDefined.GS.SBL_CHIKEN_NOWARNING_DELTA == 0
                 )
            {
                OUT_ERRMSG("drs.iniの[madoguchi]セクションにUseSBFutanDelta=1を設定してください。負担金計算が正しく行われない可能性があります。");
            }
        }

    }

}
