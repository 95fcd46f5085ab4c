/*
 * Variant of the logic 1912 add-on for SBLBaseHP_JALTAZO201804, with the same steps as SBL1912HP
 * but different rules. Besides the KENSANAIYOU_MAX codes, an existing 18101 item also makes khi
 * searchable, and an 18101 item can serve as khi when no code item is found. The age limit is
 * always 3, with fixed rates of 1.0 for a newborn and 0.7 for an infant, not chosen by date. The
 * add-on is again rounded(old × rate × (1 + percent)) minus the new total, stored at hospitalIdx.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;


namespace SBLogic
{
    /// <summary>
    ///  HP増減価計算クラス (レセプト試算用)
    /// </summary>
	[ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1912HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
    {
        #region フィールド
        private string[] MyLogic = { "0-1912" };
        /// <summary>
        /// The four past-data entries share name 1912 for the month and differ only in the fifth
        /// field, as laid out in the ReadPast format.
        /// </summary>
        private string[] MyReadPast = { "1912,月,0,1,1912,0,0,0,1", //発生時点
                                        "1912,月,0,1,5995,0,0,0,1", // 交通障害対象 加算 
                                        "1912,月,0,1,5996,0,0,0,1", // 無傷病対象加算
									    "1912,月,0,1,5997,0,0,0,1"}; // 資格緊急回復対象加算
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        #endregion
        public SBL1912HP_JALTAZO201804(){
        }// ....... fin constructor SBL1912HP_JALTAZO201804

        #region その他インターフェース
        public override uint[] GetLogicsHP() { return ParseMyLogic(MyLogic); }
        public override string[] ReadPast() { return MyReadPast; }
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }// ....... fin Init

        public override long STARTDATE() { return base.STARTDATE(); }
        public override long ENDDATE() { return base.ENDDATE(); }
        public override short SBPhase() { return MySBPhase; }
        #endregion

        #region SBLogicHPメソッド
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }// ....... fin CalcHP
        #endregion

        #region ロジック部
        protected override void CalcHP_Core()
        {
            int nenreiLimit = 0;
            int khi = 0, khusi2=0;	// 乳幼児減点回避区分
            string mess = "";
            int hospitalIdx = 0;
            Array algo_top = new int[5];
            double syoni_percent=0.0;
            double kasan_rate=0.0;
            double old_kasan_ten;
            double new_shotei_ten=0.0;
            int xYouki=0;
            //増減価しないデータ
            long f0084_00 = hoken[rec].MASTER_TEN();
            // Records whose master point is above a non-zero id_sum get no add-on. With master 100
            // and id_sum 80 the method returns; with id_sum 0 it goes on.
            double f4174 = hoken[rec].id_sum;
            	
        	// コメント等の記録でない、かつ 増減価しないデータ
            if ((f0084_00 > f4174) && (f4174 != 0))
        	{
        		// 増減価しない 更新データ
        		return;
        	}
            
            if (CheckHokenChigai(rec) == 2)    //その他共通保険チェック
          	{
          		khusi2 |= HokenDefined.R_SAME_HOKEN3;
          	}
	        hospitalIdx = SBL_SEARCH_1_BY_CODE(rec,hoken[rec].OYA_ID3(), hoken[rec].OYA_NCODE(),
              							-1, 2, 0, 80,
              							0, 208, HokenDefined.R_SAME_BUI | HokenDefined.R_MUKOU_MUSHI_REC | khusi2, 0, 0, 0, 0);// 親保険 
	        // The SAME_ID_KO search replaces the parent found just above. R_SAME_HOKEN2 is added
	        // only after it, so it reaches the khi searches but not this one.
	        if  (CheckHokenChigai(rec) == 1)         //医科/歯科同一公費対応
	        {
	            hospitalIdx = SBL_SEARCH_1_BY_CODE_SAME_ID_KO(rec,hoken[rec].OYA_ID3(), hoken[rec].OYA_NCODE(),
              							-1, 2, 0, 80,
              							0, 208, HokenDefined.R_SAME_BUI | HokenDefined.R_MUKOU_MUSHI_REC | khusi2, 0, 0, 0, 0);// 親保険
	            khusi2 |= HokenDefined.R_SAME_HOKEN2;
	        }
	        khi = HokenDefined.NOT_EXIST;
        	// C# precedence groups this as (SHOCHI is KENSANAIYOU_MAX and NCODE is 4404 or 4418)
        	// or (an 18101 item exists ignoring R_MUKOU_MUSHI_REC). So an 18101 item alone is
        	// enough to search for khi.
        	HOKEN_IF(hoken[rec].SHOCHI_ID3() == HokenDefined.KENSANAIYOU_MAX && (hoken[rec].SHOCHI_NCODE() == 4404 || hoken[rec].SHOCHI_NCODE() == 4418) || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 18101, 6, 0, 0, 0, 0,HokenDefined.R_MUKOU_MUSHI_REC,0,0,0,0)));
            if  (CheckHokenChigai(rec) == 1)   //医科/歯科同一公費対応
            {
           		SET_NUM(ref khi, SBL_SEARCH_1_BY_CODE_ARRAY_SAME_ID_KO(rec,
									new int[]{ HokenDefined.KENSANAIYOU_MAX , HokenDefined.KENSANAIYOU_MAX , 0 },
									new int[]{ 4404 , 4418 , 0 }, 
									new int[]{ -1, -1, 0 }, 2, 0, 80, 0, 208, HokenDefined.R_MUKOU_MUSHI_REC | khusi2, 0, 0, 0, 0));           
		        // If neither code item is found, khi falls back to an 18101 item searched with the
		        // same range and flags.
		        if (HOKEN_NOT_EXIST(khi))
        			SET_NUM(ref khi, SBL_SEARCH_1_BY_LC_SAME_ID_KO(rec, 18101, 2, 0, 80, 0, 208, HokenDefined.R_MUKOU_MUSHI_REC | khusi2, 0, 0, 0, 0));
            }
            else
	        {
           		SET_NUM(ref khi, SBL_SEARCH_1_BY_CODE_ARRAY(rec,
									new int[]{ HokenDefined.KENSANAIYOU_MAX, HokenDefined.KENSANAIYOU_MAX, 0 },
									new int[]{ 4404, 4418, 0 }, 
									new int[]{ -1, -1, 0 }, 2, 0, 80, 0, 208, HokenDefined.R_MUKOU_MUSHI_REC | khusi2, 0, 0, 0, 0));           
		        // Same fallback as in the SAME_ID_KO branch, using the plain LC search.
		        if (HOKEN_NOT_EXIST(khi))
       				SET_NUM(ref khi, SBL_SEARCH_1_BY_LC(rec, 18101, 2, 0, 80, 0, 208, HokenDefined.R_MUKOU_MUSHI_REC | khusi2, 0, 0, 0, 0));
			}
        	HOKEN_END_IF();
            // Inside the H2604 range, a 1104 item for rec is redirected to logic 1912. The same
            // redirect runs again after GENNGAKU below.
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE))
            {
                xYouki = SBL_SEARCH_1_BY_LC(rec, 1104, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                if (HOKEN_EXIST(xYouki))
                {
                    RedirectLogicHP(PHALGO_STRUCT(), xYouki,
                                                    1912, 1104);				// ロジック番号1912（SBL1912HP）にリダイレクト
                }
            }
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 14371, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
        		SET_NUM(ref hospitalIdx, SBL_SEARCH_1_BY_CODE(rec, hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(),
                                                        -1, 2, 0, 80, 0, 208,HokenDefined.R_SAME_BUI|HokenDefined.R_MUKOU_MUSHI_REC,0,0,0,0));
        	HOKEN_END_IF();
        	// Unreduced total taken before GENNGAKU. When there is no mismatch it also becomes
        	// new_shotei_ten, so the add-on is then just the percentage.
        	old_kasan_ten = SUM_SHOTEI_TEN(1);
        	//HP全額不一致計算ここから
        	HOKEN_IF((((HOKEN_EXIST(hospitalIdx) && hoken[hospitalIdx].IS_NOT_SAME_SHOHOU(rec)) ||
        			(HOKEN_EXIST(khi) && hoken[khi].IS_NOT_SAME_SHOHOU(rec))) && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec,5867,6,0,0,0,0,HokenDefined.R_MUKOU_MUSHI_REC,0,0,0,0))));
        	if (HO_FLAG())
            {
                kasan_rate = 0.9;
                GENNGAKU(kasan_rate, 3);				// 丸め区分は３
                if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE))
                {
                    xYouki = SBL_SEARCH_1_BY_LC(rec, 1104, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                    if (HOKEN_EXIST(xYouki))
                    {
                        RedirectLogicHP(PHALGO_STRUCT(), xYouki,
                                                        1912, 1104);				// ロジック番号1912（SBL1912HP）にリダイレクト
                    }
                }
                new_shotei_ten = SUM_SHOTEI_TEN(1);
            }
            else
            {
                kasan_rate = 1.0;			//乗率はなし
                new_shotei_ten = old_kasan_ten;
            }
            //ここまで不一致計算
            HOKEN_END_IF();

        	// Fixed at 3 for every date, so ages 0 to 2 get the infant add-on.
        	SET_NUM(ref nenreiLimit, 3);
        	HOKEN_IF(hoken[rec].IsSHINSEIJI());
            // A newborn add-on of 1.0 doubles the base. For example, with old 100, rate 1.0 and
            // new 100, the result is 200 − 100 = 100 added.
            SET_NUM(ref syoni_percent, 1.0);
            SET_NUM(ref mess, "新生児加算");
            // hospitalIdx is passed by ref, and SETDENCD_LOC then sets the slip total at that
            // location for the newborn path only.
            KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, HokenDefined.CM_SHOCHI_SHOU, R4SHA5NYU(old_kasan_ten * kasan_rate * (1 + syoni_percent)) - new_shotei_ten, ref hospitalIdx, mess);
            if (HO_FLAG()) rec = REC();
            SETDENCD_LOC(hospitalIdx, 1);													// 伝票合計
            
            if ( HO_FLAG() && SBL_SEARCH_BY_LC(rec, 4932, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref algo_top) >= 2 )
            {
                ((IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), 4932, 18136, 1);
            }

			HOKEN_ELSE_IF(hoken[rec].NENREI() < nenreiLimit);  
            // Infant rate 0.7. With a mismatch, for example old 100, rate 0.9 and new 90: 100 ×
            // 0.9 × 1.7 = 153, so 153 − 90 = 63 added.
            SET_NUM(ref syoni_percent, 0.7);
            SET_NUM(ref mess, "乳幼児加算");
            // After this add-on, rec is taken from REC() before the 4932 count, the same as in the
            // newborn branch.
            KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, HokenDefined.CM_SHOCHI_SHOU, R4SHA5NYU(old_kasan_ten * kasan_rate * (1 + syoni_percent)) - new_shotei_ten, ref hospitalIdx, mess);
            if (HO_FLAG()) rec = REC();
            
            if ( HO_FLAG() && SBL_SEARCH_BY_LC(rec, 4932, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref algo_top) >= 2 )
            {
                ((IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), 4932, 18136, 1);
            }

			// Closes the newborn/infant chain opened at IsSHINSEIJI. The HOKEN_IF and HOKEN_END_IF
			// calls must stay paired.
			HOKEN_END_IF();
        } // ....... fin CalcHP_Core
        #endregion        // ....... fin ロジック部

    }// ....... fin SBL1912HP_JALTAZO201804
}
