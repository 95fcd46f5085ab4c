/*
 * Handles 3018, 3019 and 3020 through nested date and logic tests. Inside the H14_START_DATE
 * range, 3018 and 3020 take one of two paths. One sets the current record to
 * HokenDefined.HO_MUKOU, first doing the same to hits on a fixed code list when HO_FLAG() is set;
 * the other calls SBL_MUKOU_KO_LC. Outside that range, JYOUKEN_MUKOU_KO_LC relates 3018 under
 * HokenDefined.R_CAL_1M and 3019 under HokenDefined.R_1DAY to 3020.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [Guid("b2d825f8-8db3-4055-8351-3329eb7622b9")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL3018HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-3018", "0-3019", "0-3020" };
        /// <summary>
        /// Both entries name 3020 first and then 3018 or 3019, the codes registered above.
        /// </summary>
        string[] MyReadPast = new string[] {"3020,月,0,1,3018,0,0,0,1",
                                             "3020,日,0,1,3019,0,0,0,1"};
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;      // SBPhaseはデフォルトをそのまま返す

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL3018HP()
            : base()
        {
        }

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 過去取得ロジック
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 初期処理
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// 開始期間算出
        /// </summary>
        /// <returns></returns>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// 終了期間算出
        /// </summary>
        /// <returns></returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// SBPhase（処理実行フェーズ）
        /// </summary>
        /// <returns></returns>
        public override short SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// 点数算定
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// コア処理
        /// </summary>
        protected override void CalcHP_Core()
        {
            // The search on the next line overwrites this value, so the -1 is never read.
            int tmpRec = -1;

            //腎疾患等の加算判定
            tmpRec = this.SBL_SEARCH_1_BY_LC(rec, 3018, 2, 0, 80, 0, 96, 0, 0,0,0,0);

            //起点日の判定
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H14_START_DATE, HokenDefined.KEISAN_END_DATE));
            // No HOKEN_ELSE pairs with this test, so nothing in this block applies to 3019 inside
            // the date range.
            HOKEN_IF(logic == 3018 || logic == 3020);

            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2004_START_DATE, HokenDefined.KEISAN_END_DATE));
            // Three conditions must all hold: the logic is 3020, the 3018 search found a record,
            // and hoken[rec].IS_GAIRAI() is true.
            HOKEN_IF(logic == 3020 && HOKEN_EXIST(tmpRec) && hoken[rec].IS_GAIRAI());
            // Unlike the HOKEN_ calls around it, this is a real C# if, so the whole loop runs or
            // is skipped according to HO_FLAG().
            if (this.HO_FLAG())
            {
                System.Array tmpArr = new int[5];                  // 検索結果配列

                uint[] logicArr = new uint[] {134, 135, 137, 138, 139, 140, 142, 143, 144, 145, 148};

                //レコードを無効化する
                foreach (uint tmpLogic in logicArr)
                {
                    SBL_SEARCH_BY_LC(rec, tmpLogic, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref tmpArr);

                    // A -1 ends the hits early. A full five-slot array ends the loop after five.
                    foreach (int hit in tmpArr)
                    {
                        if (hit == -1)
                        {
                            break;
                        }

                        SBL_JYOUTAI_KETUSTEI(hit, tmpLogic, HokenDefined.HO_MUKOU);
                    }
                }
            }
            
                // This call is still inside the 3020 block that closes on the next line, so it
                // runs whether or not HO_FLAG() was set.
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
            // This is the else of the H2004_START_DATE test, and here 3018 and 3020 are named
            // directly rather than through oya_logic.
            HOKEN_ELSE();

            //親子混合
            SBL_MUKOU_KO_LC(rec, 3018, 3020, 2, 0, 80, 0, 96, HokenDefined.R_GAIRAI_REC);
            HOKEN_END_IF();
            HOKEN_END_IF();
            // Pairs with the outer H14_START_DATE test, so it covers calculation dates outside
            // that range for all three codes.
            HOKEN_ELSE();
            //親子混合(検査等実施加算)
            JYOUKEN_MUKOU_KO_LC(
                HokenDefined.R_CAL_1M,
                3018,
                HokenDefined.R_1DAY,
                3019,
                3020);
        HOKEN_END_IF();
        }
    }
}
