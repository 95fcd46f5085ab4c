/*
 * Declares one logic number, 1003, and asks for monthly past data under two further PiValues. Per
 * record, CalcHP_Core marks the result HO_MUKOU when the one-month CK_INAI check on the
 * TAIIN_RAIIN_NO count passes, and sets nothing otherwise, because there is no HOKEN_ELSE branch.
 * The other overrides forward to SBLBaseHP or return this class's fields, so the base class
 * supplies the dates, the initialisation and the rec and logic values that the core reads.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    ///     1003 在宅寝たきり老人総合診療料(準備中)
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false), Guid("c9cc120a-eab2-4a9c-8816-bb36c2316175")]
    public class SBL1003HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-1003" };

        /// <summary>
        /// Both entries share KanaID 1003 and differ only in PiValue, 2201 versus 4592; the field
        /// order follows the list in ReadPast's remarks.
        /// </summary>
        private string[] MyReadPast = new string[] { "1003,月,1,0,2201,0,0,0,1",
                                                     "1003,月,1,0,4592,0,0,0,1" };

        /// <summary>
        /// Nothing in this class reassigns this field, so SBPhase always reports the default phase.
        /// </summary>
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        ///     在宅寝たきり老人総合診療料(constructer)
        /// </summary>
        public SBL1003HP()
        {
        }

        /// <summary>
        ///     新旧判定付きの論理ナンバーの配列
        /// </summary>
        /// <returns>新旧区分をあわせもった論理ナンバーの配列（パーサーでパースされる）</returns>
        /// <remarks>
        ///     "0-2210"...新しい論理
        ///     "1-2210"...古い論理
        ///     パーサーは呼び出し元責任で行う
        /// </remarks>
        public override UInt32[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        ///     呼び出し時の遡及指定方式。
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        ///     1レス目：呼び出し時の遡及指定方式。（KanaID・DataUmu・Table・GroupRel・PiValue・KoiFlg・InCount・OutCount・OrderBy）
        /// </remarks>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 初期処理（医科/ＤＰＣ共有）
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        ///     算定開始日
        /// </summary>
        /// <returns></returns>
        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        ///     算定終了日
        /// </summary>
        /// <returns></returns>
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        ///     SB処理フェーズ取得
        /// </summary>
        /// <returns></returns>
        public override Int16 SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        ///     論理チェック
        /// </summary>
        /// <param name="AlgoHandle">アルゴハンドル</param>
        /// <param name="AlgoRec">アルゴレコードナンバー</param>
        /// <param name="Algologic">アルゴ論理ナンバー</param>
        /// <param name="Algo_Hoken_if_buf">アルゴ保険組合せ</param>
        /// <remarks>
        /// 継承は不可
        /// 過去データ参照の指示方法
        /// 外部変数へのセットはしない（SBL_SET_INRYOU関数を使用する）
        /// </remarks>
        public override void CalcHP(Int32 AlgoHandle,
                                          Int32 AlgoRec,
                                          Int32 Algologic,
                                          Int32 Algo_Hoken_if_buf)
        {
            // Only forwards the four arguments; the rule itself is in CalcHP_Core.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        ///     実際の処理
        /// </summary>
        /// <remarks>
        ///     医科用の処理
        /// </remarks>
        protected override void CalcHP_Core()
        {   
            // The braces below form an ordinary C# block that runs whatever CK_INAI returns;
            // HOKEN_IF and HOKEN_END_IF must stay paired around it, in this order.
            HOKEN_IF(CK_INAI(HokenDefined.R_1MONTH, HokenDefined.TAIIN_RAIIN_NO));
            {   // 下記HOKEN_IF構文閉じるまで有効
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            }
            // With no HOKEN_ELSE, a failed check leaves this logic's result untouched here.
            HOKEN_END_IF();
        }
    }
}
