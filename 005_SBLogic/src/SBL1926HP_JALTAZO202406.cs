/*
 * Prices inpatient logic 1926 for one record and then applies the shared surcharge rules.
 * CalcHP_Core starts from the master points and lets a severity lookup and three companion-record
 * searches pick a price column index. It then passes the amount through the inpatient reduction
 * helpers before charging it once per patient per day. pre_ten keeps the pre-reduction amount for
 * the overnight-leave check that gates the training and remote-area surcharges. The HOKEN_IF,
 * HOKEN_ELSE and HOKEN_END_IF calls form the conditional blocks, so they must stay paired and
 * nested.
 */
using System;
using SBLBase;

namespace SBLogic
{
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None), System.Runtime.InteropServices.AutomationProxy(false)]
	public class SBL1926HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
	{
		//レセ電共通規則：[XXXXXX-X] 部分はレセプト電算処理開始時に置換されます//
		private string[] MyLogic = new string[]{"0-1926"};
		//過去レセ取得情報//
		private string[] MyReadPast = new string[]{"1926,日,0,1,1926,0,0,0,1"};
		//処理段階//
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		//[ FUNCTION] ロジック識別//
		public SBL1926HP_JALTAZO202406()
		{
		}
		public override UInt32[] GetLogicsHP()
		{
			return(base.ParseMyLogic(MyLogic));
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
			return(base.ENDDATE());
		}
		//
		// ロジックの適用段階を取得する
		public override Int16 SBPhase()
		{
			return(MySBPhase);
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
			Int32 ten;
			Int32 ret;
			Int32 index;
			//変数初期化//
			
			data_SBL = 0;
			
			pre_ten = 0;
			
			ten = 0;
			
			ret = 0;
			
			index = 0;
			
			pre_ten = MASTER_TEN(rec);//点数取得
			ten = pre_ten;

			// A positive return replaces the points directly. The out index may also be set here,
			// and a nonzero index stops the later 16451 search from counting.
			ret = base.GetJuydoIshikiShougai(rec, out index);
			if (ret > 0)
			{
				ten = ret;
			}
			
			// The searches run in a fixed order that sets precedence: 16373 overrides 16372, and
			// 16451 counts only if nothing has set index so far. For example, finding both 16372
			// and 16373 leaves index 3.
			data_SBL = base.SBL_SEARCH_1_BY_LC(rec, 16372, (short)6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
			if (base.HOKEN_EXIST(data_SBL))
			{
				index = 4;
			}
			data_SBL = base.SBL_SEARCH_1_BY_LC(rec, 16373, (short)6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

			if (base.HOKEN_EXIST(data_SBL))
			{
				index = 3;
			}
			data_SBL = base.SBL_SEARCH_1_BY_LC(rec, 16451, (short)6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
			if ((index == 0) && base.HOKEN_EXIST(data_SBL))
			{
				index = 5;
			}
			
			// A column index replaces ten outright, including any value taken from the severity
			// lookup.
			if (index > 0)
			{
				ten = (Int32)base.GETTEN_LOC(rec, index, 0);
				base.SETDENCD_LOC(rec, index);
			}
			
			//
			//　　減算
			//
			//平成１４年度特定入院料の月途中における切り替え時の取扱いについて
			SBL_NYUIN_GENGAKU(rec, ref ten, HokenDefined.TRUE, HokenDefined.TRUE, HokenDefined.FALSE, HokenDefined.FALSE);
			
			//
			//外泊日数がある場合
			//
			base.HOKEN_IF((HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1) && (pre_ten != ten));
			// When there are overnight-leave days and the reduction changed the amount, pre_ten
			// follows the reduced value, so cm_Gaihaku later receives it. Otherwise pre_ten stays
			// at the master points.
			base.SET_NUM(ref pre_ten, ten);
			base.HOKEN_END_IF();
			
			//
			//　 年間包括点数対象かの判定
			//
			base.cm_H14TokuteiNyuinGensan(rec, ref ten);
			
			//
			//平成１４年度　特定入院料等の減算
			//
			base.cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref ten, MASTER_TEN(rec));
			
			//
			//平成３０年度　入院基本料の減算
			//
			base.H30_NYUUIN_GENSAN(rec, HO_FLAG(), ref ten, MASTER_TEN(rec));
			
			// Before the H2404 start, a logic 18026 record is charged only when IS_NYUIN_KAISHI
			// holds for this record; otherwise it is marked HO_MUKOU.
			if (base.CHECK_KEISAN_HANNI(base.GET_KEISAN_DATE(), 0, HokenDefined.H2404_START_DATE))
			{
				data_SBL = base.SBL_SEARCH_1_BY_LC(rec, 18026, (short)6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
				base.HOKEN_IF(base.HOKEN_EXIST(data_SBL));
				base.HOKEN_IF(base.IS_NYUIN_KAISHI(rec));
				base.SBL_SANTEI(data_SBL, rec, 18026, base.MASTER_TEN(data_SBL), 1);
				base.SETDENCD_LOC(data_SBL, 3);
				base.HOKEN_ELSE();
				base.SBL_JYOUTAI_KETUSTEI(data_SBL, 18026, HokenDefined.HO_MUKOU);
				base.HOKEN_END_IF();
				base.HOKEN_END_IF();
			}
			
			//レセプト電算の患者１日１単位の場合
			base.SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, ten);
			
			if (base.CHECK_KEISAN_HANNI(base.GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE) && index > 0)
			{
				base.SETDENCD_LOC(rec, index);
			}
			
			
			//********************************************************************
			//
			//　　組み合わせ規則
			//
			//********************************************************************

			//摘要条文を入力する。
			data_SBL = base.SBL_SEARCH_1_BY_LC(rec, 6327/*入院基本料  地域包括ケア入院医療管理２*/, (short)5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			// Between the H2404 and H2604 starts, a logic 6327 record adds summary sequence 21 to
			// this record.
			base.HOKEN_IF(base.CHECK_KEISAN_HANNI(base.GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.H2604_START_DATE));
			base.HOKEN_IF(base.HOKEN_EXIST(data_SBL));
			base.SET_HOKEN_SEQ3(rec, 21);
			base.HOKEN_END_IF();
			base.HOKEN_END_IF();
			
			base.cm_ChouJyuushou_JyunChouJyushou_Kasan(rec, logic, base.HO_FLAG());
			
			//
			//↓↓↓ここから月に1回の計算↓↓↓
			//
			//外泊日数がある場合１月に１回(保険種別毎)
			//
			base.HOKEN_IF(cm_Gaihaku(rec, logic, base.HO_FLAG(), pre_ten) == false);

			{
				//算定してない場合
				base.cm_RinShouKenshuu_Kasan(rec, logic, base.HO_FLAG());
				base.cm_Ritou_Kasan(rec, logic, base.HO_FLAG());
			}
			// Closing the cm_Gaihaku block here means the training and remote-area surcharges
			// apply only when cm_Gaihaku returns false. The surcharge calls below run in every
			// case.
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
			// ［退院支援計画作成加算］
			base.cm_TaiinShienKeikakuSakusei_Kasan(rec, logic, base.HO_FLAG());
			// ［退院支援加算］
			base.cm_Taiin_Kasan_ro(rec, logic, base.HO_FLAG());
			// ［救急搬送受入加算］
			base.cm_KyukyuHansouUkeire_Kasan(rec, logic, base.HO_FLAG());
			// ［二類感染症患者療養環境特別加算］
			cm_NiruiKansenshouKanjaRyouyou_Kasan_new(rec, logic, base.HO_FLAG());
		}
	}
}
