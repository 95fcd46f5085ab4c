using System;

using SailBoatLib;
using SBLBase;
using System.Runtime.InteropServices;


namespace SBLogic
{
	/// <summary>
	///	SBL8013HP
	///	■課算条件
	///	１回の診療につき
	///	■課算数
	///	１回
	///	■摘要
	///	人工腎臓または持続緩徐式血液ろ過（施設基準等に係る届出を行っている場合に限る。）
	///	において、２時間以上５時間以内
	///	診療報酬 - 特掲診療料 - 第10部　手術  - 区分番号 Ｋ920
	///	人工腎臓(1コード) Ｋ920 (表) 2020/04/01～ ４-腎不全に対する治療 [8013]
	///	 4月2022年人工腎臓(別掲) Ｋ920 (表) 2022/04/01～ ４-腎不全に対する治療 [8013]
	///	人工腎臓(別掲) Ｋ920 (表) 2018/10/01～ 2020/03/31 腎不全に対する治療 [8013]
	/// </summary>
	[Guid("4ec3871d-d530-4c9d-ba10-e758768f6281")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL8013 : SBLBaseHP,ISBLogicHP
	{
		/// <summary>
		/// Logic key for code 8013.
		/// </summary>
		private string[] MyLogic={"0-8013"};				//コード8013を持っている課算ロジック
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		/// <summary>
		/// Both entries use a monthly period. The second has different third and fourth fields and
		/// a different source code, so past receipts of either code are loaded for the same logic.
		/// </summary>
		private string[] MyReadPast={		//過去のレセから該当データを読み込む
			"8013,月,0,1,1012,0,0,0,5"			//2010/08	透析患者における週３回の長時間加算
			,"8013,月,1,0,2022,0,0,0,5"		//2018	透析患者における週３回の長時間加算(別)

		};
		/// <summary>
		/// コンストラクター
		/// </summary>
		public SBL8013()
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
