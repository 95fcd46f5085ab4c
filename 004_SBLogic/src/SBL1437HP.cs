using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// HP 再診料 -特定健診検査判断料
	/// </summary>
	[Guid("5dcde861-04fb-4918-9344-8ef252c68caa")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1437HP : SBLBaseHP,ISBLogicHP
	{
		string[] MyLogic = new string[]{"0-1437"};			// 自論理式名
		string[] MyReadPast = new string[]{};			// TRC API CALL PATH 設定
		short MySBPhase = SBPHASE_DEFAULT;			// SB FSPhase 番号

		public SBL1437HP()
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
			/**
			 * HP_CalcHP前の入力項目
			 *  変数名			    型				    説明
			 *  -------------------	---------			------------------
			 *  AlgoHandle	        int                 計算データ全体のハンドル
			 *  AlgoRec		        int                 対象レセプトのハンドル
			 *  Algologic	        int                 自論理式のハンドル
			 *  Algo_Hoken_if_buf	int                 算定ループ構文のスタック高(-1:非対象,0:if外を示す)
			 * 
			 *  dummy               VARIANT             引数のダミー引数
			 *
			 *  HP_CalcHP_Core関数内の入力項目
			 *  変数名			    型				    説明
			 *  -------------------	---------			------------------
			 *  rec			        int                 対象レセプトのハンドル
			 *  logic		        UInt32              自論理式
			 *  master		        CSdbOocBar	        マスター情報
			 *  entry		        CSdbHoken	        処理リスト情報
			 */
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		///<summary>再診料 -検査判断の算定数を取得し、再診料の算定条件に  </summary>
		protected override void CalcHP_Core()
		{
			SBL_SANTEI_CK(rec, 5,0, 0, 0, 0,1, logic, hoken[rec].MASTER_TEN());
		}
	}
}
