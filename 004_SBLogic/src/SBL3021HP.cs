/*
 * Decides validity for logics 0-3021, 0-3022 and 0-3023, and ReadPast supplies two past-data
 * entries keyed on 3023. For calculations dated before H14_START_DATE, the outer else calls
 * JYOUKEN_MUKOU_KO_LC with the R_CAL_1M and R_1DAY ranges for those three codes. From that date,
 * for logic 3021 or 3023, it looks for LC 1053 on the record. If 1053 is found and the date is
 * from H2004_START_DATE, a 3023 record that also has a 3021 match is marked HO_MUKOU, along with
 * the records of eleven listed LCs when HO_FLAG() is true. Otherwise SBL_MUKOU_KO_LC links 3021
 * and 3023.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    /// <summary>
    ///  外来診療料　注８及び注９の左側のみ
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("0b317d4f-a595-42fd-ba53-1608692c32ee")]
    public class SBL3021HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[]{
            "0-3021",
            "0-3022",
            "0-3023"
        };
        //このロジックが読む過去データを点数コードで指定
        private string[] MyReadPast = new string[]{
            "3023,月,0,1,3021,0,0,0,1",
            "3023,日,0,1,3022,0,0,0,1"
        };

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;


        //例：public sbl01280 : SBL010101,ISBLogic
        //Compileオプションに"/register"も必要
        public SBL3021HP()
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
            //hokenが更新されるので、宣言は関数の頭でなければならない
            //すでに行われている場合は省くこと
            int c_logic = 0;
            // Receives the record numbers that SBL_SEARCH_BY_LC finds for each target LC; ten
            // slots are allocated up front.
            Array rec_ary = new int[10];

            //保険判定は平成14年４月１日以降に診療を行ったものについて行う
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
                                        SBLBase.HokenDefined.H14_START_DATE,
                                        SBLBase.HokenDefined.KEISAN_END_DATE));

            //医学的判断にて請求した場合→LC:3023
            HOKEN_IF(logic == 3021 || logic == 3023);

            //初診料なし時→LC:1053
            c_logic = SBL_SEARCH_1_BY_LC(rec, 1053, 5,
                                        0, 0, 0, 0, 0,
                                        0, 0, 0, 0);

            //保険チェック平成16年4月1日（医科・歯科診療における外来診療の見直し）
            HOKEN_IF(HOKEN_EXIST(c_logic) &&
                CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
                                        SBLBase.HokenDefined.H2004_START_DATE,
                                        SBLBase.HokenDefined.KEISAN_END_DATE));

            //LC:1053なし時の外来管理加算→LC:3021
            c_logic = SBL_SEARCH_1_BY_LC(rec, 3021, 2,
                                        0, 80, 0, 96, SBLBase.HokenDefined.R_GAIRAI_REC,
                                        0, 0, 0, 0);

            //医学管理明細、または診療行為なし時→LC:3023
            HOKEN_IF(logic == 3023 && HOKEN_EXIST(c_logic));

            //無効可判定
            if (HO_FLAG())
            {
                //SBLアセンブル
                uint[] tergets = new uint[]{
                        134, 135, 137, 138, 139, 140, 142,
                        143, 144, 145, 148
                };
                foreach (uint terget in tergets)
                {
                    // The same rec_ary is passed by ref to every search, so each inner loop reads
                    // whatever the latest search left in it.
                    SBL_SEARCH_BY_LC(rec, terget, 6,
                                    0, 0, 0, 0, 0,
                                    0, 0, 0, 0, ref rec_ary);
                    foreach (int re in rec_ary)
                    {
                        // A -1 ends the list of found records. If no entry holds -1, every entry
                        // is processed.
                        if (re == -1)
                        {
                            break;
                        }
                        SBL_JYOUTAI_KETUSTEI(re, terget, SBLBase.HokenDefined.HO_MUKOU);
                    }
                }
            }
            // Runs inside the 3023 block but outside the HO_FLAG() test, so the current record's
            // own logic is marked HO_MUKOU either way.
            SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
            //LC:1053可のときは、トモニ無効不可とする
            HOKEN_ELSE();
            // Reached when LC 1053 is missing or the date is before H2004_START_DATE. The search
            // arguments match the 3021 lookup above.
            SBL_MUKOU_KO_LC(rec, 3021, 3023, 2,
                              0, 80, 0, 96, SBLBase.HokenDefined.R_GAIRAI_REC);
            HOKEN_END_IF();
            // Closes the logic test; the HOKEN_ELSE that follows belongs to the opening date test.
            HOKEN_END_IF();
            HOKEN_ELSE();
            JYOUKEN_MUKOU_KO_LC(SBLBase.HokenDefined.R_CAL_1M, 3021, SBLBase.HokenDefined.R_1DAY, 3022, 3023);
            HOKEN_END_IF();
        }
    }
}
