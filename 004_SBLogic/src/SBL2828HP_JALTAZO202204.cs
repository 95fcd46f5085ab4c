/*
 * Works as a variant of the 2828/2829 logic built on SBLBaseHP_JALTAZO202204 instead of SBLBaseHP.
 * It carries no Guid attribute and does not override STARTDATE, so that value comes from the new
 * base. CalcHP_Core calls SBL_MUKOU_KO_LC_REIGAI, which adds an array of two extra codes ahead of
 * the same count, codes and conditions the plain version passes. The other members return fixed
 * fields, parse MyLogic, or forward to the base.
 */
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// No Guid attribute is set here, unlike the sibling logics; with ClassInterfaceType.None,
    /// ISBLogicHP is the COM-facing surface.
    /// </summary>
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL2828HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204, ISBLogicHP
	{
        private string[] MyLogic = new string[] { "0-2828", "0-2829" };
        /// <summary>
        /// Same entry as the plain 2828 logic: first field the second MyLogic code, fifth field the
        /// first.
        /// </summary>
        private string[] MyReadPast = new string[] { "2829,月,0,1,2828,0,0,0,1" };
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		#region コンストラクタ
		public SBL2828HP_JALTAZO202204()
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
            // oya_logic plus one; for example, 2828 would give 2829.
            uint l2_cod = oya_logic + 1;
            // Three slots with only two filled; slot 2 keeps its default 0. The whole array goes
            // to SBL_MUKOU_KO_LC_REIGAI with no separate length.
            uint[] f_cod_array = new uint[3];
                   f_cod_array[0] = 16387;
                   f_cod_array[1] = 16388;

            // Same trailing arguments as the plain 2828 logic: count 2, pairs (0, 80) and (0, 96),
            // then 0.
            SBL_MUKOU_KO_LC_REIGAI(rec, l1_cod, l2_cod, f_cod_array,
                2,  // 減架構成回路ｺｰﾄﾞ数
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
