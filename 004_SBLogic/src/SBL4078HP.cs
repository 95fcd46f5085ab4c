/*
 * Defines six calculation classes in SBLogic, one per logic code group. Each derives from an
 * SBLBase base class and implements ISBLogicHP for COM with no generated class interface. Each
 * class reports its codes by parsing MyLogic in GetLogicsHP, and returns MyReadPast and MySBPhase.
 * Init, CalcHP and the date getters go to the base unchanged, and the class's own rule sits in
 * CalcHP_Core. That rule works on the inherited rec and logic (or oya_logic) fields: it searches
 * the record for other codes, then posts points with SBL_SANTEI, adds with KASAN, or marks the
 * entry HO_MUKOU. The HOKEN_IF family are plain method calls, so their open, else and end order
 * must be kept.
 */
using System;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// Carries no Guid attribute and does not override STARTDATE, unlike SBL4078HP below. Its
    /// remaining members match that class, so a change to the shared part of the 4078 rule has to
    /// be made in both CalcHP_Core bodies to keep them in step.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL4078HP_JALTAZO202204 : SBLBase.SBLBaseHP_JALTAZO202204, SBLBase.ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic turns each string entry into the uint codes that GetLogicsHP returns; this
        /// class registers the single entry given here.
        /// </summary>
        private string[] MyLogic = { "0-4078" };
        /// <summary>
        /// ReadPast returns this array itself, not a copy, so a caller that writes into it changes
        /// what later calls see.
        /// </summary>
        private string[] MyReadPast = { "4078,入,0,1,4078,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        public override string[] ReadPast()
        {
            return (MyReadPast);
        }

        //Mainからの初期処理
        public override void Init(object[] oVT)
        {
            //基本クラスの共通初期化処理を呼び出し
            base.Init(oVT);
            return;
        }

        //１．３２　終了日(ＹＹＹＹＭＭＤＤ)  LONG
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        //自己負担フェーズ
        public override short SBPhase()
        {
            return MySBPhase;
        }

        //-------------------------------------------
        //HP用計算処理
        //-------------------------------------------
        //引数：＊計算用ハンドル、書込み用ハンドル、出力レセ
        //          算定ロジック、保険者番号IFバッファ
        //-------------------------------------------
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            //基本クラスの共通計算処理を呼び出し
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        //-------------------------------------------
        //HPで使用する算定メインロジック
        //-------------------------------------------
        protected override void CalcHP_Core()
        {
            // Variant of SBL4078HP for the JALTAZO202204 base. It adds two special cases, 19156 and
            // 19157, ahead of the others.
            int x1Jyosya = 0;
            // Day limit chosen by the chain below; a count from COUNT_SUM_LC above this value
            // marks the entry HO_MUKOU.
            int lMinJyosya = 0;
            float fKingaku1 = 0;

            // Written as an if/else-if chain in which the earlier search takes precedence. A
            // record holding both 19156 and 5838 therefore gets 105, not 90. The indentation under
            // each HOKEN_* call only shows the intended nesting; these calls are ordinary
            // statements, not C# blocks.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, (uint)19156, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
                SET_NUM(ref lMinJyosya, 105);
            HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, (uint)19157, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
                SET_NUM(ref lMinJyosya, 110);
            HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, (uint)5838, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));//感染症対応特例
                SET_NUM(ref lMinJyosya, 90);
            HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, (uint)5839, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));//感染症対応特例
                SET_NUM(ref lMinJyosya, 60);
            // C# && short-circuits, so the 19048 search runs only when the computation date lies
            // in the H2604_START_DATE to KEISAN_END_DATE range. Outside that range the limit falls
            // through to 21.
            HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE)
                && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, (uint)19048, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
                SET_NUM(ref lMinJyosya, 35);
            HOKEN_ELSE();
                // Default limit, used when none of the searched codes is found.
                SET_NUM(ref lMinJyosya, 21);
            HOKEN_END_IF();

            // The code list holds this class's own logic beside the fixed codes and, like every
            // code array in this file, ends in 0; new codes belong before that 0. The count lands
            // in x1Jyosya.
            COUNT_SUM_LC(HokenDefined.R_NYUINBI, new uint[] { 1319, 1343, 1344, 4660, logic, 0 }, 1, out x1Jyosya, out fKingaku1);

            // The test is strictly greater. With the default limit 21, a count of 21 leaves the
            // entry alone and 22 marks it HO_MUKOU. With 19156 present the limit is 105, so 106 is
            // the first count that invalidates.
            HOKEN_IF(x1Jyosya > lMinJyosya);
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
            return;
        }
    }
}

