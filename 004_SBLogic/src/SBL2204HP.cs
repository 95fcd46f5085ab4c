/*
 * Acts as a COM-visible judging logic on SBLBaseHP built around the consecutive codes 2204 and
 * 2205. Except for CalcHP_Core, the members return fixed fields, parse MyLogic, or forward to the
 * base unchanged. CalcHP_Core computes the code one above the inherited oya_logic. It passes both
 * codes, the current rec and a fixed set of codes and conditions to SBL_MUKOU_KO_LC.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// Fixed COM class identity; ClassInterfaceType.None leaves ISBLogicHP as the COM-facing
	/// surface.
	/// </summary>
	[Guid("04193A4E-B767-4559-9E21-80C021922EDD")]
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL2204HP : SBLBaseHP, ISBLogicHP
	{
        private string[] MyLogic = new string[] { "0-2204", "0-2205" };
        /// <summary>
        /// Its first field repeats the second MyLogic code and its fifth field the first.
        /// </summary>
        private string[] MyReadPast = new string[] { "2205,月,0,1,2204,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		#region コンストラクタ
		public SBL2204HP()
			: base(){}
		#endregion Constructor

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
            uint l1_cod = oya_logic;
            // oya_logic plus one; for example, 2204 would give 2205, matching the consecutive pair
            // in MyLogic.
            uint l2_cod = oya_logic + 1;

            // Same argument pattern as the sibling logics: count 2, pairs (0, 80) and (0, 96),
            // then 0.
            SBL_MUKOU_KO_LC(rec, l1_cod, l2_cod,
                2,	// 減架構成回路ｺｰﾄﾞ数
                0,	// 減架構成回路ｺｰﾄﾞ1 (性別)
                80,	// 減架構成回路ｺｰﾄﾞ1 condition
                0,  // 減架構成回路ｺｰﾄﾞ2 (性別)
                96, // 減架構成回路ｺｰﾄﾞ2 condition
                0   // 疾病領域
                );
        }
		#endregion
	}
}
