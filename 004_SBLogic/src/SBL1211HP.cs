using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("5d0bdd5b-d2ee-4f5f-8d74-cc2b7181c95c")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1211HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        string[] MyLogic = { "0-1211" };

        //このロジックが依頼している過去データ
        string[] MyReadPast = { };

        short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        // constructor
        public SBL1211HP() { }

        /// <summary>
        /// ロジック番号のｱｰﾗｲで戻してください
        /// </summary>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// CAL_1M処理部 1回のみ実行
        /// </summary>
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
        }

        protected override void CalcHP_Core()
        {
            int ZOUSAN = 0;
            // The fee is the base plus half the base for each operation after the first, up to
            // four more. For example, base 100 with 3 operations gives 100 + 50*2 = 200. A count
            // below 1 adds no increase.
            PLUS_ALGO(ref ZOUSAN, hoken[rec].MASTER_TEN(), (int)(hoken[rec].MASTER_TEN() / 2 * Math.Max(Math.Min(SHUJYUTU_SUIKAN(rec) - 1d, 4d), 0d)));
            // The total never exceeds three times the base. Four extra halves reach exactly that
            // amount, so any larger count is held at 3x.
            HOKEN_IF(ZOUSAN > (int)(hoken[rec].MASTER_TEN() * 3d));
            SET_NUM(ref ZOUSAN, (int)(hoken[rec].MASTER_TEN() * 3d));
            HOKEN_END_IF();

            SBL_SANTEI(rec, rec, logic, ZOUSAN, 1);
        }
    }
}
