/*
 * Runs in two steps. First it sets the algorithm's insurance location from rec's generation and
 * calls SBL_MUKOU_KO_LC over oya_logic and oya_logic + 1 with R_NYUIN_REC. If HOKEN_LOC() then
 * differs from rec's generation, it re-searches rec. Second, only when logic equals oya_logic and
 * the calc date lies from H12_START_DATE to KEISAN_END_DATE, it calls MUKOU_KO_LC_ID1_REI_REIS
 * with 992, a KENSA array, a ten-code list and a 5895 list.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;


namespace SBLogic
{
    [Guid("116cdc57-57e8-44bc-8ee1-35f4ab2a1999"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL2436HP : SBLBaseHP, ISBLogicHP
	{
        private string[] MyLogic = { "0-2436" };

        private string[] MyReadPast = { };

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        // constructor
        public SBL2436HP()
        {
        }
        public override uint[] GetLogicsHP()
        {
            return base.ParseMyLogic(MyLogic);
        }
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
            // 世代情報を取得する
            // 世代を跨いだ場合は再検索を行う
            // --------------------------
            SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));
            // The upper bound is computed in uint as oya_logic + 1u. This call comes before the
            // location test, so that test sees any change the call makes.
            SBL_MUKOU_KO_LC(rec, oya_logic, (uint)(oya_logic + 1u), 4, 0, 0, //20070301
                                  0, 0, HokenDefined.R_NYUIN_REC);
            // When HOKEN_LOC() no longer equals rec's generation, rec is re-derived through
            // SRCH_HOKEN_LOC and REC(); otherwise rec is kept.
            if (HOKEN_LOC() != GET_HOKEN_REC(rec))
            {
                SET_ALGO_REC(SRCH_HOKEN_LOC(rec));		// 世代を跨いだので、検索し直す
                rec = REC();
            }

            // ●レセプトの算定日(診療年月日)が平12年以降の場合
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H12_START_DATE, HokenDefined.KEISAN_END_DATE) && logic == oya_logic);
            // The first argument joins three flag bits with bitwise OR. The second list mixes
            // plain codes with LogicPair.GetLogic(1400, 17000) and, like the others, ends with 0.
            // For any logic other than oya_logic, nothing runs past the generation step.
            MUKOU_KO_LC_ID1_REI_REIS((HokenDefined.R_1DAY | HokenDefined.R_NYUIN_REC | HokenDefined.R_REIS_KUSURIZAIRYO_YUKOU), oya_logic, 992,	//H18.10 検査・投薬優先順位変更
            new uint[] { (uint)HokenDefined.KENSA, 0 },
            new uint[] { 1788, 4003, 4007, 1906, 1956, 14801, 5788, 5787, 18028, LogicPair.GetLogic(1400, 17000), 0 },
            new uint[] { 5895, 0 });
                                                                                                                                                //20180401Ver11.0JALTAZO
                                                                                                                                                //本処理の急性期では阻害「18028」を「18027」としまていているが、
                                                                                                                                                //慢性期（本処理）では急性期不可になった後も「18028」のまま。
                                                                                                                                                //これによる影響は無しとのこと。



            HOKEN_END_IF();
        }
    }
}
