/*
 * Handles logic 18112 with a single call, SBL_YUKOU_HI_TEN_LC, on the current record with category
 * 5 and this class's logic number. No past data is requested. The remaining members only forward
 * to the base class or return the fields.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;


namespace SBLogic
{
    /// <summary>
    ///  HP特別対象の計算・トレースバッククラス(レセプト試算用)
    ///  （自動生成　変更は手動で行ってください）
    /// </summary>
	[Guid("C8B1504A-5739-49c7-B381-CEBE0908BE2D")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL18112HP : SBLBaseHP, ISBLogicHP
    {
        #region フィールド
        private string[] MyLogic = { "0-18112" };
        /// <summary>
        /// An empty array means ReadPast asks for no past data, so the calculation relies only on
        /// the current record.
        /// </summary>
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        #endregion

        #region その他インターフェース
        /// <summary>
        /// 保険データの計算領域の取得を行うメソッドです
        /// </summary>
        /// <returns></returns>
        public override uint[] GetLogicsHP() { return ParseMyLogic(MyLogic); }
        /// <summary>
        /// 初期化時処理
        /// </summary>
        /// <param name="oVT">掲示テーブル</param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }
        public override long STARTDATE() { return base.STARTDATE(); }
        public override long ENDDATE() { return base.ENDDATE(); }
        public override short SBPhase() { return MySBPhase; }
        /// <summary>
        /// 過去参照データの指定
        /// 
        /// 例 、"ＩＤ,月λ,0,1,発生月,0,0,0,1、　
        /// </summary>
        /// <returns>過去参照データ名配列</returns>
        public override string[] ReadPast() { return MyReadPast; }
        #endregion

        #region SBLogicHPメソッド
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        #endregion
        
		//以下は医科レセプト試算用   計算ロジック部
        protected override void CalcHP_Core()
        {
        	// The whole rule for this logic is this one base call. It is given rec, category 5,
        	// the current logic and a final 1. Any search and recording happen inside the base.
        	SBL_YUKOU_HI_TEN_LC(rec, 5, 0, 0, 0, 0, 0, logic, 1);
        }
    }
}
