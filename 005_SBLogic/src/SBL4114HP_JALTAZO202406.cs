/*
 * Declares a logic class registered with parent code 4114 and child code 18684; Init, ENDDATE and
 * CalcHP only forward to the base class. In CalcHP_Core, when the logic is 4114 and the DPC data
 * mode is 2, the child 18684 is deferred and nothing else runs. Otherwise the core step searches
 * for code 16845 and runs two invalidation passes, one on each side of a
 * HOKEN_IF/HOKEN_ELSE/HOKEN_END_IF bracket. Each pass first invalidates with exception lists and
 * then, if the hoken location has moved, re-reads the record. It finishes with a
 * MUKOU_KO_LC_ID3_REI_REIS call.
 */
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// SBL4114HP
    /// </summary>
    [global::System.Runtime.InteropServices.AutomationProxy(false)]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SBL4114HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
    {
        /// <summary>
        /// 内部ロジック
        /// </summary>
        private string[] MyLogic = { "0-4114", "0-18684" }; //親ロジック、子ロジック

        /// <summary>
        /// 参照過去ロジック
        /// </summary>
        private string[] MyReadPast = {};   //参照する過去のロジックを設定する

        /// <summary>
        /// 内部ロジック実施フェーズ
        /// </summary>
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// logicの取得
        /// </summary>
        /// <returns></returns>
        public override uint[] GetLogicsHP()
        {
            // The first entry is the parent logic and the second is the child; both are returned
            // as uint codes.
            return base.ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 参照過去ロジックの取得
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// 終了日の取得
        /// </summary>
        /// <returns></returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// 内部ロジック実施フェーズの取得
        /// </summary>
        /// <returns></returns>
        public override short SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// ロジック実施
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// コアロジック
        /// </summary>
        protected override void CalcHP_Core()
        {
            // With logic 4114 and mode 2, the child 18684 is queued through DeferCall on the
            // current algo struct and the method returns early.
            if (logic == 4114 && ((IGBINF01)HokenDefined.GB01).GB_G_DPCDataMode == 2)
            {
                ((IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), (int)logic, 18684, 1);
                return;
            }

            // Points the hoken location at this record's hoken record, which is what the later
            // comparisons check against.
            SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));
            int found = SBL_SEARCH_1_BY_LC(rec, 16845, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

            // Both blocks below are plain C# and both run; HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF
            // bracket them, so these three calls must stay in this order around the blocks.
            HOKEN_IF(HOKEN_EXIST(found));

            // Each code and kind list ends with a 0 entry.
            uint[] exceptLogics = { 1941, 1942, 4114, 4101, 4108, 14909, 14904, 14908, 16319, 14087, 16387, 16388, 18973, 16845, 0 };
            uint[] exceptKinds = { (uint)HokenDefined.SHIDOU, 0 };
            SBL_MUKOU_KO_LC_ID1_REIGAI(rec, logic, 992, exceptLogics, exceptKinds, 2, 0, 80, 0, 96, HokenDefined.R_GAIRAI_REC);
            // If the previous call moved the hoken location, rec is re-read so the following call
            // works on the record now in use.
            if (HOKEN_LOC() != GET_HOKEN_REC(rec))
            {
                SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                rec = REC();
            }
            MUKOU_KO_LC_ID3_REI_REIS(HokenDefined.R_CAL_1M | HokenDefined.R_GAIRAI_REC, logic, 992,
                new uint[] { (uint)HokenDefined.SONOTAMAX, 0 },
                new uint[] { 1555, logic, 1941, 1942, 16845, 0 },
                new uint[] { 5895, 0 });

            HOKEN_ELSE();

            // Compared with the first branch, this list drops 1941, 1942, 4101, 4108 and 16845,
            // and the kinds add KENSA and CHUSHA.
            uint[] elseExceptLogics = { 4114, 14909, 14904, 14908, 16319, 14087, 16387, 16388, 18973, 0 };
            uint[] elseExceptKinds = { (uint)HokenDefined.SHIDOU, (uint)HokenDefined.KENSA, (uint)HokenDefined.CHUSHA, 0 };
            SBL_MUKOU_KO_LC_ID1_REIGAI(rec, logic, 992, elseExceptLogics, elseExceptKinds, 2, 0, 80, 0, 96, HokenDefined.R_GAIRAI_REC);
            if (HOKEN_LOC() != GET_HOKEN_REC(rec))
            {
                SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                rec = REC();
            }
            // Here the exception list holds only 1555 and the current logic.
            MUKOU_KO_LC_ID3_REI_REIS(HokenDefined.R_CAL_1M | HokenDefined.R_GAIRAI_REC, logic, 992,
                new uint[] { (uint)HokenDefined.SONOTAMAX, 0 },
                new uint[] { 1555, logic, 0 },
                new uint[] { 5895, 0 });

            HOKEN_END_IF();
        }
    }
}
