/*
 * Acts as a COM-visible judging logic on SBLBaseHP that works with a consecutive pair of logic
 * codes. Outside CalcHP_Core, the members return fixed fields, parse MyLogic, or forward to the
 * base class unchanged. CalcHP_Core takes the inherited oya_logic and the code one above it and
 * hands both to SBL_MUKOU_KO_LC. It also passes the current rec and a fixed set of codes and
 * conditions.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// Fixed COM class identity; with ClassInterfaceType.None, callers use the object only through
	/// ISBLogicHP.
	/// </summary>
	[Guid("FC3A1528-1951-485B-97DE-3578BBC58D31")]
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL2194HP : SBLBaseHP, ISBLogicHP
	{
        private string[] MyLogic = new string[] { "0-2194", "0-2195" };
        /// <summary>
        /// Comma-separated entry whose first field is the second code in MyLogic and whose fifth
        /// field is the first.
        /// </summary>
        private string[] MyReadPast = new string[] { "2195,月,0,1,2194,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		#region コンストラクタ
		public SBL2194HP()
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
            uint l1_cod = oya_logic;
            // Derived as oya_logic plus one; for example, an oya_logic of 2194 would give 2195,
            // the same consecutive pair MyLogic lists.
            uint l2_cod = oya_logic + 1;

            // Passes a count of 2, then two code/condition pairs, (0, 80) and (0, 96), then a
            // final 0.
            SBL_MUKOU_KO_LC(rec, l1_cod, l2_cod,
                2, 	// 減架構成回路ｺｰﾄﾞ数
                0,  // 減架構成回路ｺｰﾄﾞ1 (性別)
                80, // 減架構成回路ｺｰﾄﾞ1 condition
                0,  // 減架構成回路ｺｰﾄﾞ2 (判定対象性別)
                96, // 減架構成回路ｺｰﾄﾞ2 condition
                0   // 疾病領域
                );
        }
        #endregion
    }
}
