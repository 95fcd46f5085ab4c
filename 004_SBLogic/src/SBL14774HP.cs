using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[Guid("61509082-8700-4754-9C9A-EA8F40527365")]
	[ClassInterface(ClassInterfaceType.None)  , AutomationProxy(false)]
	public  class SBL14774HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		/// <summary>
		///  算定ロジック番号を定義する
		///  Logicに未定義であればコンパイルしない
		/// </summary>
		private string[] MyLogic = new string[]{
													  "0-14774",
												  };
		/// <summary>
		///  遡及算定する場合はここに定義する
		///  算定対象期間の遡及しない場合は削除可能
		/// </summary>
		private string[] MyReadPast = new string[]{
												  };
		/// <summary>
		///  主病名フラグ -1:指定なし 0:主病名フラグ除外
		/// </summary>
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		/// <summary>
		/// 診査ロジック名を返す変数の初期化処理
		/// </summary>
		public SBL14774HP()
		{
		}

		/// <summary>
		/// 診査ロジック名を返す
		/// </summary>
		/// <returns></returns>
		override public UInt32[] GetLogicsHP()
		{
			// Each entry in MyLogic must be in the form the base parser accepts, here "0-14774".
			return base.ParseMyLogic(MyLogic);
		}

		/// <summary>
		/// 遡及算定日を返す
		/// </summary>
		/// <returns></returns>
		override public String[] ReadPast()
		{
			// The empty array means this logic reads no past records before it runs.
			return MyReadPast;
		}

		/// <summary>
		/// 算出ロジック初期化
		/// </summary>
		/// <param name="oVT"></param>
		override public void Init(object[] oVT)
		{
			// All setup from oVT is left to the base class.
			base.Init(oVT);
		}

		/// <summary>
		/// 診療行為の有効開始日
		/// </summary>
		/// <returns>日付（西暦))</returns>
		override public long STARTDATE()
		{
			return base.STARTDATE();
		}

		/// <summary>
		/// 診療行為の有効終了日
		/// </summary>
		/// <returns>日付（西暦))</returns>
		override public long ENDDATE()
		{
			return base.ENDDATE();
		}

		/// <summary>
		/// 主病名除外フラグを返す
		/// </summary>
		/// <returns>-1:該当事項なし 0:主病名をサーチ文に使わない 1:主病名以外、 2:入院最終日、3:主病名に対してのみ演算が行われる</returns>
		override public short SBPhase()
		{
			return MySBPhase;
		}

		/// <summary>
		/// 判定開始ロジック
		/// </summary>
		/// <param name="AlgoHandle">renewFetで取得した算定ロジック</param>
		/// <param name="AlgoRec">算定対象の検索で使用</param>
		/// <param name="Algologic">判定ロジック番号</param>
		/// <param name="Algo_Hoken_if_buf">診療行為のネストを表現するためのワーク用変数</param>
		override public void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		/// <summary>
		/// 算定処理本体
		/// </summary>
		override protected void CalcHP_Core()
		{
			// Points are granted only when this search finds a claim record for procedure 5331 and
			// the current record is the start of an inpatient stay. Any other case, including no
			// match, marks the line invalid rather than leaving it undecided.
			if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5331, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0))
				&& hoken[rec].IS_NYUIN_KAISHI())
			{
				//算定開始する
				SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);
			}
			else
			{
				//算定時の診療行為の条件に誤りがある
				SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
			}
		}
	}
}
