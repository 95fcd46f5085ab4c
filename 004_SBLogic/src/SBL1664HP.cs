/*
 * Adds the one-time item for logic 1664 to the monthly total. It first looks up two earlier items
 * under LC 5907 and one under 6393. It then picks code 1026 or 1009 from the date and whether the
 * 6393 item exists. When the conditions hold, it creates an item under KENTAIHANDAN with that
 * code. When the 5907 item found with arguments 57 exists instead, it marks the item already
 * created under that code as HO_MUKOU. The HOKEN_IF/HOKEN_ELSE/HOKEN_END_IF calls are ordinary
 * method calls, not C# branches, so every call between them must stay paired and in order.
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
	[Guid("6230575e-f889-4f2e-ad89-209ec1184f6e")]
	[ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1664HP : SBLBaseHP, ISBLogicHP
    {
        #region フィールド
        /// <summary>
        /// Calculation range for this class, turned into the uint array by the base's ParseMyLogic
        /// in GetLogicsHP.
        /// </summary>
        private string[] MyLogic = { "0-1664" };
        /// <summary>
        /// Following the field layout in the ReadPast summary, both entries read past data for this
        /// logic's month: one for name 1083 and one for name 1664.
        /// </summary>
        private string[] MyReadPast = { "1664,月,0,1,1083,0,0,0,1",
"1664,月,0,1,1664,0,0,0,1" };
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
        	int hspMail = 0;
        	int hspRyou = 0;
        	
            	// Both searches use LC 5907 with category 5 and differ only in the last two
            	// arguments (1,1 versus 57,57). Each result is an index into hoken and is tested
            	// only through HOKEN_EXIST before use.
            	hspMail = SBL_SEARCH_1_BY_LC(rec, 5907, 5, 0, 0, 0, 0, 0, 0, 0, 1, 1);
            	hspRyou = SBL_SEARCH_1_BY_LC(rec, 5907, 5, 0, 0, 0, 0, 0, 0, 0, 57, 57);
            	
            	var hokenKuId = 0;
            	var hokenKuCode = 1009;
            	
            	// Passing R_MUKOU_MUSHI_REC changes which 6393 records count. Only whether the
            	// result exists matters here, and it decides the code below.
            	hokenKuId = SBL_SEARCH_1_BY_LC(rec, 6393, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            	
            	// Code 1026 can apply only inside the H2804 to KEISAN_END_DATE range. Outside it,
            	// hokenKuCode keeps the 1009 it was set to above.
            	HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE));
            	
            	if (HOKEN_EXIST(hokenKuId))
            	{
            		SET_NUM(ref hokenKuCode, 1026);
            	}
            	else
            	{
            		SET_NUM(ref hokenKuCode, 1009);
            	}
            	
            	HOKEN_END_IF();
            	
            	// 1回算定
            	HOKEN_IF(HokenDefined.kasan_handan &&
            	          !(HOKEN_EXIST(hspMail) && hoken[hspMail].MASTER_TEN() == 1) &&
            	          HOKEN_NOT_EXIST(hspRyou));
            	
            	// Nested inside the one-time condition opened just above: kasan_handan is on,
            	// hspMail is absent or its master point is not 1, and hspRyou is absent. This
            	// inner check then picks between the current code and the fixed 1009 form.
            	HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE));
            	
				// Creates the item with the code chosen above, 1026 or 1009. GETTEN_CODE gets 0 as
				// its third argument here and 1 in the fallback below.
				CHECKANDMAKE_HOKEN_CHIGAI_MUSHI(HokenDefined.R_CAL_1M, HokenDefined.KENTAIHANDAN, hokenKuCode,
			                        ((IMCINF07)HokenDefined.HC07).GetKUName((short)HokenDefined.KENTAIHANDAN, hokenKuCode),
			                        GETTEN_CODE(HokenDefined.KENTAIHANDAN, hokenKuCode, 0,
			                                                        HokenDefined.TEN_KEN_HAN_NOUHA()));
			    
			    HOKEN_ELSE();
			    
				// Before the H2804 range the code is always 1009 and GETTEN_CODE gets 1, whatever
				// the 6393 search found.
				CHECKANDMAKE_HOKEN_CHIGAI_MUSHI(HokenDefined.R_CAL_1M, HokenDefined.KENTAIHANDAN, 1009,
			                        ((IMCINF07)HokenDefined.HC07).GetKUName((short)HokenDefined.KENTAIHANDAN, 1009),
			                        GETTEN_CODE(HokenDefined.KENTAIHANDAN, 1009, 1,
			                                                        HokenDefined.TEN_KEN_HAN_NOUHA()));
			    
			    // Closes only the date check. The one-time condition stays open so the
			    // HOKEN_ELSE_IF below can attach to it.
			    HOKEN_END_IF();

            	// When hspRyou exists the already calculated item is made invalid instead of
            	// adding a new one.
            	HOKEN_ELSE_IF(HOKEN_EXIST(hspRyou)); //３回以降無料とした場合
            	
            	// Reuses hokenKuId for a different search: the KENTAIHANDAN item already present
            	// under hokenKuCode, so the code chosen earlier must match the one used when the
            	// item was created.
            	hokenKuId = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.KENTAIHANDAN, hokenKuCode, -1, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            	HOKEN_IF(HOKEN_EXIST(hokenKuId));
            	
            	// 算定した保険で無料にする
            	SBL_JYOUTAI_KETUSTEI(hokenKuId, logic, HokenDefined.HO_MUKOU);
            	
            	HOKEN_END_IF();
				// Closes the outer one-time condition. Removing either END_IF would leave the
				// base's condition nesting unbalanced.
				HOKEN_END_IF();
            	
        }
    }
}