namespace SBLogic
{
    //**************************************************
    //レセ電算処理システム２０１８年４月対応　 ADD STR
    //**************************************************
    //HP５４協議改正（ＧＤＹ）対応（ 4078,入 ）

    [ClassInterface(ClassInterfaceType.None), Guid("107ED4DA-C0C3-45d2-A101-5CC8F0C3918C"), AutomationProxy(false)]
    public class SBL4078HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        /// <summary>
        /// Same code string and past-read entry as the JALTAZO202204 variant, so both 4078 classes
        /// report the same code.
        /// </summary>
        private string[] MyLogic = { "0-4078" };
        private string[] MyReadPast = { "4078,入,0,1,4078,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        public override string[] ReadPast()
        {
            return (MyReadPast);
        }

        //Mainからの初期処理
        public override void Init(object[] oVT)
        {
            //基本クラスの共通初期化処理を呼び出し
            base.Init(oVT);
            return;
        }

        //１．３１　開始日(ＹＹＹＹＭＭＤＤ)  LONG
        public override long STARTDATE()
        {
            // Only this copy of the 4078 rule overrides STARTDATE, and it returns the base value
            // unchanged.
            return (base.STARTDATE());
        }

        //１．３２　終了日(ＹＹＹＹＭＭＤＤ)  LONG
        public override long ENDDATE()
        {
            return (base.ENDDATE());
        }

        //自己負担フェーズＰＨＡＳＥ
        public override short SBPhase()
        {
            return (MySBPhase);
        }


        //-------------------------------------------
        //HP用計算処理
        //-------------------------------------------
        //引数：＊計算用ハンドル、書込み用ハンドル、出力レセ
        //          算定ロジック、保険者番号IFバッファ
        //-------------------------------------------
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            //基本クラスの共通計算処理を呼び出し
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        //-------------------------------------------
        //HPで使用する算定メインロジック
        //-------------------------------------------
        protected override void CalcHP_Core()
        {
            int x1Jyosya = 0;
            int lMinJyosya = 0;
            float fKingaku1 = 0;
            
            // The same precedence as the JALTAZO202204 variant, but without the 19156 and 19157 cases.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, (uint)5838, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));//感染症対応特例
                SET_NUM(ref lMinJyosya, 90);
            HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, (uint)5839, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));//感染症対応特例
                SET_NUM(ref lMinJyosya, 60);
            // As in the variant, && skips the 19048 search when the computation date is outside
            // the H2604_START_DATE range.
            HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE)
                && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, (uint)19048, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
                SET_NUM(ref lMinJyosya, 35);
            HOKEN_ELSE();
                SET_NUM(ref lMinJyosya, 21);
            HOKEN_END_IF();

            // 同月内の入院日数を取得
            COUNT_SUM_LC(
                HokenDefined.R_NYUINBI, new uint[] { 1319, 1343, 1344, 4660, logic, 0 }, 1, 
                out x1Jyosya, out fKingaku1);

            // Worked case: with 5839 found and no 5838, the limit is 60, so 61 or more counted
            // days lead to HO_MUKOU.
            HOKEN_IF(x1Jyosya > lMinJyosya);
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
            return;
        }
    }
}

//**************************************************
//レセ電算処理システム２０１８年４月対応　 ADD STR
//**************************************************
//HP５４協議改正（ＧＤＹ）対応（ 4057,強心 ）
//納品管理加算等（圧迫止血用パット）

namespace SBLogic
{
    /// <summary>
    /// Registers code 4057 only; because MyReadPast is empty, ReadPast hands back zero entries for
    /// this class.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("D0F92A1A-0ACA-4960-9B00-0B19B9F49DFA"), AutomationProxy(false)]
    public class SBL4057HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = { "0-4057" };
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        public override string[] ReadPast()
        {
            return (MyReadPast);
        }

        //Mainからの初期処理
        public override void Init(object[] oVT)
        {
            //基本クラスの共通初期化処理を呼び出し
            base.Init(oVT);
            return;
        }

