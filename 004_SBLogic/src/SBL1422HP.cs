/*
 * Handles logic 1422 with a single call to SBL_MUKOU_KO_LC_SHOHOU_ID3. The call passes the record
 * number, register code 1422, sub-correction code 992, a target array holding 1422, and the three
 * category constants NAI, GAI and CHU. The class reads no past data and leaves its dates and
 * initialisation to SBLBaseHP.
 */
using SBLBase;
using SailBoatLib;
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("551fe521-0192-4e56-a017-5d5a625446da")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1422HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = new string[]{
            "0-1422"
        };
        string[] MyReadPast = new string[]
        {
        };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1422HP()
        {
        }

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        public override void Init(Object[] oVT)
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
            return (MySBPhase);
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        //●前段階予約があるため外部に公開しないように
        protected override void CalcHP_Core()
        {
            // The local copy shadows the inherited rec field for the rest of the method. The same
            // value is passed on.
            int rec = this.rec;
            int register = 1422;
            int for_subcorrect = 992;
            // Both arrays end in 0, following the same {code, 0} layout used for the logic arrays
            // given to other base helpers.
            uint[] g_buf_array = { 1422, 0 };
            // The NAI, GAI and CHU constants are cast to uint to fit the array's element type.
            uint[] optional_logic = { (uint)HokenDefined.NAI, (uint)HokenDefined.GAI, (uint)HokenDefined.CHU, 0 };
            SBL_MUKOU_KO_LC_SHOHOU_ID3(rec,  // レコード番号
    (uint)register,  // 宣言書再掲順付きロジック番号(入院月）１行目入院注射をマスタ再掲順名称で書くので名称に更正したいため
    (uint)for_subcorrect,  // 宣言書再掲順付きロジック番号(入院月）２行目注射加算
    g_buf_array,  // 再掲先ロジック番号
    optional_logic,  // 病名区分 それぞれのロジック用にあればセットする
    5, 0, 0, 0, 0, 0);  // オプショナル引数

        }

    }
}
