/*
 * Charges the master points of logic 14310 on SBLBaseHP_JALTAZO202204 for patients under 16 who
 * are inpatients or whose calculation date is from H2204_START_DATE. A search over past records of
 * the same logic must return 2 or less. Past receipts are read over 2 months, or over 12 when
 * SBL_SHOUNIALLERGY_READ12MONTH is 1. Every failing path sets HO_MUKOU on the record.
 */
using SBLBase;
using System;
using System.Runtime.InteropServices;

namespace SBLogic.halgo4
{
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL14310HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204, ISBLogicHP
    {
        string[] MyLogic = {
                        "0-14310"
                    };

        string[] MyReadPast = {
                    "14310,月,2,0,14310,0,0,0,1"
                };

        Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL14310HP_JALTAZO202204()
            :
            base()
        {
        }

        /// <summary>
        /// ロジック定義
        /// 「自コードと親コードから、パス付きロジックを返す仕様」（Ref.No.48）
        /// の実装に時間がかかるため、暫定的に配列を返すようにしている。
        /// 外側である親コードはロジック補助外。
        /// </summary>
        /// <returns>ロジック配列</returns>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 過去レセプトの読み込み条件を設定
        /// (過去status)
        //       "ロジック,方式,読込月数,診療年,医保コード,受付番号,テスト状態,フラグ,同月内昇順（最新を最後に読む）"
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            // Both choices read logic 14310; the flag only widens the window from 2 months to 12.
            if (HokenDefined.GS.SBL_SHOUNIALLERGY_READ12MONTH == 1)
            {
                return new string[] { "14310,月,12,0,14310,0,0,0,1" }; // 過去に同一ロジックからの算定があるか 2004年度改訂対応Ver
            }
            else
            {
                return MyReadPast;
            }
        }
        /// <summary>
        /// 初期化
        /// 親コードの初期化が必要な場合、オーバーライドするか、
        /// コンストラクタの定義し親コードのロジック補助を有効にすること
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        public override Int16 SBPhase()
        {
            return MySBPhase;
        }
        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        protected override void CalcHP_Core()
        {
            // The search fills this five-int buffer through its ref argument.
            Array l_ruiji = new int[5];

            // 年齢条件
            HOKEN_IF(hoken[rec].NENREI() < 16 && (hoken[rec].IS_NYUIN() || CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2204_START_DATE, KEISAN_END_DATE)));
            // A result of 0, 1 or 2 allows the charge, and 3 or more marks the record HO_MUKOU.
            Int32 search_res = SBL_SEARCH_BY_LC(rec, logic, 2, -12, 144, 0, 208, 0, 0, 0, 0, 0, ref l_ruiji);
            HOKEN_IF(search_res <= 2);

            SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);

            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(rec, logic, HO_MUKOU);
            HOKEN_END_IF();

            // This is the else of the age and date gate, which marks the record HO_MUKOU.
            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(rec, logic, HO_MUKOU);
            HOKEN_END_IF();


        }
    }
}
