/*
 * Logic for the code L14256 that either runs SBL_SANTEI_CK on it or sets it to HO_MUKOU.
 * CalcHP_Core reads a prior logic result into ok and looks up records 1510 and 6090 from the
 * current record. On an outpatient record where both exist, it may warn about where the entry was
 * placed and then runs the check. Otherwise the else branch applies HO_MUKOU. All other members
 * delegate to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;

using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("7C1C5140-371F-45dc-BCE5-03DCFEB7B182")]
    public class SBL14256HP : SBLBaseHP, ISBLogicHP
    {
        // 算定対象診療行為記載
        private string[] MyLogic = new string[]{
		"0-" + L14256,
        };

        // 過去検索条件記載
        private string[] MyReadPast = new string[] {
        };

        // SB本体のリリース面（0 or 1）：ロジックの所属する面
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL14256HP()
            : base()
        {
        }

        /// <summary>
        /// 基本クラスのメソッドを使用する場合は省略可能です。
        /// </summary>
        /// <returns></returns>
        public override uint[] GetLogicsHP()
        {
            return base.ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 基本クラスのメソッドを使用する場合は省略可能です。
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 基本クラスのメソッドを使用する場合は省略可能です。
        /// </summary>
        /// <param name="oVT"></param>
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

        /// <summary>
        /// 基本クラスの共通ロジックのみで問題が無い場合は省略可能です。
        /// </summary>
        /// <param name="AlgoHandle"></param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            Int32 ok = 0;
            // ok stays 0 unless HO_FLAG() is true, in which case it takes the SBLF result for rec
            // and logic. Only its HO_HYOUKA bit is tested later.
            SET_NUM(ref ok, HO_FLAG() ? ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) : 0);
            Int32 ihRec = SBL_SEARCH_1_BY_LC(rec, 1510, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // Outer condition: the 1510 record and a 6090 record (searched with R_MUKOU_MUSHI_REC)
            // must both exist, and the current record must be outpatient. If any part fails,
            // control goes to the HOKEN_ELSE branch.
            HOKEN_IF(HOKEN_EXIST(ihRec) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6090, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) && hoken[rec].IS_GAIRAI());
            // Nested test for the warning: the parent ID3 must lie outside NAIYAKU through
            // GAIYAKU, and the HO_HYOUKA bit of ok must be clear. For example, if ok equals
            // HO_HYOUKA, the bitwise AND is nonzero and no warning is issued.
            HOKEN_IF((hoken[rec].GET_OYA_ID3() < HokenDefined.NAIYAKU || hoken[rec].GET_OYA_ID3() > HokenDefined.GAIYAKU) && (ok & HokenDefined.HO_HYOUKA) == 0);
            // This is plain C# between method calls, so the string is built on every run. The
            // numbered prefix is added only when SBL_NUM_MESSAGEBOX is set.
            string e =
        (HokenDefined.GS.SBL_NUM_MESSAGEBOX ? "SBLogic:14256:01 " : "") +
        "「処方料(抗悪性腫瘍剤処方管理加算)」は、「内服、屯服、外用薬投薬料」の下に入力してください。";

            OUT_WARNINGMSG(e);
            HOKEN_END_IF();

            // Placed after the inner HOKEN_END_IF, so it belongs to the outer block and does not
            // depend on the warning test.
            SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
