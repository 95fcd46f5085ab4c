/*
 * Prices logic 5337 from the H8 start date, only when a 4203 record exists; without one, the
 * record is marked HO_MUKOU. From the H2004 start date, it compares the count of earlier 5337
 * charges with a limit. The limit is 1, or 2 when a 5907 record with 59 in its last two search
 * fields exists. The record is charged below the limit and marked HO_MUKOU at or above it. Before
 * H2004, one SBL_SANTEI_CK call does the check and the charge.
 */
using System;
using SBLBase;

namespace SBLogic
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    [System.Runtime.InteropServices.Guid("64543367-5a21-4cba-98d6-58796dcfa1ad")]
    public class SBL5337HP : SBLBaseHP,ISBLogicHP
    {
        private string[] MyLogic = new string[1] { "0-5337" };	//開始日、終了日、ロジックGUID
        //4203　認知療法・認知行動療法は認知症を対象
        private string[] MyReadPast = new string[2] { "5337,月,0,1,5337,0,0,0,1", "5337,月,0,1,4203,0,0,0,1" }; //すでに当月算定済みチェック用
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        public override uint[] GetLogicsHP() { return ParseMyLogic(MyLogic); }
        public override string[] ReadPast() { return MyReadPast; }
        /// <summary>
        /// ここは絶対に書き換えないでください
        /// </summary>
        public override void Init(object[] oVT) { base.Init(oVT); }
        public override long STARTDATE() { return base.STARTDATE(); }
        public override long ENDDATE() { return base.ENDDATE(); }
        public override Int16 SBPhase() { return this.MySBPhase; }
        /// <summary>
        /// 保険判定方法に１を追加しました。保険の配列を引数としてロジックに渡します。以後、本関数を使用すること。
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// C#で書くソースはここから！
        /// </summary>
        protected override void CalcHP_Core()
        {

            int KaisuLimit = 0;
            int Kaisu = 0;

            float fKaisuTotal = 0f;

            int RecNoKanri = 0;

            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.KEISAN_END_DATE));

                //認知症かどうか
                RecNoKanri = SBL_SEARCH_1_BY_LC(rec, 4203, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                HOKEN_IF(HOKEN_NOT_EXIST(RecNoKanri));
                    SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                    //認知症ではないので、算定しない
                HOKEN_ELSE();
                    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2004_START_DATE, HokenDefined.KEISAN_END_DATE));
                        
                        // KaisuLimit is written through SET_NUM and is 1 unless the 5907 check
                        // below raises it to 2.
                        SET_NUM(ref KaisuLimit, 1);
                        //診療区分同一
                        HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5907, 6, 0, 0, 0, 0, 0, 0, 0, 59, 59)));
                            SET_NUM(ref KaisuLimit, 2);
                        HOKEN_END_IF();

                        // Kaisu receives the count for this logic alone; the list ends with 0.
                        SBL_COUNT_SUM_LC(rec, new uint[2] { logic, 0 }, 7, 2, 0, 80, 0, 144, 0, out Kaisu, out fKaisuTotal);
                        // With a limit of 2, a count of 1 is charged and a count of 2 becomes
                        // HO_MUKOU; with a limit of 1, any count of 1 or more becomes HO_MUKOU.
                        HOKEN_IF(Kaisu < KaisuLimit);   //回数を超えていない
                            SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);
                        HOKEN_ELSE();
                            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                        HOKEN_END_IF();
                    HOKEN_ELSE();    //H20
                        // Before the H2004 start date, the limit and 5907 logic do not apply; this
                        // single call checks and charges the master points.
                        SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 1,  logic, hoken[rec].MASTER_TEN());
                    HOKEN_END_IF();
                HOKEN_END_IF();
            HOKEN_END_IF();
       }
    }
}
