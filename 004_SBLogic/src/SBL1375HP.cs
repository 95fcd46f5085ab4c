/*
 * Registers one add-on logic number and, when run, charges a single child item linked to the
 * current record. GetLogicsHP passes MyLogic to ParseMyLogic. ReadPast returns the fixed
 * past-record rules. CalcHP forwards its four host arguments to the base class, and this class's
 * own rule sits in CalcHP_Core. HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF are plain method calls, not
 * C# branches, so they must stay paired and nested in this order around the calls they guard.
 */
using SBLBase;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLogic;
using SailBoatLib;

namespace SBLogic
{
    //「療養病棟療養環境加算１」の施設基準の一部変更に伴う修正（４）
    //療養病棟療養環境加算１

    [
        ClassInterface(ClassInterfaceType.None)
        , AutomationProxy(false)
        , Guid("53071db3-cee2-43f0-a3ea-724f6e2f32cd")
    ]

    /// <summary>
    /// 「療養病棟療養環境加算１」の施設基準の一部変更に伴う修正
    /// </summary>
    public class SBL1375HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Each entry is a string that GetLogicsHP parses through ParseMyLogic; this class declares
        /// a single logic number.
        /// </summary>
        private //logic
            string[] MyLogic = {
                        "0-1375",
            };
        /// <summary>
        /// Comma-separated rules that ReadPast returns as they are; both entries start with this
        /// class's logic number and differ only in the fifth field.
        /// </summary>
        private //実施年月
            string[] MyReadPast = {
                        "1375,月,2,1,2201,0,0,0,1",
                        "1375,月,2,1,4592,0,0,0,1",
            };
        /// <summary>
        /// Returned by SBPhase; the shown code never reassigns it.
        /// </summary>
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL1375HP()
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

            // Looks up a child of rec linked to 5370; the result is checked with HOKEN_EXIST
            // before it is used as an index into hoken.
            lMasterChild = SBL_SEARCH_1_BY_LC(rec, 5370, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            HOKEN_IF(HOKEN_EXIST(lMasterChild));
                // This is a nested test, and the HOKEN_ELSE below pairs with it. A found child
                // that fails CK_INAI is marked HO_MUKOU, while a missing child gets neither call.
                HOKEN_IF(CK_INAI(HokenDefined.R_2MONTH, HokenDefined.TAIIN_RAIIN_NO));

                    // Charges the child at the points its own master record gives.
                    SBL_SANTEI(lMasterChild, rec, 5370, hoken[lMasterChild].MASTER_TEN(), 1);

                HOKEN_ELSE();

                    SBL_JYOUTAI_KETUSTEI(lMasterChild, 5370, HokenDefined.HO_MUKOU);

                HOKEN_END_IF();
            HOKEN_END_IF();
        }
    }
}
