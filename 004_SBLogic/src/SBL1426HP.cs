using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// HP 論理式1426
	/// </summary>
	[Guid("c2d414e6-ea13-4148-914b-c4be491ed7d7")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1426HP : SBLBaseHP,ISBLogicHP
	{
		string[] MyLogic = new string[]{"0-1426"};			// 自論理式名
		string[] MyReadPast = new string[]{};			// TRC API CALL PATH 設定
		short MySBPhase = SBPHASE_DEFAULT;			// SB FSPhase 番号

		public SBL1426HP()
		{
		}

		///<summary>基本論理番号配列取得処理</summary>
		/// <returns>基本論理番号配列</returns>
		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}

		///<summary>ReadPast計算処理</summary>
		/// <returns>ReadPastコードの配列（件数　＝　行数）</returns>
		public override string[] ReadPast()
		{
			return(MyReadPast);
		}

		///<summary>計算共通引数の初期化</summary>
		/// <param name="oVT">各論理初期化型</param>
		public override void Init(object[] oVT)
		{
			base.Init(oVT);
		}

		///<summary>計算の対象とする保険組合せの適用開始日取得関数</summary>
		/// <returns>適用開始日(YYYYMMDD)</returns>
		public override long STARTDATE()
		{
			return(base.STARTDATE());
		}
		///<summary>計算の対象とする保険組合せの適用終了日取得関数</summary>
		/// <returns>適用終了日(YYYYMMDD)</returns>
		public override long ENDDATE()
		{
			return(base.ENDDATE());
		}

		///<summary>SBL内部フェーズ番号取得処理</summary>
		/// <returns>SBL内部フェーズ番号</returns>
		public override short SBPhase()
		{
			return(MySBPhase);
		}

		/// <summary>計算処理</summary>
		/// <param name="AlgoHandle">計算データ全体のハンドル</param>
		/// <param name="AlgoRec">対象レセプトのハンドル</param>
		/// <param name="Algologic">自論理式のハンドル</param>
		/// <param name="Algo_Hoken_if_buf">算定ループ構文のスタック高(-1:非対象,0:if外を示す)</param>
		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			SBL_YUKOU_HI_TEN_LC(rec, 5, 0, 0, 0, 0, 0, logic, 1);
		}
	}
}
