/*
 * Handles logic 1026 (口管置) by deciding, for the record at rec, whether to void it or to score it.
 * GetLogicsHP, ReadPast and SBPhase give the base class the parsed logic number, a one-entry
 * past-read list and the default phase. Init, ENDDATE and CalcHP only pass through to the base.
 * CalcHP_Core works on the rec and logic fields inherited from the base.
 */
using System;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// 1026:口管置
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL1026HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
    {
        /// 自身の対象ロジック
        private string[] MyLogic = new string[1] { "0-1026" };

        /// 読み込み済みのロジック
        private string[] MyReadPast = new string[] { 
                                                "1026,日,0,1,1026,0,0,0,1" 
                                            };

        /// 自身のフェーズ情報
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #region ISBLogicHP メンバ

        /// 処理対象ロジック番号
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// 参照済みのロジック番号
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// インスタンスの初期化を行う
        public override void Init(Object[] oVT)
        {
            base.Init(oVT);
        }
        /// 処理を終了する日付
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// フェーズ情報
        public override short SBPhase()
        {
            return MySBPhase;
        }


        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        #endregion
        protected override void CalcHP_Core()
        {
            int i = 0;
            int i881 = 0;
            // i is the result of searching this same logic number with argument 4 from rec. Only a
            // result that differs from rec counts below as another entry of this logic.
            i = SBL_SEARCH_1_BY_LC(rec,
                                    logic, 4,
                                    0, 0, 0, 0, 0, 0, 0, 0, 0);
            //自分より前に口管置があるかをチェック
            i881 = SBL_SEARCH_1_BY_LC(rec,
                                    5907u, 6,
                                    0, 0, 0, 0, 0, 0, 0, 75, 75);
            if (i != rec &&
                HOKEN_NOT_EXIST(i881))
            {
                //自分より前に口管置があり、なおかつ自分の日に口管置点数がなければ、この行為は無意味な行為として状態を無効にする
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                // Returning here skips both SBL_SANTEI calls below, so a voided row receives no
                // points.
                return;
            }

            // If 5907u is found with R_MUKOU_MUSHI_REC and the 97,97 arguments, and
            // GETTEN_LOC(rec, 1, -1) does not return -1, the points come from GETTEN_LOC(rec, 1,
            // 0) and HOKEN_SEQ3 is set to 1. Otherwise the master points of hoken[rec] are used.
            if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5907u, 6,
                                               0, 0, 0, 0,
                                               R_MUKOU_MUSHI_REC, 0, 0,
                                               97, 97)
                            ) &&
                GETTEN_LOC(rec, 1, -1) != -1)
            {
                SBL_SANTEI(rec, rec, logic, (int)GETTEN_LOC(rec, 1, 0), 1);
                SET_HOKEN_SEQ3(rec, 1);
            }
            else
            {
                SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
            }
        }
    }
}
