/*
 * Defines the insurance-check logic for point code 0-1825, which reads no past data and reports
 * the default SB phase. The lookup members return the class's fields or defer to SBLBaseHP, and
 * CalcHP hands its four arguments to the base implementation. CalcHP_Core holds the rule. It opens
 * an age test on the current record, adds a KASAN entry at a code built by GETTEN_CODE, and marks
 * a position with SETDENCD_LOC. The code and position depend on the calculation date and, in the
 * newer date range, on whether LC 16694 is found on the record.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    /// <summary>
    /// 電子式眼圧測定器による眼圧測定
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("03f03bf2-de97-42e5-877d-6883b427b3ca")]
    public class SBL1825HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        /// <summary>
        /// GetLogicsHP passes these strings to ParseMyLogic to build the list of logic numbers this
        /// class answers for.
        /// </summary>
        private string[] MyLogic = new string[]{
            "0-1825"
        };
        //このロジックが読む過去データを点数コードで指定
        private string[] MyReadPast = new string[0];

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;


        //例：public sbl01280 : SBL010101,ISBLogic
        //Compileオプションに"/register"も必要
        public SBL1825HP()
        {
        }

        //このロジックが扱う点数一覧を返す
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        // このロジックのEXEが読む過去データの点数コードを返す
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        // 『0-OOOO』から情報をとりだす。
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        //有効開始日(yyyymmdd)を返す
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        //有効終了日(yyyymmdd)を返す
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        // 対応するSBフェーズ番号を返す
        public override short SBPhase()
        {
            return MySBPhase;
        }

        // 保険判定実施
        public override void CalcHP(int AlgoHandle
                , int AlgoRec
                , int Algologic
                , int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        //SBLogic.DLL内部から叩かれる
        //CalcHPからアセンブルやオブジェクトを削除した物に相当する内容
        protected override void CalcHP_Core()
        {
            // KASAN_AND_SETLOC fills diden through ref, and SETDENCD_LOC then reads it, so in
            // every path the KASAN call must come first.
            int diden = 0;

            //平成28年４月より評価表B 001 注３に読み替え
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
                                        SBLBase.HokenDefined.H2804_START_DATE,
                                        SBLBase.HokenDefined.KEISAN_END_DATE))
            {
                //６歳以降は下１桁目、６歳未満はその隣桁
                HOKEN_IF(hoken[rec].NENREI() < 6);

                //＊－１６６９４（電子幼児用眼圧計による眼圧測定１２）あり
                int c_logic = SBL_SEARCH_1_BY_LC(rec, 16694, 8,
                                                0, 0, 0, 0, 0,
                                                0, 0, 0, 0);

                //医学管理加算＆初日のみ
                if (HOKEN_EXIST(c_logic))
                {
                    // When 16694 is found, the GETTEN_CODE arguments are 12 and 50 and the
                    // position below is 12. Otherwise they are 5 and 55 with position 5.
                    KASAN_AND_SETLOC(SBLBase.HokenDefined.CM_KASAN,
                                        SBLBase.HokenDefined.CM_SHOCHI_SHOU,
                                        GETTEN_CODE(SBLBase.HokenDefined.CM_KASAN,SBLBase.HokenDefined.CM_SHOCHI_SHOU,12,50),
                                        ref diden);

                    // When HO_FLAG() is true, rec is replaced with REC() before SETDENCD_LOC runs,
                    // so the following steps use that record number.
                    if (HO_FLAG())
                    {
                        rec = REC();
                    }

                    //減算値産定位置
                    SETDENCD_LOC( diden, 12);
                }
                else
                {
                    KASAN_AND_SETLOC(SBLBase.HokenDefined.CM_KASAN,
                                        SBLBase.HokenDefined.CM_SHOCHI_SHOU,
                                        GETTEN_CODE(SBLBase.HokenDefined.CM_KASAN,SBLBase.HokenDefined.CM_SHOCHI_SHOU,5,55),
                                        ref diden);

                    if (HO_FLAG())
                    {
                        rec = REC();
                    }

                    //減算値産定位置
                    SETDENCD_LOC( diden, 5);
                }
                // Closes the age block opened above before returning, so the older-date statements
                // below never run in this date range.
                HOKEN_END_IF();
                return;
            }

            //６歳以降は下１桁目、６歳未満はその隣桁
            HOKEN_IF(hoken[rec].NENREI() < 6);

            //医学管理加算＆初日のみ
            KASAN_AND_SETLOC(SBLBase.HokenDefined.CM_KASAN,
                                SBLBase.HokenDefined.CM_SHOCHI_SHOU,
                                GETTEN_CODE(SBLBase.HokenDefined.CM_KASAN,SBLBase.HokenDefined.CM_SHOCHI_SHOU,0, SBLBase.HokenDefined.TEN_SHOCHI_SHOU()),
                                ref diden);

            if (HO_FLAG())
            {
                rec = REC();
            }

            // Before H1804_START_DATE the position is 2, and from then on it is 5. This test is
            // nested inside the age block, which is why two HOKEN_END_IF calls follow.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),0,
                                        SBLBase.HokenDefined.H1804_START_DATE));
            SETDENCD_LOC(diden, 2);
            HOKEN_ELSE();
            SETDENCD_LOC(diden, 5);
            HOKEN_END_IF();
            HOKEN_END_IF();
        }
    }
}