        //１．３１　開始日(ＹＹＹＹＭＭＤＤ)  LONG
        public override long STARTDATE()
        {
            return (base.STARTDATE());
        }

        //１．３２　終了日(ＹＹＹＹＭＭＤＤ)  LONG
        public override long ENDDATE()
        {
            return (base.ENDDATE());
        }

        //自己負担フェーズＰＨＡＳＥ
        public override short SBPhase()
        {
            return (MySBPhase);
        }


        //-------------------------------------------
        //HP用計算処理
        //-------------------------------------------
        //引数：＊計算用ハンドル、書込み用ハンドル、出力レセ
        //          算定ロジック、保険者番号IFバッファ
        //-------------------------------------------
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            //基本クラスの共通計算処理を呼び出し
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        //-------------------------------------------
        //HPで使用する算定メインロジック
        //-------------------------------------------
        protected override void CalcHP_Core()
        {
            // When code 6071 is found with search mode 8, the entry goes to SBL_SANTEI_CK with the
            // point value from hoken[rec].MASTER_TEN(). In every other case it is marked HO_MUKOU.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, (uint)6071, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
                SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
            HOKEN_ELSE();
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
            return;
        }
    }
}


//**************************************************
//レセ電算処理システム２０１８年４月対応　 ADD STR
//**************************************************
//HP５４協議改正（ＧＤＹ）対応（ 2454,新生児 ）
namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None), Guid("043B9C36-79A3-4963-84F3-F95967A2D085"), AutomationProxy(false)]
    public class SBL2454HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        /// <summary>
        /// The two codes differ by one, matching the oya_logic and oya_logic + 1 pair passed to
        /// SBL_MUKOU_KO_LC in CalcHP_Core.
        /// </summary>
        private string[] MyLogic = { "0-2454", "0-2455" };
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        public override string[] ReadPast()
        {
            return (MyReadPast);
        }

        //Mainからの初期処理
        public override void Init(object[] oVT)
        {
            //基本クラスの共通初期化処理を呼び出し
            base.Init(oVT);
            return;
        }

        //１．３１　開始日(ＹＹＹＹＭＭＤＤ)  LONG
        public override long STARTDATE()
        {
            return (base.STARTDATE());
        }

        //１．３２　終了日(ＹＹＹＹＭＭＤＤ)  LONG
        public override long ENDDATE()
        {
            return (base.ENDDATE());
        }

        //自己負担フェーズＰＨＡＳＥ
        public override short SBPhase()
        {
            return (MySBPhase);
        }


        //-------------------------------------------
        //HP用計算処理
        //-------------------------------------------
        //引数：＊計算用ハンドル、書込み用ハンドル、出力レセ
        //          算定ロジック、保険者番号IFバッファ
        //-------------------------------------------
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            //基本クラスの共通計算処理を呼び出し
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        //-------------------------------------------
        //HPで使用する算定メインロジック
        //-------------------------------------------
        protected override void CalcHP_Core()
        {
            // Stores rec's record location before SBL_MUKOU_KO_LC runs, so the check after it can
            // see whether HOKEN_LOC() no longer matches that location.
            SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));

            SBL_MUKOU_KO_LC(rec, oya_logic, (uint)(oya_logic + 1), 5, 0, 0, 0, 0, 0);

            // On a mismatch, the algorithm record is reset from SRCH_HOKEN_LOC(rec) and rec is
            // reloaded through REC(), so the date-ranged step below works on the updated record.
            if (HOKEN_LOC() != GET_HOKEN_REC(rec))
            {
                SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                rec = REC();
            }

            //平成24年法改正対応
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H12_START_DATE, HokenDefined.KEISAN_END_DATE));
                // Runs only for computation dates from H12_START_DATE to KEISAN_END_DATE; earlier
                // dates skip the exception call entirely.
                int wRec, wKoLogic;
                // wRec and wKoLogic are taken after rec may have been reloaded above, so the call
                // gets the current record, with oya_logic as the code.
                wRec = rec;
                wKoLogic = (int)oya_logic;
                // Passes 992 with an exception code list, one entry of which is built by
                // LogicPair.GetLogic(1406,17000), plus a category list holding HokenDefined.KENSA.
                // Both lists end in 0, so new entries go before that 0.
                SBL_MUKOU_KO_LC_ID1_REIGAI(wRec, (uint)wKoLogic, 992, new uint[] { 1788, 4003, 4007, 1906,
                    1956, 5788, 5787, LogicPair.GetLogic(1406,17000), 0},
                    new uint[] { (uint)HokenDefined.KENSA, 0 }, 5, 0, 0, 0, 0, 0);
            HOKEN_END_IF();
            return;
        }
    }
}


