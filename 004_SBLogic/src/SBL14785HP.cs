/*
 * Handles logics 14785 and 14786 in one class, and tells them apart by pair.ActionLC. For 14785
 * nothing is checked. For 14786 the parent link is reset with OYA_REC. The current receipt is then
 * searched for a 14785 record in the same logic group, and when none exists, 14786 is set to
 * HO_MUKOU. ReadPast is empty, so no earlier receipts take part.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// SBL14785HP の概要の説明です。
	/// </summary>
	[Guid("F7A01223-A320-40ad-BBC9-8758073062D8")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL14785HP : SBLBaseHP,ISBLogicHP
	{

		/// <summary>
		/// Both codes are routed here, so any change to the check must keep the ActionLC test.
		/// </summary>
		private string[] MyLogic={"0-14785","0-14786"};	//No.14785			
		private string[] MyReadPast={};					//過去のレセから該当データを読み込む
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;		//点数

		/// <summary>
		/// コンストラクター
		/// </summary>
		public SBL14785HP()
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
		/// 【No.14786】の場合、同一月に【No.14785】 のレセがあれば課（必須算定）
		/// No.14786は情報共有機能による算定判断である旨に注意
		/// </summary>
		protected override void CalcHP_Core()
		{
			// For any other ActionLC, 14785 included, the method returns without changing a state.
			if(this.pair.ActionLC == 14786)
			{
				OYA_REC(this.rec);	//親子関係初期化(親レセプトの課算判断に委ねられているため)

				//No.14786は明細記載により算定制御する(前段でFalseでcalcのエントリに入るため)
				HOKEN_IF( HOKEN_NOT_EXIST(
						SBL_SEARCH_1_BY_LC_4B(
						  this.rec  
						 ,new LogicPair(this.pair.GroupLC, 14785)	
						 ,6, 0, 0, 0, 0, 0, 0, 0, 0, 0	
						)));
				{
					//本ロジックを無効の状態に遷移
					SBL_JYOUTAI_KETUSTEI(		// 20190801
						this.rec							// 対象レセプトのレコード番号
						, this.logic						// 自分のロジック番号
						, HokenDefined.HO_MUKOU				//設定する状態
					);
				}
				// HOKEN_IF and HOKEN_END_IF must stay paired. The braces between them only form a
				// block.
				HOKEN_END_IF();
			}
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
