/*
 * Registers logics 2250 and 2251. For each record it calls SBL_MUKOU_KO_LC with oya_logic,
 * oya_logic + 1 and a fixed argument set. ReadPast requests one entry under 2251 that names 2250,
 * and every other override passes through to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// 点数表以外に該当するものがないとき
	/// </summary>
	[Guid("9f222df2-bccf-4e09-81b0-fdca55471d68")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL2250HP :  SBLBaseHP , ISBLogicHP 
	{

		#region private変数
		// 使用するロジックファイルと算定開始日一覧（HPチェックから呼ばれる）
		private string[] MyLogic = {"0-2250" , "0-2251" , };
		// 使用する過去レセプト情報（FDから使用しているレセを参照する。）
		private string[] MyReadPast = {"2251,月,0,1,2250,0,0,0,1", };
		private Int16        MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT; 

			
		#endregion

		#region コンストラクタ

		//--------------------------------------------------------
		// コンストラクタ
		//--------------------------------------------------------
		public SBL2250HP()		: 
			base()
		{
		}

		#endregion

		#region メソッド
		// ISBLogicHP メンバ

		//--------------------------------------------------------
		// 使用するロジックの一覧を呼び出し側に返す
		//--------------------------------------------------------
		public override UInt32[] GetLogicsHP()
		{
			// Two entries, so ParseMyLogic receives both 2250 and 2251 and the caller gets both
			// logics.
			return ParseMyLogic(MyLogic);
		}

		//--------------------------------------------------------
		// 過去レセ読込で使用するメソッド
		// 当該レセから過去日数分遡った範囲を対象。
		// レセコンで指定されている取捨範囲を越えて読み込めないので注意！
		// 例えば、6ヶ月前レセ → 取捨範囲（診療年月１３～、対象年月１３～）
		//         7ヶ月前レセ（取り捨てられる為、td変換で読み込まれない）
		//         8ヶ月前レセ（取り捨てられる為、td変換で読み込まれない）
		//         ・・・
		//    の様に３年前まで絞りこまれている（本データ作成時はレセコンのマスタ値を使用）
		//--------------------------------------------------------
		public  override string[] ReadPast()
		{
			// Returns the one-entry field itself; its first field is 2251 and its fifth is 2250.
			return MyReadPast;
		}

		//--------------------------------------------------------
		// HPチェック呼出から算定対象ロジック判断処理までの仲介的な処理
		//--------------------------------------------------------
		public override void Init(object[] oVT)
		{
			base.Init(oVT);
		}

		// 基本属性のメソッドはオーバーライドが必須
		//--------------------------------------------------------
		// 算定開始年月日を返すメソッド
		//--------------------------------------------------------
		public override Int64 STARTDATE()
		{
			return base.STARTDATE();
		}
		//--------------------------------------------------------
		// 算定終了年月日を返すメソッド
		//--------------------------------------------------------
		public override Int64 ENDDATE()
		{
			return base.ENDDATE();
		}
		//--------------------------------------------------------
		// SB診療区分を返すメソッド
		//--------------------------------------------------------
		public  override  Int16 SBPhase()
		{
			return MySBPhase;
		}
		//--------------------------------------------------------
		// HPチェック（伝票単位）
		//--------------------------------------------------------
		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		//--------------------------------------------------------
		// HPチェック（伝票単位）の本処理
		//--------------------------------------------------------
		//    1                    10                   20                   30                   40                   50                   60                   70                   80          
		//2345678901234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890
		protected override void CalcHP_Core()
		{
			// oya_logic + 1 is the logic number after oya_logic; with oya_logic 2250 that is 2251,
			// the other entry in MyLogic. The rest of the call is fixed: rec and the values 2, 0,
			// 80, 0, 96, 0.
			SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 2, 0, 80, 0, 96, 0);
		}
		#endregion

	}
}
