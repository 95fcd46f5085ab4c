/*
 * Books the logic-1086 item on the current record and adds an age-based surcharge to it. The
 * record is first booked at its own master points. The calculation date and the patient's age then
 * choose among newborn, infant and toddler additions, and any 5365 and 5432 records found from the
 * current record are booked last. The COM-facing overrides only pass calls through to SBLBaseHP or
 * return the fields below. The HOKEN_IF, HOKEN_ELSE_IF, HOKEN_ELSE and HOKEN_END_IF calls mark
 * branches for the base class; they are paired and nested as the indentation shows, while the C#
 * statements between them are ordinary calls made one after another.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
	


namespace SBLogic
{
    //先頭の[AutomationProxy(false)]を入れて本標準ロジックとP/T/Eで切り替える 2012.03.13
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("73683bb9-7214-4436-8de8-e0010b53d320")]
    public class SBL1086HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP {

        /// <summary>
        /// The single logic code that GetLogicsHP turns into numbers through ParseMyLogic.
        /// </summary>
        private string[] MyLogic = { "0-1086" };	//対象ロジック
        /// <summary>
        /// Left empty, so ReadPast returns a zero-length array rather than null.
        /// </summary>
        private string[] MyReadPast = { };			// パフォーマンス向上の為の過去レコード参照要求SBLogic.aspにて使用
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT; //順番でフェーズを分割し処理する場合の順

        public SBL1086HP()
        {
        }

        // 対象ロジック納品依頼
        public override UInt32[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        // 過去レコード参照要求
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        // レセコン初期化
        public override void Init(Object[] oVT)
        {
            base.Init(oVT);
        }

        // 本体メール作成区切り開始
        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }

        // 本体メール作成区切り終了
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        // 順番でフェーズを分割し処理する場合の順
        public override short SBPhase()
        {
            return MySBPhase;
        }

        // 保険チェック
        // カウント判定処理
        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            // All four arguments go unchanged to the base implementation; the record-specific work
            // of this class sits in CalcHP_Core.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core() {
            int nNum = 0;
            String mylocstr = "";
            int mylocnum = 0;

            // The current record is booked first, at its own master points with count 1, before
            // any addition is looked at.
            SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);

            // The two SET_NUM calls give nNum the age limit used by the toddler branch below: 3
            // for calculation dates from H9_START_DATE to KEISAN_END_DATE, and 2 otherwise. A
            // two-year-old (2 < 3) therefore gets the toddler addition only in the first case.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H9_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE)); // H9/4/1～
                SET_NUM(ref nNum, 3);
            HOKEN_ELSE();
                SET_NUM(ref nNum, 2);
            HOKEN_END_IF();         // 年度切り替え

            // 乳幼児加算
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, SBLBase.HokenDefined.H1804_START_DATE));		// 算定日 H30/4/1 より前
                HOKEN_IF(hoken[rec].IsSHINSEIJI());// 生後１月以内	 
                    SET_NUM(ref mylocstr, "新生児加算");
                    // KASAN_AND_SETLOC_STR adds the item labelled by mylocstr, with points from
                    // GETTEN_CODE, and writes the location of the added item into mylocnum.
                    KASAN_AND_SETLOC_STR(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_KEN_KATESHIN, GETTEN_CODE(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_KEN_KATESHIN, 0, SBLBase.HokenDefined.TEN_KEN_KATESHIN()), ref mylocnum, mylocstr);
                    // When HO_FLAG() is set, rec moves to REC(). Every later check in this method,
                    // including the 5365 and 5432 searches, then reads the moved record.
                    if (HO_FLAG()) {
                        rec = REC();
                    }
                // 乳児
                HOKEN_ELSE_IF(hoken[rec].NENREI() < 1);// １歳 
                    SET_NUM(ref mylocstr, "乳児加算");
                    KASAN_AND_SETLOC_STR(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_KEN_KATEYOU, GETTEN_CODE(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_KEN_KATEYOU, 1, SBLBase.HokenDefined.TEN_KEN_KATEYOU()), ref mylocnum, mylocstr);
                    if (HO_FLAG()) {
                        rec = REC();
                    }
                // 乳幼児
                HOKEN_ELSE_IF(hoken[rec].NENREI() < nNum);
                    SET_NUM(ref mylocstr, "幼児加算");
                    KASAN_AND_SETLOC_STR(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_KEN_KATEYOU2, GETTEN_CODE(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_KEN_KATEYOU2, 2, 450), ref mylocnum, mylocstr);
                    if (HO_FLAG()) {
                        rec = REC();
                    }
                HOKEN_END_IF();         // 生後1月以内か
            HOKEN_ELSE(); //2016 2年			
                HOKEN_IF(hoken[rec].IsSHINSEIJI());		// 2016 生後１月以内
                    SET_NUM(ref mylocstr, "新生児加算");
                    // From H1804_START_DATE on, the newborn addition is three times the record's
                    // master points: 100 points give 300.
                    KASAN_AND_SETLOC_STR(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_KEN_KATESHIN, MASTER_TEN(rec) * 3, ref mylocnum, mylocstr);
                    if (HO_FLAG()) {
                        rec = REC();
                    }
                    // 120加算は注にあるので 1104でみる
                    HOKEN_IF(hoken[rec].id_3_5 == 2200);
                        SETDENCD_LOC(mylocnum, 1);
                    HOKEN_ELSE_IF(hoken[rec].id_3_5 == 26600);
                        SETDENCD_LOC(mylocnum, 2);     // 電コメ対応
                    HOKEN_END_IF();
                // Any age from 0 to 2 that was not taken as newborn lands here. The limit is a
                // fixed 3, so nNum plays no part.
                HOKEN_ELSE_IF(hoken[rec].NENREI() < 3);// ２歳  乳幼児全てで加算 2016新要件　２歳
                    SET_NUM(ref mylocstr, "幼児加算");
                    // The toddler addition equals the master points taken once.
                    KASAN_AND_SETLOC_STR(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_KEN_KATEYOU2, MASTER_TEN(rec) * 1, ref mylocnum, mylocstr);
                    if (HO_FLAG()) {
                        rec = REC();
                    }
                    // 120加算は注にあるので 1104でみる
                    HOKEN_IF(hoken[rec].id_3_5 == 2200);
                        SETDENCD_LOC(mylocnum, 1);
                    HOKEN_ELSE_IF(hoken[rec].id_3_5 == 26600);
                        SETDENCD_LOC(mylocnum, 2);     // 電コメ対応
                    HOKEN_END_IF();
                HOKEN_END_IF();
            HOKEN_END_IF();
            // 年度切り替え
            mylocnum = SBL_SEARCH_1_BY_LC(rec, 5365, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(mylocnum));
                // The found record is booked against rec under logic 5365 at that record's own
                // master points, with count 1.
                SBL_SANTEI(mylocnum, rec, 5365, hoken[mylocnum].MASTER_TEN(), 1);
            HOKEN_END_IF();
                // 口腔機能及び食物摂取機能向上体制強化加算(歯初診)
            mylocnum = SBL_SEARCH_1_BY_LC(rec, 5432, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(mylocnum));
                SBL_SANTEI(mylocnum, rec, 5432, hoken[mylocnum].MASTER_TEN(), 1);
            HOKEN_END_IF();
        }
    }
}
