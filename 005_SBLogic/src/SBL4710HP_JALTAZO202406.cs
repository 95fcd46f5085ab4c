/*
 * Prices inpatient logic 4710, deducting when a logic 981 record exists, then applies surcharge
 * rules including the ICU support surcharge 18030. Unlike logic 1926, pre_ten ends as the charged
 * amount. tensu keeps the value after SBL_NYUIN_GENGAKU and is passed as the reference to the
 * reduction helpers and cm_Gaihaku. The braces after the HOKEN_IF calls are plain C# blocks; the
 * branches are formed only by the HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF calls, which must stay
 * paired.
 */
using System;
using SBLBase;

namespace SBLogic
{
	public class SBL4710HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
	{
		//レセ電共通規則：[XXXXXX-X] 部分はレセプト電算処理開始時に置換されます//
		private string[] MyLogic = new string[]{ "0-4710" };
		//過去レセ取得情報//
		private string[] MyReadPast = new string[]{};
		//処理段階//
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		//[ FUNCTION] ロジック識別//
		public SBL4710HP_JALTAZO202406()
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
			Int32 tensu;
			Int32 pre_ten;
			Int32 n;
			Int32 j;
			Int32 data_SBL;
			bool FG;
			//変数初期化//
			
			n = 0;
			
			j = 0;
			
			data_SBL = 0;
			
			tensu = 0;
			
			FG = false;

			pre_ten = base.MASTER_TEN(rec);
			
			data_SBL = base.SBL_SEARCH_1_BY_LC(rec, 981/*地域包括ケア入院医療管理料２以外*/, (short)4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			
			base.HOKEN_IF(base.CHECK_KEISAN_HANNI(base.GET_KEISAN_DATE(), HokenDefined.H1810_START_DATE, HokenDefined.KEISAN_END_DATE)==true && base.HOKEN_EXIST(data_SBL)==true);
			{
				// From the H2604 start, the price comes from column 1, with the master points less
				// 14 as the third argument. Before that date, 14 is simply subtracted, so 1000
				// becomes 986.
				base.HOKEN_IF(base.CHECK_KEISAN_HANNI(base.GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE)==true);
				{
					base.SET_NUM(ref pre_ten, base.GETTEN_LOC(rec, 1, (pre_ten - 14)));
				}
				base.HOKEN_ELSE();
				{
					base.SUB(ref pre_ten, 14);
				}
				base.HOKEN_END_IF();
				
				base.SET_HOKEN_SEQ2(rec, 1);
				
				base.SETDENCD_LOC(rec, 1);
				
				base.SET_NUM(ref FG, true);
				
			}
			base.HOKEN_END_IF();

			// tensu copies pre_ten so that the inpatient reduction changes only tensu. pre_ten is
			// synced back to it only when there are overnight-leave days.
			base.SET_NUM(ref tensu, pre_ten);
			
			base.SBL_NYUIN_GENGAKU(rec, ref tensu, HokenDefined.TRUE, HokenDefined.TRUE, HokenDefined.FALSE, HokenDefined.FALSE);
			
			base.HOKEN_IF((HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1) && !(pre_ten == tensu));
			base.SET_NUM(ref pre_ten, tensu);
			base.HOKEN_END_IF();
			
			base.cm_H14TokuteiNyuinGensan(rec, ref pre_ten);
			
			base.cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref pre_ten, tensu);
			
			base.H30_NYUUIN_GENSAN(rec, HO_FLAG(), ref pre_ten, tensu);
			
			base.SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, pre_ten);
			
			//
			//外泊日数がある場合１月に１回(保険種別毎)
			//
			base.HOKEN_IF(cm_Gaihaku(rec, logic, HO_FLAG(), tensu) == false);
			{
				base.cm_RinShouKenshuu_Kasan(rec, logic, base.HO_FLAG());
				base.cm_Ritou_Kasan(rec, logic, base.HO_FLAG());

				//地域包括ICU体制強化加算
				if (HO_FLAG()){
					j = base.SBL_SEARCH_1_BY_LC(rec, 18030, (short)6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
					n = base.SBL_SEARCH_1_BY_LC(rec, 6282/*入院基本料３（最初の保険）*/, (short)5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
					data_SBL = base.SBL_SEARCH_1_BY_LC(rec, 16705/*地域包括ケア入院医療管理料（令和６年診療報酬改定分）*/, (short)8, 0, 0, 0, 0, 0, 0, 0, 0, 0);

					base.HOKEN_IF(HOKEN_EXIST(j));
					// A found 18030 record is charged only if record 6282 exists and either the
					// date is before the H2604 start or record 16705 exists. Otherwise it is
					// marked HO_MUKOU.
					base.HOKEN_IF(HOKEN_EXIST(n) && (base.CHECK_KEISAN_HANNI(base.GET_KEISAN_DATE(), 0, HokenDefined.H2604_START_DATE) || HOKEN_EXIST(data_SBL)));
					SBL_SANTEI(j, rec, 18030/*地域包括ICU体制強化加算*/, MASTER_TEN(j), 1);
					base.HOKEN_ELSE();
					//上記の場合以外では算定不可
					SBL_JYOUTAI_KETUSTEI(j, (UInt32)18030, HokenDefined.HO_MUKOU);
					base.HOKEN_END_IF();
					base.HOKEN_END_IF();
				}
			}
			base.HOKEN_END_IF();

			// ［栄養管理実施加算］
			base.cm_EiyouKanriJisshi_kasan(rec, logic, base.HO_FLAG());
			// ［医療安全対策実施加算］
			base.cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, base.HO_FLAG());
			// ［褥瘡患者管理加算］
			base.cm_JyokusouKanjaKanri_kasan(rec, logic, base.HO_FLAG());

			//[ 医師事務作業補助体制加算]
			base.cm_IshiJimuSagyouHojoTaisei_Kasan(rec, logic, base.HO_FLAG());

			// ［救急搬送受入加算］
			base.cm_KyukyuHansouUkeire_Kasan(rec, logic, base.HO_FLAG());

			//二類感染症患者療養環境特別加算への対応
			cm_NiruiKansenshouKanjaRyouyou_Kasan_new(rec, logic, base.HO_FLAG());
		}
	}
}
