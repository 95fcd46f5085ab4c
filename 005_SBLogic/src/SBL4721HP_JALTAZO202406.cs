/*
 * Prices inpatient logic 4721 by length of stay and then applies the shared surcharge rules.
 * CalcHP_Core maps the stay count to one of three price columns, runs the amount n through the
 * inpatient reductions with j kept as the reference, and charges it once per day. It then adds a
 * summary sequence and enforces the exclusion between the severe-case surcharge and logic 4070.
 * Last it calls the surcharge helpers, some only when cm_Gaihaku returns false.
 */
using System;
using SBLBase;

namespace SBLogic
{
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None), System.Runtime.InteropServices.AutomationProxy(false)]
	public class SBL4721HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
	{
		//レセ電共通規則：[XXXXXX-X] 部分はレセプト電算処理開始時に置換されます//
		private string[] MyLogic = new string[]{"0-4721"};
		//過去レセ取得情報//
		private string[] MyReadPast = new string[]{"4721,入,0,1,4721,0,0,0,1"};
		//処理段階//
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		//[ FUNCTION] ロジック識別//
		public SBL4721HP_JALTAZO202406()
		{
		}
		public override UInt32[] GetLogicsHP()
		{
			return base.ParseMyLogic(MyLogic);
		}
		//[ FUNCTION] 過去何日分の送信データを参照するか//
		public override string[] ReadPast()
		{
			return(MyReadPast);
		}
		//[ FUNCTION] 初期化//
		public override void Init(object[] oVT)
		{
			//void型の配列を与位置引数に変換//
			base.Init(oVT);
		}
		//[ FUNCTION] 処理終了日を設定する//
		public override long ENDDATE()
		{
			return base.ENDDATE();
		}
		//
		// ロジックの適用段階を取得する
		public override Int16 SBPhase()
		{
			return MySBPhase;
		}
		//
		// 規則の個別実行
		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
		{
			//外部参照用変数操作系//
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}
		protected override void CalcHP_Core()
		{
			Int32 data_SBL;
			Int32 pre_ten;
			Int32 n;
			Int32 j;
			Int32 nyuin_nissu;
			Int32 count_nyuin_kaisu;
			Int32 index;
			//変数初期化//
			
			n = 0;
			
			j = 0;
			
			//
			//入院基本料　基本点数
			//
			pre_ten = base.MASTER_TEN(rec);
			
			//　入院日数・入院回数カウント
			base.COUNT_NYUIN_KIKAN_NISUU(out nyuin_nissu, out n /*入院回数*/, out count_nyuin_kaisu /*入院期間日数*/);
			
			index = 0;
			// Up to 30 gives column 1, up to 60 column 2 and up to 90 column 3. For example, 45
			// picks column 2, while 91 or more leaves index 0.
			if (count_nyuin_kaisu <= 30)
			{
				//３０日まで
				index = 1;
			}
			else if (count_nyuin_kaisu <= 60)
			{
				//６０日まで
				index = 2;
			}
			else if (count_nyuin_kaisu <= 90)
			{
				//９０日まで
				index = 3;
			}
			
			// With index 0 the price becomes 0 and no column code is set.
			if (index > 0)
			{
				n = (Int32)base.GETTEN_LOC(rec, index, 0);
				base.SETDENCD_LOC2(rec, index);
			}
			else
			{
				//９１日以降
				n = 0;
			}
			// j keeps the banded price from before the reductions, and it is the reference passed
			// to the reduction helpers and cm_Gaihaku.
			j = n;
			
			//********************************************************************
			//
			//　　減算
			//
			//********************************************************************
			//平成１４年度特定入院料の月途中における切り替え時の取扱いについて
			base.SBL_NYUIN_GENGAKU(rec, ref n, HokenDefined.TRUE, HokenDefined.TRUE, HokenDefined.FALSE, HokenDefined.FALSE);
			
			//
			//外泊日数がある場合
			//
			base.HOKEN_IF((HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1) && !(j == n));
			base.SET_NUM(ref j, n);
			base.HOKEN_END_IF();
			
			//
			//　 年間包括点数対象かの判定
			//
			base.cm_H14TokuteiNyuinGensan(rec, ref n);
			
			//
			//平成１４年度　特定入院料等の減算
			//
			base.cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref n, j);
			
			//
			//平成３０年度　入院基本料の減算
			//
			base.H30_NYUUIN_GENSAN(rec, HO_FLAG(), ref n, j);
			
			//レセプト電算の患者１日１単位の場合
			base.SANTEI_CK(HokenDefined.R_1DAY, 1, new UInt32[]{logic, 0}, n);
			
			
			//********************************************************************
			//
			//　　組み合わせ規則
			//
			//********************************************************************
			//  算定対象となる場合には、摘要条文を入力する。
			data_SBL = 0; //退避変数を初期化
			data_SBL = base.SBL_SEARCH_1_BY_LC(rec, 6327/*入院基本料  地域包括ケア入院医療管理２*/, (short)5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			base.HOKEN_IF(base.CHECK_KEISAN_HANNI(base.GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.H2604_START_DATE));
			base.HOKEN_IF(base.HOKEN_EXIST(data_SBL));
			// Nested inside the date and 6327 checks, a count of 30 or less gets sequence 21 and a
			// longer one gets 22.
			base.HOKEN_IF(count_nyuin_kaisu <= 30);
			base.SET_HOKEN_SEQ3(rec, 21); //摘要条文;
			base.HOKEN_ELSE();
			base.SET_HOKEN_SEQ3(rec, 22); //摘要条文;
			base.HOKEN_END_IF();
			base.HOKEN_END_IF();
			base.HOKEN_END_IF();

			//[ 介護医療院重症者受入れ体制強化加算]
			base.HOKEN_IF(base.HOKEN_EXIST(base.SBL_SEARCH_1_BY_LC_ARRAY(rec, new uint[]{1308, 1309, 4656, 0}, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
			// This branch needs any of records 1308, 1309 or 4656 to exist, HO_FLAG to be true and
			// the record to lack the HO_MUKOU bit. Only then does the call redirect to logic 4722
			// and mark an existing 4070 surcharge record HO_MUKOU.
			if (base.HO_FLAG() && ((base.CK_HOKEN_REC_STATUS(rec) & HokenDefined.HO_MUKOU) == 0))
			{
				//重症者受入れ体制強化加算を入力した場合、介護医療院リハ・栄養・口腔連携加算2は算定できない
				base.RedirectLogicHP(base.PHALGO_STRUCT(), rec, rec, 4722);
				data_SBL = base.SBL_SEARCH_1_BY_CODE_AND_LC(rec, HokenDefined.CM_KASAN, -1, -1, 4070, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
				if (base.HOKEN_EXIST(data_SBL))
				{
					base.SBL_JYOUTAI_KETUSTEI(data_SBL, 4070, HokenDefined.HO_MUKOU); //介護医療院リハ・栄養・口腔連携加算2
				}
			}
			base.HOKEN_END_IF();
			
			//
			//外泊日数がある場合１月に１回(保険種別毎)
			//
			//算定してない場合
			base.HOKEN_IF(base.cm_Gaihaku(rec, logic, HO_FLAG(), j) == false);
			base.cm_SeiShinKaSoChi_Kasan(rec, logic, base.HO_FLAG());
			base.cm_SeiShinKaOukyu_Kasan(rec, logic, base.HO_FLAG());
			base.cm_RinShouKenshuu_Kasan(rec, logic, base.HO_FLAG());
			base.cm_Ritou_Kasan(rec, logic, base.HO_FLAG());
			base.cm_HiTeikeiKouSeisinByouYaku_Kasan(rec, logic, base.HO_FLAG());//病院における非定型抗精神病薬治療加算
			// The psychiatric, training, remote-area and antipsychotic surcharges above apply only
			// when cm_Gaihaku returns false. The calls below run each time.
			base.HOKEN_END_IF();
			
			//
			//外泊日数に関係なく常に1月に1回(保険種別毎)
			//
			// ［栄養管理実施加算］
			base.cm_EiyouKanriJisshi_kasan(rec, logic, base.HO_FLAG());
			// ［医療安全対策実施加算］
			base.cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, base.HO_FLAG());
			// ［褥瘡患者管理加算］
			base.cm_JyokusouKanjaKanri_kasan(rec, logic, base.HO_FLAG());
			// ［褥瘡対策等の高リスク患者ケア加算］
			base.cm_JyokusouHiRiskKanjaCare_kasan(rec, logic, base.HO_FLAG());
			// ［超急性期脳卒中加算］
			base.cm_ChouKyuseikiNousocchuu_Kasan(rec, logic, base.HO_FLAG());
			// ［医師事務作業補助体制加算］
			base.cm_IshiJimuSagyouHojoTaisei_Kasan(rec, logic, base.HO_FLAG());
			// ［精神科身体合併症管理加算］
			base.cm_SeishinkaShintaiGappeishouKanri_Kasan1(rec, logic, base.HO_FLAG());
			// ［二類感染症患者療養環境特別加算］
			cm_NiruiKansenshouKanjaRyouyou_Kasan_new(rec, logic, base.HO_FLAG());

        } //SBL_4721_CalcHP
	}
}
