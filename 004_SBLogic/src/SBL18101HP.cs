/*
 * Handles logic 18101. If an item under LC 18107 with category 6 is found, that item is counted
 * through SBL_SANTEI at its own master point with a count of 1. Otherwise nothing is recorded. The
 * interface members only forward to the base class or return the fixed fields.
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
	[Guid("1EAD39DD-5E0C-4c3f-8E14-DED69999F56B")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
	public class SBL18101HP : SBLBaseHP, ISBLogicHP
    {
        #region フィールド
        /// <summary>
        /// The range string is turned into the logic array by ParseMyLogic in GetLogicsHP.
        /// </summary>
        private string[] MyLogic = { "0-18101" };
        /// <summary>
        /// In the layout given in the ReadPast summary, this requests this month's past data for
        /// name 18101, so earlier results of this logic are available.
        /// </summary>
        private string[] MyReadPast = { "18101,月,0,1,18101,0,0,0,1"};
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
        /// 参照データ名,期間,名前１(0は月初め）,期間,名前2(255は最新）,参照数,変更した月を計算するか,発生時点,診療識別
        /// /// 例 、"5802,月,0,1,5710,255,0,0,1"</string>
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
        	int hokenKuId;
        	
        	// The result is an index into hoken. HOKEN_EXIST decides whether the SBL_SANTEI call
        	// inside the block takes effect.
        	hokenKuId = SBL_SEARCH_1_BY_LC(rec, 18107, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
        	
        	HOKEN_IF(HOKEN_EXIST(hokenKuId));
        	
        	// The point value is read from the found item, hoken[hokenKuId], not from rec. So the
        	// item counted uses the found record's master point, with 1 as the final argument.
        	SBL_SANTEI(hokenKuId, rec, 18107, hoken[hokenKuId].MASTER_TEN(), 1);
        	
        	HOKEN_END_IF();
        }
    }
}
