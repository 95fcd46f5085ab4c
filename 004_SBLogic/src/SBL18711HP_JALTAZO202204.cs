/*
 * Limits logic 18711 by the patient's age on the treatment start date. Receipts carrying this
 * logic are counted through SBL_SEARCH_BY_LC. The start-date record is read, or created when
 * missing, and a limit is chosen. The limit is 6 under 40 and 3 from 40 up to 43. It is 6 again
 * for patients who turned 40 between 2022-04-02 and 2022-09-30 and started before 2022-10-01. At
 * 43 or over it stays 0. Receipts dated before the start date are taken off the count. A count
 * below the limit books the item with its master points. Otherwise receipts that are not self-pay
 * are set invalid, with an optional warning.
 */
using System;
using System.Data;
using System.Windows.Forms;

using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// SBL18711HP_JALTAZO202204 の概要の説明です。
	/// </summary>
	public class SBL18711HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204, ISBLogicHP
	{
		private string[] MyLogic = { "0-18711" };		//コード18711が必要な課算ロジック
		private string[] MyReadPast = { "18711,年,10,1,18711,0,0,0,1" //治療開始日が10年以内の18711(40歳以上43歳未満)の回数取得用
										, "18711,年,10,1,5374,0,0,0,1" //障害福祉の就業中心活動加算の回数取得用
									};	//過去のレセから該当データを読み込む
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;	//点数表。

		/// <summary>
		/// 初期設定
		/// </summary>
		public SBL18711HP_JALTAZO202204()
		{
		}

		#region ISBLogic メンバ

		/// <summary>
		/// 点数表を返します。
		/// </summary>
		/// <returns></returns>
		public override short SBPhase()
		{
			return MySBPhase;
		}


		/// <summary>
		/// 参照割当区分不使用の課算ロジックを返す
		/// </summary>
		/// <returns></returns>
		public override uint[] GetLogicsHP()
		{
			return (this.ParseMyLogic(MyLogic));
		}


		/// <summary>
		/// 治療開始日時点の年齢により算定回数を判断する
		/// </summary>
		protected override void CalcHP_Core()
		{
			int rec = REC();
			uint logic = GetChildLogic();
			// This stays 0 when no start date exists, so the count can never be below it, and the
			// item goes to the invalid path.
			int setting_suu = 0;
			// Receives up to 100 matching record numbers; Rece_Info is how many were found.
			System.Array okurece = new int[100];

			//ルートに処置情報があるレセプト--------------
			int Rece_Info = SBL_SEARCH_BY_LC(rec, logic, 1, -10, 0 ,0 ,208 , 0, 0, 0, 0, 0 ,ref okurece);//引数２　治療開始年月日から10年経過しているか			
			bool setting = false; //算定回数超え取らない

			//max カウントの取得
			int Anma_Rece_Max = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.ID_SUUJI_SHUSHOKU, 0, 0, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

			#region	( max回数)有効の数値

			//もし存在しなかったら作っちゃう
			if( HOKEN_NOT_EXIST(Anma_Rece_Max) && ( hoken[rec].id_hogai & 1 ) == 0)		//最大回数が存在しなければ鯖折り決定
			{
				KASAN_AND_SETLOC_LOGIC(HokenDefined.ID_SUUJI_SHUSHOKU, 0, 0, ref Anma_Rece_Max, (int)logic );
				// Adding the record can move the current receipt, so rec is read again from REC()
				// before the value is written.
				if(HO_FLAG()) rec = REC();
				SET_SUUJI_SHUSHOKU(Anma_Rece_Max, HokenDefined.TANNI_JIKOKU,"治療開始日");
			}
			#endregion


			//有効な値ならば判断
			if(HOKEN_EXIST(Anma_Rece_Max))
			{
				DateTime Chiryo_Start = new DateTime();
				try
				{
					//出力できる形で取得
					int[] ikeihantan = new int[3];
					CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_ALL_B,Anma_Rece_Max, ref ikeihantan);
					Chiryo_Start = new DateTime(ikeihantan[0],ikeihantan[1],ikeihantan[2]);

					//自分の生年月日から40歳を求める
					CPerson my_bath = new CPerson();
					DateTime life40th = new DateTime(my_bath.bath_year + 1900, (int)my_bath.bath_month, my_bath.bath_day);
					life40th = life40th.AddYears(40);//AddYearsでうるう年対応
					DateTime life43th = new DateTime(my_bath.bath_year + 1900, (int)my_bath.bath_month, my_bath.bath_day);
					life43th = life43th.AddYears(43);

					// Example: a birth on 1985-06-10 gives 2025-06-10 at 40 and 2028-06-10 at 43.
					// A start on 2026-01-05 gives a limit of 3.
					if(Chiryo_Start < life40th  )//治療開始年月>患者情報の生年月日で40歳未満＝算定回数に負荷はかけない
					{
						setting_suu = 6;
					}
					else if( life40th <= Chiryo_Start && Chiryo_Start < life43th)//----------３回算定可40歳以上４３歳未満の場合
					{
						/*問：但し，経過措置下において，算定の日が40歳未満の場合であって，治療開始年月日から５年を経過している場合であっても，経過措置が不要（66/79として申込みがありません）
						本部答：質問の場合、40歳未満なので66/79は必要ありません。
						→40歳未満を無視するための対策。
						コード開始年月日2022/4/2を求める*/
						DateTime code_start = new DateTime(2022, 4, 2);
						DateTime June2022Rec_Max = new DateTime(2022, 9, 30);

						// Example: a patient who turned 40 on 2022-05-01 and started on 2022-08-01
						// keeps 6. A start on 2022-10-01 gives 3.
						if( code_start <= life40th && life40th <= June2022Rec_Max)			//2022/4/2 <= 40歳を迎えた日 <= 2022/9/30(40歳も含む）
						{
							if(Chiryo_Start <  new DateTime(2022, 10, 1))					//上の開始日からな おかつ 10/1じゃなかったら
							{
								//令和4年10月1日以降であって40歳を迎えた日から5年以内に開始された患者について
								//は、40歳を迎えてから5年以内であっても、経過措置が不要と勘違いしないよう留意されたい。
								setting_suu = 6;
							}
						}
						
						// This raises the limit to 3 only when the transitional branch above did
						// not set 6.
						if(setting_suu < 3 )	//40歳以上43歳未満についての条件：前に引っかかってなかったら、3回
						{
							setting_suu = 3;
						}
					}
					else if( life43th <= Chiryo_Start)						//---------------２回算定可能
					{
						// The limit stays 0, so the item is never booked. The flag only selects
						// the 43-and-over message.
						setting = true;
					}
				}
				catch{setting_suu = 6;} //　HO_SPECとして生年月日の算定が取れない＝40歳未満

				//算定回数を参照し、年齢未満のものを引く
				if(Chiryo_Start >= new DateTime())
				{
					// Counts found receipts dated before the start date. Example: 4 found, one of
					// them earlier, leaves 3.
					int Anma_Fuhanten_count = 0;
					// The loop stops at Rece_Info or at the first record number that does not
					// exist, whichever comes first.
					for(int i = 0;i<Rece_Info && HOKEN_EXIST((int)okurece.GetValue(i));i++)
					{
						try
						{
							DateTime anma_date = new DateTime( 
								hoken[(int)okurece.GetValue(i)].year + 1900,
								hoken[(int)okurece.GetValue(i)].month,hoken[(int)okurece.GetValue(i)].day );
							if(anma_date < Chiryo_Start)
							{
								Anma_Fuhanten_count++;
							}
						}
						catch{}
					}
					//回数から差し引く
					Rece_Info -= Anma_Fuhanten_count;

				}
			}

			//上記の判断用回数 = 判定＞レセプト回数
			if(Rece_Info < setting_suu)//各レセプト回数＜算定回数（又は限度に達する前のレセプト）
			{
				// The return skips the invalid state and messages once the item is booked.
				SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);
				return;
			}
			if(HOKEN_HOUBETSU_IsJihi(rec) == 0)
			{
				SBL_JYOUTAI_KETUSTEI(
					rec,                //  対象レセプトのレコード番号
					logic,              //  判断を行う課算ロジックの番号
					HokenDefined.HO_MUKOU   //  設定する状態
					);

				// This needs id_hogai to be exactly 0, which is stricter than the bit 0 test used
				// when the record is created.
				if(HOKEN_HOUBETSU_IsJihi(rec) == 0 && SBLBaseHP_JALTAZO202204.GS202204.SBL_FUNINCHIRYO_OUTWARNING == 1 && hoken[rec].id_hogai == 0)
				{
					if(setting == true)
					{
						OUT_ERRMSG("『" + ((IMCINF07)HokenDefined.HC07).GetKU_NAME(PHALGO_STRUCT(),rec) + "』は治療開始日時点で43歳以上のため保険診療で算定できません。自費で請求する場合は保険を自費に切り替えてください。");
						// The return keeps the count-limit message below from being added as well.
						return;
					}
					OUT_ERRMSG("『" + ((IMCINF07)HokenDefined.HC07).GetKU_NAME(PHALGO_STRUCT(),rec) + "』は算定回数制限(" + setting_suu + "回)に達したため保険診療で算定できません。自費を割り当ててください。");
				}
			}


		}
		
		#endregion

		/// <summary>
		/// 請求先によって読み込むレセプトを返します。
		/// </summary>
		public override string[] ReadPast()
		{
			return MyReadPast;
		}
	}
}
