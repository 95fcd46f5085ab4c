/*
 * Acts as a COM-visible judging logic that looks up one related entry by code 5270 for the current
 * record. It passes the result of that lookup to SBL_SANTEI, together with a points value from
 * GETTEN, inside a HOKEN_IF block. It then registers its own logic code through
 * SET_PRITY_LC_INSHOHU. The other members either return fixed fields, parse MyLogic, or forward to
 * SBLBaseHP, and CalcHP_Core takes no parameters but reads inherited fields such as rec and logic.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// The fixed Guid is the COM class identity. With ClassInterfaceType.None, COM callers reach
	/// the object only through ISBLogicHP, so changing the Guid changes how clients find it.
	/// </summary>
	[Guid("452C0EE3-063F-4111-BA72-431E5E424DF3")]
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1995HP : SBLBaseHP, ISBLogicHP
	{
		/// <summary>
		/// Single-entry list that ParseMyLogic turns into the uint codes returned by GetLogicsHP.
		/// </summary>
		private string[] MyLogic = new string[] { "0-1995" };
		/// <summary>
		/// Empty, so ReadPast hands back a zero-length array for this logic.
		/// </summary>
		private string[] MyReadPast = new string[] {};
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		#region コンストラクタ
		public SBL1995HP()
			: base(){}
		#endregion

		#region GetLogicsHP
		// この判定ロジックで使用している論理回路の一覧を返す
		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}
		#endregion

		#region ReadPast
		public override string[] ReadPast()
		{
			return MyReadPast;
		}
		#endregion

		#region Init
		public override void Init(object[] oVT)
		{
			base.Init(oVT);
		}
		#endregion

        #region STARTDATE
        // 判定対象期間の起算日
        public override long STARTDATE()
		{
			return base.STARTDATE();
		}
		#endregion

        #region ENDDATE
        // 判定対象期間の終了日
        public override long ENDDATE()
		{
			return base.ENDDATE();
		}
		#endregion

        #region SBPhase
        // 回数管理、負担額管理、包括管理、限度額管理等を行う際の引数となるフェーズを返す
        public override short SBPhase()
        {
            return MySBPhase;
        }
        #endregion

		#region CalcHP
		/// <summary>
		///ISBLogicHPインターフェイスの必須関数
		///処理本体は、stateやupdateを共有するためにCalcHP_Coreに記述
		/// </summary>
		/// <returns></returns>
		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}
		#endregion

		#region CalcHP_Core
		/// <summary>
		///状態判定モジュールのコア部分
		/// </summary>
		/// <returns></returns>
		protected override void CalcHP_Core()
		{
			//ここから判定処理を書く
			int s_rr = 0;
			//優先順位1位を対象に判定を行う
			s_rr = SBL_SEARCH_1_BY_LC(rec, 5270, 6, 0,
				0, 0, 0, 0, 0, 0, 0, 0);

			//1位であることの生死を見る必要なし
			HOKEN_IF(HOKEN_EXIST(s_rr));
                //１９９５が発生した場合に判定
                SBL_SANTEI(s_rr, rec, 5270, (int)GETTEN(s_rr, 5270, 4, 1039,
                    4, HokenDefined.TEN_ZAITA_KYO_TAIIN2()),
                    1);
			// HOKEN_IF and HOKEN_END_IF are ordinary method calls, so C# itself never skips the
			// SBL_SANTEI call between them or the GETTEN call in its arguments.
			HOKEN_END_IF();

			//自分自身のロジックの優先順位を設定する
			uint[] f_cod_array = new uint[2];
			// The array has two slots but only slot 0 is set; slot 1 keeps its default 0, and the
			// count of 1 passed next covers slot 0 alone.
			f_cod_array[0] = logic;
			SET_PRITY_LC_INSHOHU(f_cod_array, 1);
		}
		#endregion
	}
}
