using System.Windows.Forms;

using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// SBL14182HP_JALTAZO202004 の概要の説明です。
	/// </summary>
	public class SBL14182HP_JALTAZO202004 : SBLBaseHP_JALTAZO202004, ISBLogicHP
	{
		private string[] MyLogic = { "0-14182" };//No.14182		情報提供診療料１的エラー回避用
		private string[] MyReadPast = { };//過去のレセから該当データを読み込む
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;	//点数表。
		
		/// <summary>
		/// コンストラクター
		/// </summary>
		public SBL14182HP_JALTAZO202004()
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
		/// 引数１　入院料のレセが存在したら非該当
		/// </summary>
		protected override void CalcHP_Core()
		{
			int rec = REC();
			uint logic = GetChildLogic();

			// Any inpatient information makes the item invalid. For outpatient records, no state
			// is set here.
			if(IS_NYUIN(rec))//医科の入院情報があったら 20170120 基本的に病棟分離受付機能設定に委ねてたのであらためて
			{
				SBL_JYOUTAI_KETUSTEI(
					rec,          //  対象レセプトのレコード番号
					logic,        //  判断を行う課算ロジックの番号
					HokenDefined.HO_MUKOU //  設定する状態
					);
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