//**************************************************
//レセ電算処理システム２０１８年４月対応　 ADD STR
//**************************************************
//HP５４協議改正（ＧＤＹ）対応（ 2368,検査 ）
namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None), Guid("9B149AEB-A084-4C25-93CA-264BF95B3D37"), AutomationProxy(false)]
    public class SBL2368HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        /// <summary>
        /// Codes 2368 and 2369 differ by one, matching the oya_logic and oya_logic + 1 pair used in
        /// CalcHP_Core.
        /// </summary>
        private string[] MyLogic = { "0-2368", "0-2369" };
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        public override string[] ReadPast()
        {
            return (MyReadPast);
        }

        //Mainからの初期処理
        public override void Init(object[] oVT)
        {
            //基本クラスの共通初期化処理を呼び出し
            base.Init(oVT);
            return;
        }

        //１．３１　開始日(ＹＹＹＹＭＭＤＤ)  LONG
        public override long STARTDATE()
        {
            return (base.STARTDATE());
        }

        //１．３２　終了日(ＹＹＹＹＭＭＤＤ)  LONG
        public override long ENDDATE()
        {
            return (base.ENDDATE());
        }

        //自己負担フェーズＰＨＡＳＥ
        public override short SBPhase()
        {
            return (MySBPhase);
        }


        //-------------------------------------------
        //HP用計算処理
        //-------------------------------------------
        //引数：＊計算用ハンドル、書込み用ハンドル、出力レセ
        //          算定ロジック、保険者番号IFバッファ
        //-------------------------------------------
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            //基本クラスの共通計算処理を呼び出し
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        //-------------------------------------------
        //HPで使用する算定メインロジック
        //-------------------------------------------
        protected override void CalcHP_Core()
        {
            // The whole rule is this one call on oya_logic and oya_logic + 1 with mode 5; no date
            // range or search guards it.
            SBL_MUKOU_KO_LC(rec, oya_logic, (uint)(oya_logic + 1), 5, 0, 0, 0, 0, 0);
            return;
        }
    }
}


//**************************************************
//レセ電算処理システム２０１８年４月対応　 ADD STR
//**************************************************
//HP５４協議改正（ＧＤＹ）対応（ 1450,マック ）
//撮影料
namespace SBLogic
{
    /// <summary>
    /// Computes the 1450 amount from two per-exposure sums plus a GETTEN mode 3 term. Certain codes
    /// can zero or halve those parts. The class then adds age-based surcharges on the first sum.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("073399E8-EE7E-40F7-AB3C-DE1CF16D908E"), AutomationProxy(false)]
    public class SBL1450HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = { "0-1450" };
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        public override string[] ReadPast()
        {
            return (MyReadPast);
        }

        //Mainからの初期処理
        public override void Init(object[] oVT)
        {
            //基本クラスの共通初期化処理を呼び出し
            base.Init(oVT);
            return;
        }

        //１．３１　開始日(ＹＹＹＹＭＭＤＤ)  LONG
        public override long STARTDATE()
        {
            return (base.STARTDATE());
        }

        //１．３２　終了日(ＹＹＹＹＭＭＤＤ)  LONG
        public override long ENDDATE()
        {
            return (base.ENDDATE());
        }

        //自己負担フェーズＰＨＡＳＥ
        public override short SBPhase()
        {
            return (MySBPhase);
        }

