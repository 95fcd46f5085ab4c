/*
 * Charges a linked child under logic 5238 when one exists. Then, on every run, it hands a
 * one-entry logic list to SET_PRITY_LC_INSHOHU. The list step sits after HOKEN_END_IF, so it does
 * not depend on the search result.
 */
using SBLBase;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLogic;
using SailBoatLib;

namespace SBLogic
{
    [
        AutomationProxy(false)
        ,ClassInterface(ClassInterfaceType.None)
        ,Guid("c5faadfa-fd07-49c5-8fc2-e7d95161193d")
        ]

    public class SBL1979HP : SBLBaseHP, ISBLogicHP
    {
        private //logic
            string[] MyLogic = {
                        "0-1979",
            };
        /// <summary>
        /// Empty, so no past-record rule is supplied.
        /// </summary>
        private //実施年月
            string[] MyReadPast = {
            };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL1979HP()
            : base() { }

        /// <summary>
        /// GEから呼ばれる加算算定プラグイン呼出し口
        /// </summary>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        // AlgoToLocandCompilerRuleで呼出
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 算定開始以前に呼ばれる一度だけ呼ばれる初期化（コント側より）
        /// </summary>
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

        /// <summary>
        /// 算定
        /// </summary>
        /// <param name="AlgoHandle">コント側保持緑ポイント配列</param>
        /// <param name="AlgoRec">医事診療場所レコード番号</param>
        /// <param name="Algologic">加算算定ロジック</param>
        /// <param name="Algo_Hoken_if_buf">医事診療場所日段目配列</param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// 算定コア処理
        /// </summary>
        protected override void CalcHP_Core()
        {
            int lMasterChild = 0;

            // Searches for a child of rec linked to 5238; a result is used as an index into hoken
            // only after it passes HOKEN_EXIST.
            lMasterChild = SBL_SEARCH_1_BY_LC(rec, 5238, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            HOKEN_IF(HOKEN_EXIST(lMasterChild));
            {
                // The child is charged at its own master points, with rec passed as the second
                // argument.
                SBL_SANTEI(lMasterChild, rec, 5238, hoken[lMasterChild].MASTER_TEN(), 1);
            }
            HOKEN_END_IF();

            // Two slots are allocated but only the first is set. The second keeps the default 0,
            // and the count of 1 passed below covers just logic.
            uint[] ItiranOya = new uint[2];
            ItiranOya[0] = logic;
            SET_PRITY_LC_INSHOHU(ItiranOya, 1);
        }
    }
}
