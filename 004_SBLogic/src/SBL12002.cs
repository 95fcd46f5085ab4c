using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;

using SBLBase;
using static SBLBase.HokenDefined;

/****************************
この医療保険用ロジックで使用可能なメソッドを使う場合、
using static SBLBase.HokenFunctions;
を追記した上で、
ToLower()
を省略して使用してください。
*****************************/

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("5463c4ab-6df3-42df-b9f2-fcb3d9a7d7a7")]
    [AutomationProxy(false)]
    public class SBL12002 : SBLBaseHP, ISBLogicHP
    {
        #region Defined
        /// <summary> 当ロジックで使用するロジック設定文 </summary>
        string[] MyLogic = { "0-12002" };
        /// <summary> 当ロジックで使用する過去データ </summary>
        string[] MyReadPast = { "12002,月,12,1,12002,0,0,0,35" };
        Int16 MySBPhase = SBPHASE_DEFAULT;
        #endregion

        /// <summary>
        /// 治療アルゴリズムの初期化。
        /// </summary>
        /// <param name="oVT">ロジック設定文に付加されたオプション</param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// ロジック 開始期間（YYYYMMDD形式）
        /// </summary>
        /// <returns></returns>
        public override Int64 STARTDATE()
        {
            // Start and end dates come from the base class, so the empty core applies over
            // whatever range the base allows.
            return base.STARTDATE();
        }

        /// <summary>
        /// ロジック 終了期間（YYYYMMDD形式）
        /// </summary>
        /// <returns></returns>
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// 査定期数（YYYYMM形式）
        /// </summary>
        /// <returns></returns>
        public override Int16 SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// アルゴリズム実行。
        /// </summary>
        /// <param name="AlgoHandle">アルゴリズムのハンドル</param>
        /// <param name="AlgoRec">処理対象のレコード番号</param>
        /// <param name="Algologic">処理対象のロジック Ｆコード</param>
        /// <param name="Algo_Hoken_if_buf">処理対象のIFの、保険者内部の形式での名称および請求年月（右寄せ スペース埋め）</param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// 治療アルゴリズムで使用するロジックを、ロジック設定文の各行に対応した配列にして返します。
        /// </summary>
        /// <returns>ロジック設定文の解析結果</returns>
        public override UInt32[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// ロジック
        /// </summary>
        protected override void CalcHP_Core()
        {
            // 200904で増減点対象として作られたロジックです
            // 現時点で増減点対象ではありません
            // 施術所が奇数月に施術の無い月から施術開始した場合に
            //  対象となることは把握しております
        }

        /// <summary>
        /// 当ロジックで使用する過去データを返します。
        /// </summary>
        /// <returns>過去データ</returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }
    }

}