        //-------------------------------------------
        //HP用計算処理
        //-------------------------------------------
        //引数：＊計算用ハンドル、書込み用ハンドル、出力レセ
        //          算定ロジック、保険者番号IFバッファ
        //-------------------------------------------
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            //基本クラスの共通計算処理を呼び出し
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        //-------------------------------------------
        //HPで使用する算定メインロジック
        //-------------------------------------------
        protected override void CalcHP_Core()
        {
            int lA = 0;
            int Ix = 0;
            int lKoseishinFlag = 0;
            int x1Jyosya = 0;
            int x2Jyosya = 0;
            int x3Jyosya = -1;
            int lTen = 0;
            int satueiKaisu = 0;
            double dKingaku0 = 0;
            double dKingaku1 = 0;
            int lTenTostisindan = 0;
            double dRituSinsei = 0;
            double dRituNyuyou = 0;
            double dRituYouji = 0;

            //撮影回数を取得
            satueiKaisu = COUNT_SATUEI_KAISU(rec);
            // dKingaku0 puts the TEN_ZOEIZAISATUEI point, chosen by IsDigitalSatsuei(rec), in the
            // second slot of SUM_SATUEI_TEN_DOUBLE. dKingaku1, on the next line, puts the
            // TEN_ZOEIZAISINDAN point in the first slot. Both sums run over satueiKaisu.
            dKingaku0 = SUM_SATUEI_TEN_DOUBLE(0, GETTEN(rec, 1450, 92, 1000, 2, HokenDefined.TEN_ZOEIZAISATUEI(IsDigitalSatsuei(rec))), satueiKaisu);
            dKingaku1 = SUM_SATUEI_TEN_DOUBLE(GETTEN(rec, 1450, 92, 1000, 1, HokenDefined.TEN_ZOEIZAISINDAN()), 0, satueiKaisu);
            // Starts from TEN_TOSISINDAN and later enters the total through GETTEN mode 3; three
            // of the checks below can set it to 0.
            lTenTostisindan = HokenDefined.TEN_TOSISINDAN();

            // With 5897 found and HO_FLAG() set, half of one GETTEN TEN_ZOEIZAISINDAN value is
            // taken off the summed dKingaku1. For a unit value of 100, dKingaku1 drops by 50
            // whatever the exposure count. HO_FLAG() here is a real C# test.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, (uint)5897, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                if (HO_FLAG())
                {
                    dKingaku1 -= GETTEN(rec, 1450, 92, 1000, 1, HokenDefined.TEN_ZOEIZAISINDAN()) / 2f;
                }
            HOKEN_END_IF();

            // Five searches feed the test below; the search mode, 5 or 6, differs per code and is
            // kept as given.
            lTen = SBL_SEARCH_1_BY_LC(rec, (uint)14312, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            lKoseishinFlag = SBL_SEARCH_1_BY_LC(rec, (uint)4042, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            x1Jyosya = SBL_SEARCH_1_BY_LC(rec, (uint)5894, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            x2Jyosya = SBL_SEARCH_1_BY_LC(rec, (uint)4041, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            x3Jyosya = SBL_SEARCH_1_BY_LC(rec, (uint)5893, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // C# && binds tighter than ||, so the first group reads lTen OR (lKoseishinFlag AND
            // x1Jyosya). The second group holds unless both x2Jyosya and x3Jyosya exist. For
            // example, with only 14312 found both groups hold, so dKingaku1 and lTenTostisindan go
            // to 0.
            HOKEN_IF((HOKEN_EXIST(lTen) || HOKEN_EXIST(lKoseishinFlag) && HOKEN_EXIST(x1Jyosya))
                && (!HOKEN_EXIST(x2Jyosya) || !HOKEN_EXIST(x3Jyosya)));
                SET_NUM(ref dKingaku1, 0.0);
                SET_NUM(ref lTenTostisindan, 0);
            HOKEN_END_IF();

            // 14321 clears all three parts, leaving the SBL_SANTEI amount to come from GETTEN mode
            // 3 with a 0 argument.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, (uint)14321, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                SET_NUM(ref dKingaku0, 0.0);
                SET_NUM(ref dKingaku1, 0.0);
                SET_NUM(ref lTenTostisindan, 0);
            HOKEN_END_IF();

            // 14692, searched with mode 8, clears only lTenTostisindan and leaves both sums.
            int x = SBL_SEARCH_1_BY_LC(rec, (uint)14692, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(x));
                SET_NUM(ref lTenTostisindan, 0);
            HOKEN_END_IF();

            // With 5027 found, each sum is halved before R4SHA5NYU: for dKingaku0 = 200 and
            // dKingaku1 = 100 the arguments are 100 and 50. The GETTEN mode 3 term is not halved.
            // The total is cast to int and posted through SBL_SANTEI.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, (uint)5027, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                SBL_SANTEI(rec, rec, logic, (int)(R4SHA5NYU(dKingaku0 / 2d)
                                                    + R4SHA5NYU(dKingaku1 / 2d)
                                                    + GETTEN(rec, 1450, 92, 1000, 3, lTenTostisindan)), 1);
            HOKEN_ELSE();
                SBL_SANTEI(rec, rec, logic, (int)(R4SHA5NYU(dKingaku0) + R4SHA5NYU(dKingaku1) + GETTEN(rec, 1450, 92, 1000, 3, lTenTostisindan)), 1);
            HOKEN_END_IF();

            // Recomputed because 14321 may have set dKingaku0 to 0 above. The surcharge base
            // therefore does not follow that clearing, while 5027 still halves it just below.
            dKingaku0 = SUM_SATUEI_TEN_DOUBLE(0, GETTEN(rec, 1450, 92, 1000, 2, HokenDefined.TEN_ZOEIZAISATUEI(IsDigitalSatsuei(rec))), satueiKaisu);
            // The exposure count itself is the condition for the whole surcharge block.
            HOKEN_IF(satueiKaisu);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, (uint)5027, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    SET_NUM(ref dKingaku0, dKingaku0 / 2d);
                HOKEN_END_IF();

                // Rates by computation date. From H2804_START_DATE they are 1.8, 1.5 and 1.3. From
                // H8_START_DATE up to H2804_START_DATE they are 1.3 and 1.15, with dRituYouji left
                // at 0. Earlier dates get 1.1 and 1.05.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE));
                    SET_NUM(ref dRituSinsei, 1.8);
                    SET_NUM(ref dRituNyuyou, 1.5);
                    SET_NUM(ref dRituYouji, 1.3);
                HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.H2804_START_DATE));
                    SET_NUM(ref dRituSinsei, 1.3);
                    SET_NUM(ref dRituNyuyou, 1.15);
                HOKEN_ELSE();
                    SET_NUM(ref dRituSinsei, 1.1);
                    SET_NUM(ref dRituNyuyou, 1.05);
                HOKEN_END_IF();

                // This table uses H9_START_DATE as its middle boundary, not the H8 of the rate
                // table. From H2804 lA = 3 and Ix = 6; from H9 lA = 3; earlier lA = 2. Outside the
                // first range Ix stays 0, so the third age branch needs NENREI() below 0.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE));
                    SET_NUM(ref lA, 3);
                    SET_NUM(ref Ix, 6);
                HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H9_START_DATE, HokenDefined.H2804_START_DATE));
                    SET_NUM(ref lA, 3);
                HOKEN_ELSE();
                    SET_NUM(ref lA, 2);
                HOKEN_END_IF();

