/*
 * Checks logic 1810 against inpatient records. It looks for a record with code 6012 and counts
 * entries over the R_NYUINBI range for a fixed code list. It then marks the current record invalid
 * through SBL_JYOUTAI_KETUSTEI in every case but one: 6012 found and a count of at most 60. The
 * other members report the fixed fields or forward to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;


using System.Runtime.ExceptionServices;
using System.Security;

namespace SBLogic
{
    /// <summary>
    /// SBL1810HP の概要の説明です
    /// </summary>
    [Guid("2af15c6e-7cde-469e-b639-354dc4da993c")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1810HP : SBLBaseHP, ISBLogicHP
    {
        // 該当ロジック配列

        private string[] MyLogic = new string[] { "0-1810" };
        // 前提ロジック配列
        private string[] MyReadPast = new string[] { };
        // SBInfoPhase
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        public SBL1810HP() { }
        // 対象ロジックの取得
        public override uint[] GetLogicsHP()
        {

            return ParseMyLogic(MyLogic);
        }
        // 前提ロジックの取得
        public override string[] ReadPast()
        {
            return MyReadPast;
        }
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }
        // 算定期間の取得
        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }

        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }
        public override short SBPhase()
        {
            return MySBPhase;
        }
        // 斬減ロジック判定本体
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        // algo1_hp振り分けからの呼出あり

        protected override void CalcHP_Core()
        {
            // Both are filled by COUNT_SUM_LC through out parameters, and nNyuRec is the value
            // compared with 60.
            int nNyuRec = 0;
            float nNyuDays = 0;

            //非急性期入院基本料が算定されているか


            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6012, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));

                //入院医療管理料の入院日数を対象開始日から算定日までをチェック
                COUNT_SUM_LC(R_NYUINBI, new uint[]{1315,
                                                   1316,
                                                   1317,
                                                   1318,
                                                   1319,
                                                   1343,
                                                   1344,
                                                   4076,
                                                   18039,
                                                   0}, 1, out nNyuRec, out nNyuDays);


                // HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF are ordinary calls, so C# runs every line
                // here in order. The nesting shown by the indentation exists only in how the base
                // class tracks these markers. Read that way, a missing 6012 record marks the
                // record invalid through the ELSE branch. With 6012 present, nNyuRec 61 marks it,
                // and 60 or fewer leaves it unmarked.
                HOKEN_IF(nNyuRec > 60);		//入院医療管理料に連続入院日数が60日を超えて入院している。（当該レコード）

                    SBL_JYOUTAI_KETUSTEI(rec, logic, HO_MUKOU);

                HOKEN_END_IF();
            HOKEN_ELSE();
                SBL_JYOUTAI_KETUSTEI(rec, logic, HO_MUKOU);         
            HOKEN_END_IF();

   
        }

    }
}
