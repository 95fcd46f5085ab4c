/*
 * Scores logic 0-14784 on the same IS_TAIIN_DAY split, on top of SBLBaseHP_JALTAZO201804. Inside
 * the discharge-day branch it also adds NCODE_SHOUNI_KASAN as a CM_KASAN item. That happens when
 * an LC 16337 search on the current record finds something and NENREI(rec) is under 15. The class
 * has no Guid or ClassInterface attributes.
 */
using System;
using System.Windows.Forms;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	/// <summary>
	/// SBL14784HP_ ロジッククラスです
	/// </summary>
	public class SBL14784HP_JALTAZO201804 : SBLBase.SBLBaseHP_JALTAZO201804, ISBLogicHP
	{
		private string[] MyLogic = new string[]{"0-14784"};
		private string[] MyReadPast = new string[] { };
		private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// Passed twice to the add-on call: once as the item code, and once to GETTEN_CODE to look
        /// up its points.
        /// </summary>
        const int NCODE_SHOUNI_KASAN = 354;	          // 小児科外来診療料加算

        public SBL14784HP_JALTAZO201804() : base() {}

		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic( MyLogic );
		}
		
		public override string[] ReadPast()
		{
			return MyReadPast;
		}
		
		public override void Init(object[] oVT)
		{
			base.Init( oVT );
		}
		
		public override long STARTDATE()
		{
			return base.STARTDATE();
		}
		
		public override long ENDDATE()
		{
			return base.ENDDATE();
		}
		
		public override Int16 SBPhase()
		{
			return MySBPhase;
		}
		
		// 医科点数設計書　変更依頼一覧（Var.2）_130912　依頼№125
		public override void CalcHP(int AlgoHandle,int AlgoRec,int Algologic,int Algo_Hoken_if_buf)
		{
			// 各レコードへのポインタ、グローバル変数代入
			base.CalcHP( AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf );
		}

		protected override void CalcHP_Core()
		{
            // Starts at -1 and goes by ref, together with rec, into the add-on call, so that call
            // can change the current record rec that the later HO_MUKOU call uses.
            int _算定_rec = -1;

			HOKEN_IF( IS_TAIIN_DAY( rec ) );   // 退院日
				SBL_SANTEI( rec, rec, logic, MASTER_TEN( rec ), 1);
				// 初診料、小児かかりつけ診療料（７２点）が併算定されている場合
				HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC( rec, 16337, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)) && NENREI(rec) < 15);
                    // 小児科外来診療料加算
                    SBL_KASAN_AND_SETLOC( HokenDefined.CM_KASAN, NCODE_SHOUNI_KASAN, GETTEN_CODE( HokenDefined.CM_KASAN, NCODE_SHOUNI_KASAN, 0, 0 ), ref _算定_rec, ref rec );
				HOKEN_END_IF();                
			HOKEN_ELSE();
				SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU); // 新規外来
			HOKEN_END_IF();  // 退院日
		}
	}
}
