/*
 * Computes the point value for logics 1306 and 1307 on record rec and registers it once through
 * SBL_SANTEI_CK. CalcHP passes its arguments to the base class, and CalcHP_Core holds the
 * logic-specific work. That work picks a base point from GETTEN or from the master, adds the room
 * and meal surcharges into that total, and records the other surcharge records found for rec as
 * separate calculations with SBL_SANTEI. Branches are written as paired
 * HOKEN_IF/HOKEN_ELSE/HOKEN_END_IF calls rather than C# if blocks, so every opening call needs its
 * matching close.
 */
using System;
using System.Runtime.InteropServices;

using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    /// <summary>
    /// 日本国(法律コード:704)のC#ロジック
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("f40df23f-aa91-45d8-a55c-3daad2e76453")]
    [AutomationProxy(false)]
    public class SBL1306HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Logic IDs handled by this class, kept as strings and turned into the uint[] result of
        /// GetLogicsHP by ParseMyLogic; CalcHP_Core tests only logic == 1306, so any other ID
        /// listed here takes the second GETTEN branch.
        /// </summary>
        private string[] MyLogic = { "0-1306", "0-1307" };
        /// <summary>
        /// Empty, so ReadPast returns no entries for these logics.
        /// </summary>
        private string[] MyReadPast = { };

        /// <summary>
        /// Returned unchanged by SBPhase and left at the default phase.
        /// </summary>
        Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>
        /// このクラスはCOMオブジェクトなので、インスタンスは
        /// CreateInstance()メソッドで生成してください。
        /// </remarks>
        public SBL1306HP()
            : base()
        {
        }

        /// <summary>
        /// コンストラクタでセットした主入力 (仮想メソッド)
        /// </summary>
        /// <returns>主入力(複数ある場合は、値をアンド演算子で)</returns>
        /// <remarks>
        /// 項目IDはMLIDを使用する
        /// </remarks>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 判定開始イベント (仮想メソッド)
        /// </summary>
        /// <returns>なし</returns>
        /// <remarks>
        /// 判定開始前に実施しておきたい処理を作成する
        /// </remarks>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 初期化処理 (仮想メソッド)
        /// </summary>
        /// <param name="oVT">パラメータ</param>
        /// <returns>なし</returns>
        /// <remarks>
        ///  最初に一度だけ通る初期化処理であり、なんでもここに記述する
        /// </remarks>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// ロジック集計開始日 (仮想メソッド)
        /// </summary>
        /// <returns>集計開始日</returns>
        /// <remarks>
        ///  点数計算対象項目が発生する期間の開始日を返す事
        ///  項目発生期間を制限しない場合は、診療日の最小値(=1900/1/1)を返す事
        /// </remarks>
        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// ロジック集計終了日 (仮想メソッド)
        /// </summary>
        /// <returns>集計終了日</returns>
        /// <remarks>
        ///  点数計算対象項目が発生する期間の終了日を返す事
        ///  項目発生期間を制限しない場合は、診療日の最大値(=2030/1/1)を返す事
        /// </remarks>
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// ロジック使用フェーズ（仮想メソッド）
        /// </summary>
        /// <returns>ロジック使用フェーズ（SBPHASE_？）</returns>
        public override Int16 SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// ロジック事前計画イベント用メソッド (仮想メソッド)
        /// </summary>
        /// <returns>なし</returns>
        /// <param name="AlgoHandle">算定ハンドル</param>
        /// <param name="AlgoRec">計算対象レコード</param>
        /// <param name="Algologic">計算対象ロジック</param>
        /// <param name="Algo_Hoken_if_buf">IF判定用フラグ番号</param>
        /// <remarks>
        ///  呼び出し旧メソッドSBL_KEISAN及SBL_IF_KEISAN
        /// </remarks>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// ロジック事前計画イベントの本体 (仮想メソッド)
        /// </summary>
        /// <returns>なし</returns>
        /// <remarks>
        ///  ロジック毎の固有の処理を作成する
        ///  通常はT693_SENTEI_ROUTINEで設定したメソッドが呼ばれる
        /// </remarks>
        protected override void CalcHP_Core()
        {

            // TEN collects the base point plus the surcharges added with ADD and is the amount
            // finally handed to SBL_SANTEI_CK; wRecNo is reused for each surcharge search.
            Int32 TEN = 0;
            Int32 wRecNo = 0;

            // The outer branch holds when hoken type 4 is present in the calculation structure or
            // SEIHO_AGE70OVER is true for rec; otherwise rec keeps its own master point. Inside
            // it, logic 1306 reads code 1307 with selector 1 and TEN_SINRYO_SHOKUARI_ROU, any
            // other logic with selector 2 and TEN_SINRYO_SHOKUNASI_ROU.
            HOKEN_IF(((ISBLFunction)HokenDefined.SBLF).MI_SBL_HAS_HOKENSHURUI(PHALGO_STRUCT(), 4) || SEIHO_AGE70OVER(rec));
            HOKEN_IF(logic == 1306);

            // These are ordinary method calls, so C# evaluates the GETTEN argument on both sides
            // of HOKEN_ELSE; which SET_NUM takes effect follows the HOKEN_IF nesting.
            SET_NUM(ref TEN, (int)GETTEN(rec, 1307, 109, 2, 1, HokenDefined.TEN_SINRYO_SHOKUARI_ROU()));

            HOKEN_ELSE();

            SET_NUM(ref TEN, (int)GETTEN(rec, 1307, 109, 2, 2, HokenDefined.TEN_SINRYO_SHOKUNASI_ROU()));

            HOKEN_END_IF();
            HOKEN_ELSE();
            SET_NUM(ref TEN, hoken[rec].MASTER_TEN());
            HOKEN_END_IF();


            //室料加算
            wRecNo = SBL_SEARCH_1_BY_LC(rec, 5014, 4);
            // Every surcharge follows one pattern: search one record of the given code for rec
            // with argument 4, test it with HOKEN_EXIST, then either fold its point into TEN or
            // record it separately.
            HOKEN_IF(HOKEN_EXIST(wRecNo));
            // The room surcharge goes into TEN, so it is registered together with the base point
            // rather than as a calculation of its own.
            ADD(ref TEN, (int)GETTEN(wRecNo, 5014, 113, 1008, 0, HokenDefined.TEN_SITURYO_BYOIKASAN()));
            HOKEN_END_IF();

            //労災診療情報加算
            wRecNo = SBL_SEARCH_1_BY_LC(rec, 5213, 4);
            HOKEN_IF(HOKEN_EXIST(wRecNo));
            // Codes 5213, 5207, 5029 and 5028 are recorded by SBL_SANTEI on the found record
            // linked to rec, so their points never enter TEN.
            SBL_SANTEI(wRecNo, rec, 5213, (int)GETTEN(wRecNo, 5213, 113, 1041, 0, HokenDefined.TEN_ROUSAI_SINGUKASAN()));
            HOKEN_END_IF();

            wRecNo = SBL_SEARCH_1_BY_LC(rec, 5207, 4);
            HOKEN_IF(HOKEN_EXIST(wRecNo));
            SBL_SANTEI(wRecNo, rec, 5207, (int)GETTEN(wRecNo, 5207, 113, 1006, 7, HokenDefined.TEN_KANGO_SIN()));
            HOKEN_END_IF();

            //rRecBuf1->santei_kasan.kyusho_kijun_kasan
            wRecNo = SBL_SEARCH_1_BY_LC(rec, 5015, 4);
            HOKEN_IF(HOKEN_EXIST(wRecNo));
            // Added into TEN in the same way as 5014.
            ADD(ref TEN, (int)GETTEN(wRecNo, 5015, 113, 1009, 0, HokenDefined.TEN_KYUSHOKU_KIJUNKASAN()));
            HOKEN_END_IF();

            //在支診１加算
            wRecNo = SBL_SEARCH_1_BY_LC(rec, 5029, 4);
            HOKEN_IF(HOKEN_EXIST(wRecNo));
            // Uses the master point of the found record wRecNo, not that of rec.
            SBL_SANTEI(wRecNo, rec,5029, hoken[wRecNo].MASTER_TEN());
            HOKEN_END_IF();

            //在支診２加算
            wRecNo = SBL_SEARCH_1_BY_LC(rec, 5028, 4);
            HOKEN_IF(HOKEN_EXIST(wRecNo));
            SBL_SANTEI(wRecNo, rec, 5028, hoken[wRecNo].MASTER_TEN());
            HOKEN_END_IF();

            // Priority list of logic codes, closed by a 0 entry; it also names 5013 and 5214,
            // which this method does not search for.
            SET_PRITY_LC_INSHOHU(new uint[] { 5013, 5014, 5207, 5015, 5029, 5028, 5213, 5214, 0 }, 1);

            // Comes last so every ADD above has already updated TEN. Example: a base of 300 with a
            // 5014 record worth 50 and a 5015 record worth 20 registers 370.
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, TEN);

        }



    }
}
