using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// 点滴ライン同時挿入加算について
    /// </summary>
    [Guid("0eb6c839-785b-4672-b331-e952df46d56c")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL2912HP : SBLBaseHP, ISBLogicHP
    {
        // 対象SBLロジック番号
        private string[] MyLogic = new string[]{
	        "0-2912",
	        "0-2913"
	    };
        // 過去参照項目セットオリジナルは空です。
        private string[] MyReadPast = new string[]{};

        // その他項目
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;


        public SBL2912HP()
        {
        }

        /// <summary>
        /// 対象ロジック番号
        /// </summary>
        /// <returns></returns>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 過去参照項目
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// 開始日
        /// </summary>
        /// <returns></returns>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// 終了日
        /// </summary>
        /// <returns></returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// フェーズ
        /// </summary>
        /// <returns></returns>
        public override short SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// 算定判定
        /// </summary>
        /// <param name="AlgoHandle"></param>
        /// <param name="AlgoRec"></param>
        /// <param name="Algologic"></param>
        /// <param name="Algo_Hoken_if_buf"></param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            // 共通部分などが実施されているのでオーバーライド関数内で続けます。
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// 算定判定関連のオリジナル処理
        /// </summary>
        protected override void CalcHP_Core()
        {
            // 2686から2900に包含関係を変更
            // 起算日起算		
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 4);
        }

    }
}
