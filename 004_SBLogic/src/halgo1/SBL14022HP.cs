/*
 * Checks logic 14022. COUNT_SUM_LC_COMEH_DAYS counts days over the R_NYUINBI range with codes 4070
 * and 4080, and JYOUTAI_KETUSTEI marks the logic invalid when the total day count passes 14. It is
 * the one class in this set whose ReadPast returns entries: three prerequisite strings naming
 * 14022, 4070 and 4080.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;

namespace SBLogic.halgo1
{
    /// <summary> SBL14022HP の概要の説明です </summary>
    [Guid("DC9833D7-353C-49e0-84AD-E41CD2D902A9")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14022HP : SBLBaseHP, ISBLogicHP
    {
        /** hp　該当ロジック配列                           */
        private string[] MyLogic = new string[] { "0-14022" };
        /** hp　前提ロジック配列                           */
        private string[] MyReadPast = new string[] { "14022,入,0,1,14022,0,0,0,1",
                                                     "14022,入,0,1,4070,0,0,0,1",
                                                     "14022,入,0,1,4080,0,0,0,1"};
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        /** 初期化                                      */
        public SBL14022HP() { }
        // 対象ロジックの取得
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /**
         *  前提ロジックの取得
         */
        public override string[] ReadPast()
        {
            // The stored strings are returned unchanged, and this class does not parse them.
            return MyReadPast;
        }


        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }


        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }
        /**
         *  算定期間の取得
         */
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        public override short SBPhase()
        {
            return MySBPhase;
        }
        /**
         * 斬減ロジック判定本体
         */
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }


        /**
         * SBL_14022の本体
         */
        protected override void CalcHP_Core()
        {
            
            int nNyuDays = 0;   // 入院実日数
            float fNyuDays = 0; // 期間日数
            int nNyuEveDays = 0;   // 夜勤変換数
            int nNyuAllDays = 0;   //　入院日数
            // The search starts from the base constant R_NYUINBI, the same range the 1810 check
            // counts over.
            int nSearchSrt = HokenDefined.R_NYUINBI;  // 入院期間

            // The list ends in 0 like every code list in these files, so add codes before it.
            uint[] uLogic = new uint[] { 4070,     // 転帰(死亡)
				                          4080,     // 転帰（死亡含む）
                                          0
                                      } ;
            
            //1ヶ月式入院日数の計算
            COUNT_SUM_LC_COMEH_DAYS(nSearchSrt, uLogic, 7   , 
                                   out nNyuDays, out fNyuDays,  // 入院実日数 入院総日数　
                                   out nNyuEveDays,             // 夜勤変換数
                                   out nNyuAllDays,             // 期日日数
                                   0, 0);

            // The test is strict: 14 days leaves the logic unmarked and 15 marks it invalid.
            // JYOUTAI_KETUSTEI takes no record argument here, unlike SBL_JYOUTAI_KETUSTEI in the
            // other classes.
            HOKEN_IF((nNyuAllDays >  14)); // 黄疸患者
            JYOUTAI_KETUSTEI(logic, HO_MUKOU);
            HOKEN_END_IF();
        }

    }
}
