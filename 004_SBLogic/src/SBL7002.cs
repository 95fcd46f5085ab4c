using System;

using SailBoatLib;
using SBLBase;
using System.Runtime.InteropServices;


namespace SBLogic
{

	/// <summary>
	///	
	///	■課算条件
	///	炎症性皮膚疾患治療研究のための診断ガイドラインが平成16年10月１日までに発出され、その内容が学会等の公認を得ており、規定された期間に、当該保険医療機関において、炎症性皮膚疾患と診断し、当該疾患のための治療を行った場合、当該保険医療機関が原則として作成することとした記録(以下「第１期初診記録」という。)に、当該診断ガイドラインに規定する重症度又は当該保険医療機関の保存する記録から、当該治療を行うことによる効果を判定することができる臨床症状等(ガイドラインに規定する重症度分類への分類は求めないが、当該患者の重症度分類への分類が可能であることが必要。)が記載されている場合。
	///	■課算数
	///	1回
	///	■摘要
	///	初診料の活性型ビタミンＤ₃軟膏による療養に係る検査等を実施した体制に係る経過措置（医科）
	///	診療報酬 - その他 - 経過措置 - 難治性の皮膚疾患の診療に係る経過措置（医科） - 注1区分番号
	///	(3)乾癬の病型診断のために別添2の様式10の２を用 …～ - (要件)乾癬 [7002]
	///	(4)乾癬の重症度判定を行うために別添2の様式10の１ …～ - (要件)乾癬 [7002]
	/// </summary>
	[Guid("fc3c1302-c1c9-4759-bb7b-fe114462529d")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL7002 : SBLBaseHP,ISBLogicHP
	{

		/// <summary>
		/// Logic key for code 7002.
		/// </summary>
		private string[] MyLogic={"0-7002"};				//コード7002を持っている課算ロジック
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;	//点数表
		/// <summary>
		/// Four read specs feed the same logic. The entries with a third field of 2 also end in 17,
		/// while the others use 1 and end in 1. Keep each entry's fields together when editing.
		/// </summary>
		private string[] MyReadPast={		//過去のレセから該当データを読み込む
			"7002,月,2,1,1780,0,0,0,17"			//乾癬
			,"7002,月,1,0,1781,0,0,0,1"		//炎症性角化症
			,"7002,月,1,0,1782,0,0,0,1"		//先天性魚鱗癬
			,"7002,月,2,1,1685,0,0,0,17"		//尋常性ざ瘡
		};

		/// <summary>
		/// コンストラクター
		/// </summary>
		public SBL7002()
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
		/// コードの課算処理を行う。
		/// </summary>
		protected override void CalcHP_Core()
		{

			//条件なし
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
