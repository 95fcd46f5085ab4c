/*
 * Decides logic 16408 on a receipt. An outpatient receipt is set to HO_MUKOU at once. Otherwise
 * earlier receipts with this logic are counted, and a start-date numeric record is looked up. If
 * that record is missing and bit 0 of id_hogai is clear, it is created with the label 開始日. The
 * logic becomes invalid when the start date is 30 or more days before the service date, or when
 * five or more receipts are found.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// SBL16408HP_JALTAZO202004 の概要の説明です。
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL16408HP_JALTAZO202004 : SBLBaseHP_JALTAZO202004, ISBLogicHP
	{
		private string[] MyLogic = {"0-16408"};//No.16408				
		private string[] MyReadPast={};//過去のレセから該当データを読み込む
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;//点数

		/// <summary>
		/// コンストラクター
		/// </summary>
		public SBL16408HP_JALTAZO202004()
		{
		}


		#region ISBLogic メンバ

		/// <summary>
		/// 参照割当区分不使用の課算ロジックを返す
		/// </summary>
		/// <returns></returns>
		public override uint[] GetLogicsHP()
		{
			return (this.ParseMyLogic(this.MyLogic));
		}

		/// <summary>
		/// 外来の場合は算定不可
		/// 開始日から30日以上経過している場合、又は5回以上算定済みの場合は算定不可
		/// </summary>
		protected override void CalcHP_Core()
		{
			// The early return also skips creating the start-date record.
			if(hoken[rec].IS_GAIRAI())
			{
				SBL_JYOUTAI_KETUSTEI(
					rec,
					logic,
					HokenDefined.HO_MUKOU
					);
				return;
			}

			bool kasan_ok = true;
			// Holds up to 30 matching receipt record numbers; rece_count is how many were found.
			System.Array hokenrece = new int[30];

			//過去のレセプト数を取得
			int rece_count = SBL_SEARCH_BY_LC(rec, logic, 3, 0, 112, 0, 208, 0, 0, 0, 0, 0, ref hokenrece);
			//開始日を取得
			int start_day = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.ID_SUUJI_SHUSHOKU, 0, 0, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

			//存在しなければ作成する
			if( HOKEN_NOT_EXIST(start_day) && ( hoken[rec].id_hogai & 1 ) == 0)
			{
				// Adding the record can move the current receipt, so rec is read again from REC()
				// when HO_FLAG is set, before the value is written.
				KASAN_AND_SETLOC_LOGIC(HokenDefined.ID_SUUJI_SHUSHOKU, 0, 0, ref start_day, (int)logic );
				if(HO_FLAG()) rec = REC();
				SET_SUUJI_SHUSHOKU(start_day, HokenDefined.TANNI_JIKOKU,"開始日");
			}

			//開始日が診療日の30日以上前であれば算定不可
			if(HOKEN_EXIST(start_day))
			{
				int[] kikan = new int[3];
				CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_ALL_B, start_day, ref kikan);
				DateTime start_date = new DateTime(kikan[0], kikan[1], kikan[2]);
				// The year is stored as an offset from 1900, so 123 becomes 2023.
				DateTime sinryo_date = new DateTime(hoken[rec].year + 1900, (int)hoken[rec].month, (int)hoken[rec].day);
				// Example: a service date of 15 May gives a limit of 15 April. A start on 15 April
				// or earlier fails, and 16 April passes.
				DateTime limit_date = sinryo_date.AddDays(-30);
				if(start_date <= limit_date)
				{
					kasan_ok = false;
				}
			}

			// A count of 4 still passes; 5 or more sets the logic invalid, whatever the start
			// date.
			HOKEN_IF(!kasan_ok || rece_count >= 5);
				SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
			HOKEN_END_IF();
			
		}
		
		#endregion
		
		/// <summary>
		/// 点数表を返します。
		/// </summary>
		/// <returns></returns>
		public override short SBPhase()
		{
			return MySBPhase;
		}

		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}


		/// <summary>
		/// 請求先によって読み込むレセプトを返します。
		/// </summary>
		public override string[] ReadPast()
		{
			return MyReadPast;
		}

		public override void Init(object[] oVT)
		{
			base.Init(oVT);
		}

		/// <summary>
		/// 検索の開始日を返す
		/// </summary>
		/// <returns></returns>
		public override long STARTDATE()
		{
			return base.STARTDATE();
		}

		/// <summary>
		/// 検索の終了日を返す
		/// </summary>
		/// <returns></returns>
		public override long ENDDATE()
		{
			return base.ENDDATE();
		}
	}
}
