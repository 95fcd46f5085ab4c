/*
 * Checks a point total for logics 2802 and 2803 through the SBLBaseHP helpers. For logic 2802 with
 * a 5520 record found from the current one, it writes HO_MUKOU results through IMCINF07. On the
 * other branch it finds an earlier 4115 record and takes a start day from it or from a related
 * 5520 period. It turns that day, and the day seven days before, into comeh_no bounds. Records
 * with the same SHOCHI_ID3 and NCODE inside those bounds then decide between two outcomes: a point
 * difference is recorded and 5625 and 1698 invalidated, or the current record is marked HO_MUKOU.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using SBLBase;
using SailBoatLib;

namespace SBLogic{
	/// <summary>
	/// 入院初期特別管理加算の合計点数チェックします。
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("ff2bd050-6207-4f20-86d6-d311af1d43c5")]
	[AutomationProxy(false)]
	public class SBL2802HP : SBLBaseHP, ISBLogicHP {

		/// <summary>
		/// 算定が介護の場合は合計点数はチェックしない。
		/// </summary>

		string[] MyLogic = new string[] {"0-2802","0-2803"};
		/// <summary>
		/// Two past-read entries, a week-marked one for 2803 and a month-marked one for 2802,
		/// returned together by ReadPast.
		/// </summary>
		string[] MyReadPast = new string[] {"2803,週,2,0,2802,0,0,0,1",
		"2802,月,1,0,2802,0,0,0,1"};
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL2802HP() : base() {
		}

		/// <summary>
		/// 塁層の判定関数が使用するロジック記番配列
		/// </summary>
		/// <returns></returns>
		public override uint[] GetLogicsHP() {
			return ParseMyLogic(MyLogic);
		}
		/// <summary>
		/// 塁層の判定関数が使用するロジック記番配列の[PAST]用。
		/// </summary>
		/// <returns></returns>
		public override string[] ReadPast() {
			return MyReadPast;
		}

		public override void Init(object[] oVT) {
			base.Init(oVT);
		}

		public override long STARTDATE() {
			return base.STARTDATE();
		}
		public override long ENDDATE() {
			return base.ENDDATE();
		}

		public override short SBPhase() {
			return MySBPhase;
		}

		/// <summary>
		/// 塁層判定関数メイン。
		/// HOKENクラス内にこの処理は記述できない。
		/// </summary>
		/// <param name="AlgoHandle">アルゴリズム・ハンドル</param>
		/// <param name="AlgoRec">アルゴリズムの現在記番</param>
		/// <param name="Algologic">アルゴリズムが対象としているロジック記番</param>
		/// <param name="Algo_Hoken_if_buf">HOKEN_IFの入れ子を確認するためのアルゴリズム変数</param>
		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf) {
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		/// <summary>
		/// 7日前の日付を求める
		/// </summary>
		/// <param name="ymd">日付(年,月,日)</param>
		private void Set7DaysBefore(ref int[] ymd) {

			// int[]から、"YYYYMMDD"タイプのstringを作る。
			string sYMD = ymd[0].ToString("d4") + ymd[1].ToString("d2") + ymd[2].ToString("d2");
			// SubtractDay works on the "YYYYMMDD" string built above; the fixed Substring offsets
			// assume the result keeps that eight-digit layout.
			sYMD = DgLCalendar.SubtractDay(7, sYMD);
			ymd[0] = Int32.Parse(sYMD.Substring(0,4));
			ymd[1] = Int32.Parse(sYMD.Substring(4,2));
			ymd[2] = Int32.Parse(sYMD.Substring(6,2));

		}

		/// <summary>
		/// ｎｉｎｔで表現されるcomeh_noへの変換関数。
		/// </summary>
		/// <param name="ymd">日付(年,月,日)</param>
		/// <returns></returns>
		private uint GetComehFromDate(int[] ymd) {
			// Packs the date as ((year-1985)*12 + month-1)*256 + day*8, so each month spans 256,
			// each day 8, and the low three bits stay zero. For example, one year and one month
			// past the base on day 3 gives (12+1)*256 + 24 = 3352.
			return ((uint)((((ymd[0]-1985)*12)+(ymd[1]-1))*256+(ymd[2])*8));
		}

		/// <summary>
		/// 塁層判定関数メイン。
		/// HOKENクラス内にこの処理は記述できない。
		/// </summary>
		protected override void CalcHP_Core() {

			int Ma_num = -1;
			int Look_num = -1;
			int God_num = -1;
			int[] Start_day = new int[3];

			// Counting HOKEN_IF and HOKEN_END_IF pairs, the HOKEN_ELSE further down belongs to
			// this test, so the start-day search path runs for logics other than 2802.
			HOKEN_IF(logic==2802);
			
			// 介護保除対象
			SET_NUM(ref Look_num, SBL_SEARCH_1_BY_LC(rec , 5520, 6 , 0, 0, 0, 0, 0, 0, 0, 0, 0));

			// Look_num comes from a search that starts at rec.
			HOKEN_IF(HOKEN_EXIST(Look_num));

			///////////////////////////////////////
			// 介護保険対象の場合
			if(HO_FLAG()){
				((IMCINF07)HokenDefined.HC07).MI_SETRONRIKEKKA(PHALGO_STRUCT(),rec,RET_HO_FLAG(),rec,(int)logic,HokenDefined.HO_MUKOU);
			}
		
			// This is a plain C# if rather than HOKEN_IF. Like the write above for the active
			// logic, this write for 5520 happens only when HO_FLAG() returns true.
			if(HO_FLAG()){
				((IMCINF07)HokenDefined.HC07).MI_SETRONRIKEKKA(PHALGO_STRUCT(),rec,RET_HO_FLAG(),rec,5520,HokenDefined.HO_MUKOU);
			}

			HOKEN_END_IF();
			//介護保険対象の場合
			///////////////////////////////////////

			// 退院対象
			HOKEN_ELSE();
			SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));
		
			SET_NUM(ref Ma_num , SBL_SEARCH_1_BY_LC(rec , 4115, 3 , 0, 0, 2, 144, 0, 0, 0, 0, 0));
			uint MaCome_no = 0;
			uint GodCome_no = 0;
			SET_NUM(ref MaCome_no, hoken[Ma_num].comeh_no);
			SET_NUM(ref GodCome_no,hoken[rec].comeh_no);
			// Dropping the low three bits moves both values to the start of their day slot; 3357,
			// for example, becomes 3352.
			SET_NUM(ref MaCome_no , MaCome_no-(MaCome_no%8));
			SET_NUM(ref GodCome_no,GodCome_no-(GodCome_no%8));
			HOKEN_IF((((((GodCome_no-MaCome_no)%8))>(8)) ));

			SET_NUM(ref Ma_num , HokenDefined.NOT_EXIST );

			HOKEN_END_IF();

			HOKEN_IF(HOKEN_NOT_EXIST(Ma_num));
			// The retry passes -2 and R_MUKOU_MUSHI_REC; if no 5520 record follows that hit, the
			// search is repeated without R_MUKOU_MUSHI_REC.
			SET_NUM(ref Ma_num , SBL_SEARCH_1_BY_LC(rec , 4115, 3 , -2, 0, 0, 0, 
				HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0));

			SET_NUM(ref Look_num , SBL_SEARCH_1_BY_LC(Ma_num , 5520, 6 , 0, 0, 0, 0, 0, 0, 0, 0, 0));

			HOKEN_IF(HOKEN_NOT_EXIST(Look_num));
			SET_NUM(ref Ma_num , SBL_SEARCH_1_BY_LC(rec , 4115, 3 , -2, 0, 0, 0, 0, 0, 0, 0, 0));
			HOKEN_END_IF();
			MaCome_no = 0;
			SET_NUM(ref MaCome_no, hoken[Ma_num].comeh_no);
			SET_NUM(ref MaCome_no , MaCome_no-(MaCome_no%8));
			HOKEN_IF((((((MaCome_no-GodCome_no)%8))>(8)) ));
			SET_NUM(ref Ma_num , HokenDefined.NOT_EXIST );
			HOKEN_END_IF();
			HOKEN_END_IF();

			Look_num = SBL_SEARCH_1_BY_LC(rec, 5895, 6 , 0, 0, 0, 0, 
				HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
		
			HOKEN_IF(HOKEN_EXIST(Ma_num) && HOKEN_NOT_EXIST(Look_num));
			
			SET_NUM(ref Look_num , SBL_SEARCH_1_BY_LC(Ma_num , 5520, 6 , 0, 0, 0, 0, 0, 0, 0, 0, 0));

			// 介護保険対象の場合
			HOKEN_IF(HOKEN_EXIST(Look_num));
			CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_1SHOHOU,Look_num,ref Start_day);
			
			HOKEN_ELSE();
			// 1900 is added to the stored year before it reaches GetComehFromDate, which subtracts
			// 1985.
			SET_NUM(ref Start_day[0], (int)hoken[Ma_num].year);
			SET_NUM(ref Start_day[0], Start_day[0]+1900);
			SET_NUM(ref Start_day[1], (int)hoken[Ma_num].month);
			SET_NUM(ref Start_day[2], (int)hoken[Ma_num].day);
			HOKEN_END_IF();
			
			///////////////////////////////////////
			if(HO_FLAG()){
				// KaishiCome is the start day's value plus 7, the last value in that day's slot.
				// It must be computed before Set7DaysBefore overwrites Start_day in place.
				uint KaishiCome,Kaishi2Week,RecAfterCome;
				KaishiCome=Kaishi2Week=RecAfterCome=0;

				// 開始日のcomeh_noを取得
				KaishiCome=(uint)GetComehFromDate(Start_day)+7;

				// 入院開始日の1週間を取得する
				Set7DaysBefore(ref Start_day);

				// 入院開始日の1週間前のcomeh_noを取得
				Kaishi2Week=(uint)GetComehFromDate(Start_day);

				RecAfterCome=hoken[rec].comeh_no;

				Ma_num = ((IMCINF07)HokenDefined.HC07).MI_cm_check_id3ncode(
					PHALGO_STRUCT(),rec,HokenDefined.R_2WEEK_B,
					(uint)hoken[rec].SHOCHI_ID3(), (uint)hoken[rec].SHOCHI_NCODE() , 0);

				// Walks forward with R_AFTER from the first R_2WEEK_B hit with the same SHOCHI_ID3
				// and NCODE. It stops at rec, at no hit, or at the first hit whose comeh_no
				// reaches Kaishi2Week.
				while(HOKEN_EXIST(Ma_num) && (Ma_num != rec)){

					if(hoken[Ma_num].comeh_no >= Kaishi2Week)
						break;
		
					Ma_num = ((IMCINF07)HokenDefined.HC07).MI_cm_check_id3ncode(
						PHALGO_STRUCT(),Ma_num,HokenDefined.R_AFTER,
						(uint)hoken[rec].SHOCHI_ID3(), (uint)hoken[rec].SHOCHI_NCODE() , 0);
				}

				HOKEN_IF(HOKEN_NOT_EXIST(Ma_num)||(Ma_num==rec));
						
				HOKEN_IF(((RecAfterCome>=Kaishi2Week)&&(RecAfterCome<=KaishiCome)));

				HOKEN_IF(((hoken[rec].SHOCHI_ID3()>=87)
					&&(hoken[rec].SHOCHI_ID3()<=89)));

				int TensyubiKousei = 0;
				SET_NUM(ref TensyubiKousei , (int)hoken[rec].id_sum);

				int DiffZure = 0;

				HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1112, 8 , 0, 0, 0, 0, 0, 0, 0, 0, 0))
						|| HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1113, 8 , 0, 0, 0, 0, 0, 0, 0, 0, 0)) );

					// The difference is id_sum minus the sum of the two GETTEN amounts; an id_sum
					// of 300 with amounts 150 and 100 gives 50.
					SET_NUM(ref DiffZure, (int) (TensyubiKousei 
									-(GETTEN(rec,1113,
									88,
									1037,2,
									HokenDefined.TEN_TANJUNSATUEI(IsDigitalSatsuei(rec)))
									+GETTEN(rec,1113,
									88,
									1037,1,
									HokenDefined.TEN_TANJUNSINDAN1()))));
				HOKEN_ELSE();
				SET_NUM(ref DiffZure,TensyubiKousei-hoken[rec].MASTER_TEN());
				HOKEN_END_IF();
						
				SBL_SANTEI(rec,rec,logic,DiffZure,1);

				// Only a zero or negative difference invalidates the 5625 and 1698 records found
				// from rec; SBL_SANTEI above records the difference either way.
				HOKEN_IF(DiffZure <= 0);
				//入院
				God_num = SBL_SEARCH_1_BY_LC(rec, 5625, 6 , 
						0, 0, 0, 0, 0, 0, 0, 0, 0);

						HOKEN_IF(HOKEN_EXIST(God_num));
					
							SBL_JYOUTAI_KETUSTEI(God_num , 5625, HokenDefined.HO_MUKOU);

						HOKEN_END_IF();

				//退院時
				God_num = SBL_SEARCH_1_BY_LC(rec, 1698, 6 , 
						0, 0, 0, 0, 0, 0, 0, 0, 0);

						HOKEN_IF(HOKEN_EXIST(God_num));

							SBL_JYOUTAI_KETUSTEI(God_num , 1698, HokenDefined.HO_MUKOU);

						HOKEN_END_IF();

				HOKEN_END_IF();

				///////////////////////////////////////
				// 介護保険対象外
				HOKEN_ELSE();
				SBL_JYOUTAI_KETUSTEI(rec,logic, HokenDefined.HO_MUKOU);

					if(HO_FLAG()){
						// When the algorithm's insurance location no longer matches rec's, the
						// algorithm record is moved and rec is refreshed from REC(), so both point
						// at the same record.
						if(HOKEN_LOC()!=GET_HOKEN_REC(rec)){
							SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
							rec=REC();
						}
					}

				HOKEN_END_IF();
				// 介護保険対象外

				/////////////////////////////////////////////
				// 最後のIFに入らない場合、RETURNして処理を終了するために
				// ELSEで囲んでいる。
				// 最後のIFが、囲んではいけないIFだったので、入れ子の順序を
				// 変更して修正。
				HOKEN_END_IF();
				/////////////////////////////////////////////
		
			HOKEN_ELSE();

				HOKEN_IF(((RecAfterCome>=Kaishi2Week)&&(RecAfterCome<=KaishiCome)));
				SET_NUM(ref RecAfterCome , hoken[Ma_num].comeh_no);
				HOKEN_IF((RecAfterCome<Kaishi2Week));
					SBL_JYOUTAI_KETUSTEI(rec , logic , HokenDefined.HO_MUKOU);
				HOKEN_END_IF();
			HOKEN_END_IF();

			HOKEN_END_IF();
			}
			///////////////////////////////////////

			HOKEN_END_IF();
			
			HOKEN_END_IF();

		}
	}
}
