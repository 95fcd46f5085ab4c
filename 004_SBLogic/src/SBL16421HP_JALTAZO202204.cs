/*
 * Sets logic 16421 to HO_YUKOU when NENREI on the current receipt is below 15, and to HO_MUKOU
 * otherwise. No earlier receipts are read and no count check is made. Both outcomes are set
 * explicitly, so the result depends only on the age at the time of the call.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// SBL16421HP_JALTAZO202204 の概要の説明です。
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL16421HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204, ISBLogicHP
	{
		private string[] MyLogic = {"0-16421"};//No.16421		総合的工程表作成加算(15歳以上の児(者))				
		private string[] MyReadPast = new string[]{};//過去のレセから該当データを読み込む
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;//点数

		/// <summary>
		/// コンストラクター
		/// </summary>
		public SBL16421HP_JALTAZO202204()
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
		/// 15歳以上を求める
		/// </summary>
		protected override void CalcHP_Core()
		{

			// The record number and logic come from REC() and GetChildLogic, not from the base
			// fields of the same names, which these locals hide.
			int rec = this.REC();
			uint logic = this.GetChildLogic();
			// Boundary example: age 14 gives valid, and age 15 gives invalid.
			int age_setting = 15;

			// HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF enclose the two branches; the braces only form
			// blocks and must stay inside that sequence.
			HOKEN_IF(hoken[rec].NENREI() < age_setting);//設定の年齢より若ければ有効
			{
				SBL_JYOUTAI_KETUSTEI(
					rec,											// 対象レセプトのレコード番号
					logic,											//判断を行う課算ロジックの番号
					HokenDefined.HO_YUKOU							//設定する状態
					);
			}
			HOKEN_ELSE();
			{
				SBL_JYOUTAI_KETUSTEI(
					rec,											// 対象レセプトのレコード番号
					logic,											//判断を行う課算ロジックの番号
					HokenDefined.HO_MUKOU							//設定する状態
					);
			}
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
		/// 検索の終了日を返す
		/// </summary>
		/// <returns></returns>
		public override long ENDDATE()
		{
			return base.ENDDATE();
		}
	}
}
