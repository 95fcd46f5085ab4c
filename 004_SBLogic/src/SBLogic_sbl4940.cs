/*
 * Five COM-visible calculation classes share one pattern: each derives from SBLBaseHP, implements
 * ISBLogicHP, and has a fixed Guid with ClassInterfaceType.None, so COM clients reach them only
 * through the interface. Each class holds a one-entry logic table, an empty past-read list and the
 * default phase, and forwards Init, STARTDATE, ENDDATE and CalcHP unchanged to the base. The
 * classes differ only in CalcHP_Core. SBL4829HP, SBL4808HP and SBL4497HP make the same SBL_SANTEI
 * call, SBL4940HP calls SBL_SANTEI_CK with literal arguments, and SBL4819HP places its call inside
 * a HOKEN_IF block keyed on the calculation date.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// S4940HP
    /// </summary>
    [Guid("e49b74b7-1f5e-40c3-913d-bf8400fd293c")]
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL4940HP : SBLBaseHP, ISBLogicHP
    {
        #region ISBLogic メンバ
        #region プロパティ
        //読み込み可能テーブル
        private string[] MyLogic = new string[] { "0-4940" };
        /// <summary>
        /// ReadPast returns this same array instance on every call, so any entry added here is what
        /// callers receive.
        /// </summary>
        private string[] MyReadPast = new string[] { };
        /// <summary>
        /// This field is fixed at the default phase, and SBPhase returns it unchanged.
        /// </summary>
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        #endregion

        #region 計算メソッド
        public override uint[] GetLogicsHP()
        {
            // The single MyLogic entry is parsed again on every call, because the result is not
            // cached.
            return (ParseMyLogic(MyLogic));
        }

        public override string[] ReadPast()
        {
            return (MyReadPast);
        }

        public override void Init(object[] oVT)
        {
            // No class-specific setup is done here, so all state that CalcHP_Core reads (rec,
            // logic, hoken) comes from the base initialisation.
            base.Init(oVT);
        }


        public override long STARTDATE()
        {
            // The validity window is inherited unchanged from the base.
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
            // The four handles are passed through in their received order, and nothing else is
            // added.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        #endregion

        #region HP専用オーバーロード
        /// <summary>
        /// This override is the only code that makes SBL4940HP differ from the base.
        /// </summary>
        protected override void CalcHP_Core() 
        {
            // The current record index is passed, then the literals 4, 0, 0, 0, 0, 1, then logic
            // and the master points of hoken[rec]; changing any literal affects only this logic.
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, (hoken[rec]).MASTER_TEN());

        }
        #endregion
        #endregion
    }

    /// <summary>
    /// S4829HP
    /// </summary>
    [Guid("c52a10c4-a814-4c6d-8a98-7eda30d89da9")]
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL4829HP : SBLBaseHP, ISBLogicHP
    {
        #region ISBLogic メンバ

        #region プロパティ
        //読み込み可能テーブル
        private string[] MyLogic = new string[] { "0-4829" };
        /// <summary>
        /// Like the other classes, this one requests no past data through ReadPast.
        /// </summary>
        private string[] MyReadPast = new string[] { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        #endregion

        #region 計算メソッド
        public override uint[] GetLogicsHP()
        {
            return (ParseMyLogic(MyLogic));
        }

        public override string[] ReadPast()
        {
            return (MyReadPast);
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
            // This is a pure pass-through, and the rule-specific work lives in CalcHP_Core.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        #endregion

        #region HP専用オーバーロード
        protected override void CalcHP_Core()
        {

            // rec is passed for both record positions, so the call works entirely on the current
            // record, using that record's master points and the trailing literal 1.
            SBL_SANTEI(rec, rec, logic, (hoken[rec]).MASTER_TEN(),1);

        }
        #endregion
        #endregion
    }
    /// <summary>
    /// S4819
    /// </summary>
    [Guid("d7b90a0b-0573-4b51-99f4-63b5b10a1a24")]
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL4819HP : SBLBaseHP, ISBLogicHP
    {
        #region ISBLogic メンバ

        #region プロパティ
        //読み込み可能テーブル
        private string[] MyLogic = new string[] { "0-4819" };
        private string[] MyReadPast = new string[] { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        #endregion

        #region 計算メソッド
        public override uint[] GetLogicsHP()
        {
            return (ParseMyLogic(MyLogic));
        }

        public override string[] ReadPast()
        {
            return (MyReadPast);
        }

        public override void Init(object[] oVT)
        {
            // Init is forwarded so that the base prepares rec, hoken and logic before CalcHP_Core
            // reads them.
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

        #endregion

        #region HP専用オーバーロード
        protected override void CalcHP_Core()
        {

            // The range check compares GET_KEISAN_DATE() against 0 to H15_START_DATE, and its
            // result opens the HOKEN_IF block that closes at HOKEN_END_IF.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), (long)0, (long)HokenDefined.H15_START_DATE));
            // The R_1DAY constant, logic and 1 are passed here, and this call is the only work
            // inside the date block.
            YUKOU_HI_TEN_LC_WITH_BUI(HokenDefined.R_1DAY, logic, 1);
            // This closes the block opened above, so keep HOKEN_IF and HOKEN_END_IF together when
            // editing.
            HOKEN_END_IF();

        }

        #endregion
        #endregion
    }
    /// <summary>
    /// S4808
    /// </summary>
    [Guid("deaadb21-e9a5-41f3-9262-6b015d5f5f78")]
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL4808HP : SBLBaseHP, ISBLogicHP
    {

        #region ISBLogic メンバ
        #region プロパティ
        //読み込み可能テーブル
        private string[] MyLogic = new string[] { "0-4808" };
        private string[] MyReadPast = new string[] { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        #endregion

        #region 計算メソッド
        public override uint[] GetLogicsHP()
        {
            // The table entry "0-4808" is parsed on each call, in the same way as in the other
            // classes.
            return (ParseMyLogic(MyLogic));
        }

        public override string[] ReadPast()
        {
            return (MyReadPast);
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
            // The body only forwards; the trailing blank lines carry no logic.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);


        }

        #endregion

        #region HP専用オーバーロード

        protected override void CalcHP_Core()
        {
            // This body is identical to SBL4829HP and SBL4497HP, so a change made here alone makes
            // the classes diverge.
            SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);

        }
        #endregion
        #endregion
    }
    /// <summary>
    /// S4497
    /// </summary>
    [Guid("c695385b-190e-4259-85df-8a9358fdd030")]
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL4497HP : SBLBaseHP, ISBLogicHP
    {
         #region ISBLogic メンバ
        #region プロパティ
        //読み込み可能テーブル
        private string[] MyLogic = new string[] { "0-4497" };
        private string[] MyReadPast = new string[] { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        #endregion

        #region 計算メソッド
        public override uint[] GetLogicsHP()
        {
            // The single entry "0-4497" is the only logic this class reports.
            return (ParseMyLogic(MyLogic));
        }

        public override string[] ReadPast()
        {
            return (MyReadPast);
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
            // Parameters are forwarded unchanged, as in every class here.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);


        }

        #endregion

        #region HP専用オーバーロード
        protected override void CalcHP_Core()
        {

            // This passes the current record twice, along with logic, that record's master points
            // and the literal 1, the same as the SBL4808HP body.
            SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);

        }
        #endregion
        #endregion
    }
}
