/*
 * Handles the parent-child pair 2818/2819. When logic 2818 is found on the receipt
 * (R_MUKOU_MUSHI_REC records included), every child-logic record found is redirected for logics
 * 1400 and 1401. The same records are also redirected for 3024, unless their result for 3024
 * already carries the HO_HYOUKA bit. After that, in every case, MUKOU_KO_LC_ID1_REI_REIS runs on
 * the pair with 5001 in its list argument. MyReadPast is empty, and the remaining overrides pass
 * straight to SBLBaseHP.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    /// <summary>
    /// 2818 Ｈ12.4.1 在宅
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("1ca3850f-3e23-4882-9516-eba9467e23c5")]
    public class SBL2818HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Parent 2818 and child 2819. The code reaches the child as oya_logic + 1, so the codes
        /// must stay consecutive.
        /// </summary>
        private string[] MyLogic = { "0-2818", "0-2819" };
        /// <summary>
        /// Empty, so ReadPast reports no past logic.
        /// </summary>
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        public SBL2818HP()
            : base()
        {
        }
        //				変数名					対応ロジック番号　		参照過去レセ番号
        //親ロジック	SBL_2818_RECEIPT		0-2818				0
        //子ロジック	SBL_2818_RECEIPT_Child	0-2819				1
        // 親ロジック
        // 2818
        // 子ロジック
        // 2819



        #region GetLogicsHP
        /// <summary>
        /// ロジック,ロジック名の組み合わせから決まる一意の数字を返す。
        /// </summary>
        /// <returns></returns>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        #endregion

        #region ReadPast
        /// <summary>
        /// このロジックが参照する過去ロジックをStringの配列で返す。
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }
        #endregion

        #region Init
        /// <summary>
        ///  算定ロジック中の変数を初期化する。（初回のみ）
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }
        #endregion

        #region STARTDATE
        /// <summary>
        /// 算定ロジックが改正で変更された時に対応する開始年月日
        /// </summary>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// 算定ロジックの終了年月日
        /// </summary>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        #endregion

        #region SBPhase
        /// <summary>
        /// 定義されたフェーズをshort型の数値で返却する
        /// </summary>
        /// <returns>算定フェーズ</returns>
        public override short SBPhase()
        {
            return this.MySBPhase;
        }

        #endregion

        /// <summary>
        /// ロジック算定処理
        /// </summary>
        /// <param name="AlgoHandle">ロジック専用領域バッファのポインタ</param>
        /// <param name="AlgoRec">算定対象レセプト番号</param>
        /// <param name="Algologic">算定する論理式コード</param>
        /// <param name="Algo_Hoken_if_buf">保険テーブルのポインタ</param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            // Forwards to the base. The redirect and MUKOU steps are in CalcHP_Core.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        #region CalcHP_Core
        /// <summary>
        /// ロジック算定処理 中心
        /// </summary>
        protected override void CalcHP_Core()
        {
            //本体ロジックを算定すると子ロジックにある加算、減点が優先されるロジックがあるので
            //回避をする前に子に加算や減点のロジックがあればそちらを算定する
            if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 2818, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
            {
                // Receives up to 20 record numbers from SBL_SEARCH_BY_LC.
                Array TekiyouLogic = new int[20];

                // Searches for the child logic with search code 5. The count is returned, and
                // TekiyouLogic is filled by ref.
                int recnum = SBL_SEARCH_BY_LC(rec, oya_logic + 1, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref TekiyouLogic);

                // A count of 0 or less skips the loop entirely.
                if (recnum > 0)
                {
                    foreach (int l in TekiyouLogic)
                    {
                        // -1 ends the list. If no -1 appears, all 20 entries are visited.
                        if (l == -1) break;

                        //非適用の3024（画像診断）は除く論理式なら
                        if ((HokenDefined.SBLF.MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), l, 3024)
                            & HokenDefined.HO_HYOUKA) != HokenDefined.HO_HYOUKA)
                        {
                            // If the 3024 result already has HO_HYOUKA set, the AND equals
                            // HO_HYOUKA and this redirect is skipped. The 1400 and 1401 redirects
                            // below happen for every record regardless.
                            RedirectLogicHP(PHALGO_STRUCT(), l, (int)logic, 3024);
                        }
                        RedirectLogicHP(PHALGO_STRUCT(), l, (int)logic, 1400);
                        RedirectLogicHP(PHALGO_STRUCT(), l, (int)logic, 1401);
                    }
                }
                // Released before the MUKOU call, which does not use it.
                TekiyouLogic = null;
            }
            // The second slot stays 0, so 5001 is the only code passed as the list argument.
            uint[] mukouLogic = new uint[2];
            mukouLogic[0] = 5001;
            // Runs whether or not 2818 was found and after any redirects, with R_1RAIIN combined
            // with R_MUKOU_MUSHI_REC.
            MUKOU_KO_LC_ID1_REI_REIS(HokenDefined.R_1RAIIN | HokenDefined.R_MUKOU_MUSHI_REC, oya_logic, oya_logic + 1, null, null, mukouLogic);//2007/09/18特殊対応208
        }
        #endregion
    }
}
