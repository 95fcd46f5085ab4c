/*
 * Marks logic 18670 invalid when the patient is 43 or older on the treatment start date. The start
 * date comes from a numeric record on the receipt. In Hoken7Mode, with bit 0 of id_hogai clear, a
 * missing record is created with the label 治療開始日. The birth date from a new CPerson plus 43 years
 * is compared with the start date. The invalid state is set only for receipts that are not
 * self-pay. A message is added only when SBL_FUNINCHIRYO_OUTWARNING is 1.
 */
using System;
using System.Windows.Forms;

using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// SBL18670HP_JALTAZO202204 の概要の説明です。
	/// </summary>
	public class SBL18670HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204, ISBLogicHP
	{
		private string[] MyLogic = { "0-18670" };		//コード18670が必要な課算ロジック
		private string[] MyReadPast = {  };	//過去のレセから該当データを読み込む
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;	//点数表。
		
		/// <summary>
		/// 初期設定
		/// </summary>
		public SBL18670HP_JALTAZO202204()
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
		/// 治療開始日時点で43歳以上の場合は算定不可
		/// </summary>
		protected override void CalcHP_Core()
		{
			int rec = REC();
			uint logic = GetChildLogic();

			bool setting = false;
			//max カウントの取得
			int Anma_Rece_Max = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.ID_SUUJI_SHUSHOKU, 0, 0, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

			#region	( max回数)有効の数値

			//もし存在しなかったら作っちゃう
			if( HOKEN_NOT_EXIST(Anma_Rece_Max) && ( hoken[rec].id_hogai & 1 ) == 0 && HokenDefined.Hoken7Mode)		//最大回数が存在しなければ鯖折り決定
			{
				// Adding the record can move the current receipt, so rec is read again from REC()
				// when HO_FLAG is set.
				KASAN_AND_SETLOC_LOGIC(HokenDefined.ID_SUUJI_SHUSHOKU, 0, 0, ref Anma_Rece_Max, (int)logic );
				if(HO_FLAG()) rec = REC();
				SET_SUUJI_SHUSHOKU(Anma_Rece_Max, HokenDefined.TANNI_JIKOKU,"治療開始日");
			}
			#endregion


			//有効な値ならば判断
			if(HOKEN_EXIST(Anma_Rece_Max))
			{
				DateTime Chiryo_Start = new DateTime();
				// Any exception while building the dates leaves setting false, so the logic's
				// state is not changed.
				try
				{
					//出力できる形で取得
					int[] kikanFrom = new int[3];
					CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_ALL_B,Anma_Rece_Max, ref kikanFrom);
					Chiryo_Start = new DateTime(kikanFrom[0],kikanFrom[1],kikanFrom[2]);

					//自分の生年月日から43歳を求める
					CPerson my_bath = new CPerson();
					// bath_year is an offset from 1900, as the receipt year is.
					DateTime life43th = new DateTime(my_bath.bath_year + 1900, (int)my_bath.bath_month, my_bath.bath_day);
					// AddYears keeps leap days valid: a birth on 29 Feb 1980 plus 43 years gives
					// 28 Feb 2023.
					life43th = life43th.AddYears(43);

					// A start date that falls on the 43rd birthday already counts as 43.
					if( life43th <= Chiryo_Start ) { setting = true; }
				}
				catch{} //　HO_SPECとして生年月日の算定が取れなかった判断用の回数 = 判定＞レセプト回数
			}

			if(setting == true && HOKEN_HOUBETSU_IsJihi(rec) == 0){
				SBL_JYOUTAI_KETUSTEI(
					rec + 0,                //  対象レセプトのレコード番号
					logic,                          //  判断を行う課算ロジックの番号
					HokenDefined.HO_MUKOU                               //  設定する状態
					);

				if( HOKEN_HOUBETSU_IsJihi(rec) == 0 && SBLBaseHP_JALTAZO202204.GS202204.SBL_FUNINCHIRYO_OUTWARNING == 1)
				{
					OUT_ERRMSG("『" + ((IMCINF07)HokenDefined.HC07).GetKU_NAME(PHALGO_STRUCT(),rec) + "』は治療開始日時点で43歳以上のため保険診療で算定できません。自費で請求する場合は保険を自費に切り替えてください。");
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
