using System;

using SailBoatLib;
using SBLBase;
using System.Runtime.InteropServices;


namespace SBLogic
{
	/// <summary>
	///	自閉症スペクトラム障害精密検査診療連携加算（情報通信機器(ＩｏＴ機器)サーバーを校正した場合は年２回）
	/// ■課算条件
	///  	なし
	///	■課算数
	///	１年間に１回限り加算できる
	///	■摘要
	///		精神科専門療法の包括対象項目（Ａ316　心身医学療法、Ａ317　カウンセリング料及びＡ318　集団精神療法（１人当たり１日につき３時間を限度とする。））
	///	診療報酬 - 診療報酬 - 精神科専門療法 - Ａ３１３-２ 児童思春期精神疾患診療管理科 [12004]
	/// </summary>
	[Guid("F93C2506-2989-4d39-A5FD-ED2EBF18633B")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL12004 : SBLBaseHP,ISBLogicHP
	{
		private string[] MyLogic={"0-12004"};				//コード12004を持っている課算ロジック
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		/// <summary>
		/// Default spec with a 12-month read period, used only when the configured period is
		/// exactly 12.
		/// </summary>
		private string[] MyReadPast={
			"12004,月,12,1,12004,0,0,0,35"		//自閉症スペクトラム障害精密検査診療連携加算
		};		//過去のレセから該当データを読み込む

		/// <summary>
		/// コンストラクター
		/// </summary>
		public SBL12004()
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
			// 読込期間が12ヶ月以外に設定されている場合は、設定された期間で読み込む
			if(HokenDefined.GS.RecednKensaYomiagariKikan != 12)
			{
				return new string[]
					{
					string.Format("12004,月,{0},1,12004,0,0,0,3", HokenDefined.GS.RecednKensaYomiagariKikan)
					};
			}
			else
			{
				return MyReadPast;
			}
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
