/*
 * Registers the single logic entry 0-4953 and books in two steps in CalcHP_Core. First
 * SBL_SANTEI_CK registers the current record without an explicit point value. Then item 5673 is
 * looked up, and if found it is booked through SBL_SANTEI with that item's own master points. The
 * other members return fields or defer to the base class.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
	/// <summary>
	/// The fixed Guid plus ClassInterfaceType.None expose the class to COM under a stable class ID
	/// and only through its implemented interfaces.
	/// </summary>
	[Guid("f7ec52a9-54a1-4277-8cfc-2d7f61849b9d")]
	[AutomationProxy(false)]
	[ClassInterface(ClassInterfaceType.None)]
	public class SBL4953HP : SBLBase.SBLBaseHP	,SBLBase.ISBLogicHP
	{
		public SBL4953HP()
		{
		}

		/// <summary>
		/// GetLogicsHP turns this entry into the numeric logic list through ParseMyLogic.
		/// </summary>
		string[] MyLogic = new string[] {"0-4953"};
		string[] MyReadPast = new string[0];
		short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;
		
		#region <ISBLogic>

		#region <入出力方法に関する定義>
		// サービス提供物一覧取得メソッド例
		//
		// 定義の型式は配列(string).作成したビジネスロジック固有の
		// サービス提供物を配列に格納してください。
		// 書式は "[ﾛｼﾞｯｸ入り口及び入り口内連番(文字列)]-[サービス提供物(文字列)]"となります。
		// サービス提供物は１つのみとします。
		// ロジック入り口は "0"固定としてください。
		public override UInt32[] GetLogicsHP()
		{
			return ParseMyLogic(this.MyLogic);
		}
		
		// 過誤判定に於いて過誤無視してほしいロジックＩＤの配列で返す
		public override string[] ReadPast()
		{
			return MyReadPast;
		}
		#endregion

		#region <初期化>
		// 初期化
		// 計算処理実行前に呼ばれます。
		// 必要な初期化処理等あればこちらに記入してください。
		// oVTにはデータベースとのコネクション(COdbcConectorクラス)が渡されます。
		public override void Init(object[] oVT)
		{
			// 親の初期化は行うこと
			base.Init (oVT);
		}
		#endregion

		#region <適用開始、終了日>
		// 適用開始日を西暦yyyymmddで返して下さい。
		// SBLはこちらを使って施用有効以外の法郡符合を出力しないように使用します。
		public override Int64 STARTDATE()
		{
			// デフォルトは00010101にしています
			return base.STARTDATE(); 
		}

		// 適用終了日を西暦yyyymmddで返して下さい。
		// SBLはこちらを使って施用有効以外の法郡符合を出力しないように使用します。
		public override Int64 ENDDATE()
		{
			// デフォルトは99991231にしています
			return base.ENDDATE(); 
		}

		// 作成したビジネスロジックがSBLのどの部分まで処理して良いかを返す。
		// 変更するとうまく動かないかもしれないのでご注意。
		public override Int16 SBPhase()
		{
			return MySBPhase;
		}

		// 計算処理
		public override void CalcHP(Int32 AlgoHandle,Int32 AlgoRec,Int32 Algologic,Int32 Algo_Hoken_if_buf)
		{
			// 親のCLACを呼んでください。
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			// Runs before the search, so the record itself is registered whether or not item 5673
			// exists.
			SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 3, logic);
			int hok = 0;
			// hok holds the search result, and HOKEN_EXIST then decides whether it names a found
			// item.
			hok = SBL_SEARCH_1_BY_LC(rec, 5673,6);
			// 該当点数があるか？
			HOKEN_IF(HOKEN_EXIST(hok));
				// MASTER_TEN(hok) takes the found item's points, not those of rec.
				SBL_SANTEI(hok, rec, 5673,MASTER_TEN(hok),1);
			HOKEN_END_IF();
		}
		#endregion

		#endregion
	}
}