                //新生児
                HOKEN_IF(hoken[rec].IsSHINSEIJI());
                    // The IsSHINSEIJI() case is tested before the age cases, so such a record gets
                    // dRituSinsei even when its age is also under lA. From H2804 with dKingaku0 =
                    // 100, the added amount is R4SHA5NYU(180) minus R4SHA5NYU(100).
                    KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_SATUEI_SINSEI, R4SHA5NYU(dKingaku0 * dRituSinsei) - R4SHA5NYU(dKingaku0));
                    // When HO_FLAG() is set after KASAN, rec is reassigned from REC(), so any
                    // later use of rec sees that value.
                    if (HO_FLAG())
                    {
                        rec = REC();
                    }
                //乳幼児
                HOKEN_ELSE_IF(hoken[rec].NENREI() < lA);
                    // From H2804, age 2 passes 2 < 3, so this branch adds R4SHA5NYU(dKingaku0 *
                    // 1.5) minus R4SHA5NYU(dKingaku0).
                    KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_SATUEI_NYUYOU, R4SHA5NYU(dKingaku0 * dRituNyuyou) - R4SHA5NYU(dKingaku0));
                    if (HO_FLAG())
                    {
                        rec = REC();
                    }
                //幼児
                HOKEN_ELSE_IF(hoken[rec].NENREI() < Ix);
                    // From H2804, age 4 fails 4 < 3 but passes 4 < 6 and takes rate 1.3; age 6
                    // fails both tests and gets no surcharge.
                    KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_SATUEI_YOUJI, R4SHA5NYU(dKingaku0 * dRituYouji) - R4SHA5NYU(dKingaku0));
                    if (HO_FLAG())
                    {
                        rec = REC();
                    }
                HOKEN_END_IF();
            HOKEN_END_IF();
            return;
        }
    }
}
