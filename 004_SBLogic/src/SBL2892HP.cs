/*
 * Sets up the logic entries "0-2892" and "0-2893" on top of SBLBaseHP. It supplies its own logic
 * list, an empty past-read list and the default phase. Initialisation, the date range and CalcHP
 * pass their arguments unchanged to the base. The only step of its own is the single
 * SBL_YUKOU_KO_LC call in CalcHP_Core.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None) ]
	[Guid("d5f1241d-8ede-4519-b3db-8bbb31f37089") ]
	[AutomationProxy(false) ]
	public class SBL2892HP : SBLBaseHP, ISBLogicHP 
	{
		/// <summary>
		/// Both strings go through ParseMyLogic in GetLogicsHP, so this one class reports two logic
		/// numbers.
		/// </summary>
		private string[] MyLogic = {"0-2892", "0-2893"}; // ここで既存のロジックを指定
		private string[] MyReadPast = {};
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT; // 仮付けフェーズを指定

		// 「0-ロジック」の形式で指定する
		public SBL2892HP()
		{
		}

        public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}

        public override string[] ReadPast()
		{
			return MyReadPast;
		}
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }
		public override short SBPhase()
		{	// この算定ロジックの「仮付け」フェーズ実行のタイミング
			return MySBPhase;
		}

        // 算定部分処理
        public override void CalcHP( int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        protected override void CalcHP_Core()
        {
            // Passes the inherited rec, oya_logic and oya_logic + 1, so the pair it checks follows
            // whatever oya_logic holds when the core runs.
            this.SBL_YUKOU_KO_LC(rec,
                oya_logic,
                oya_logic + 1,
                4,
                0, 0, 0, 0,
                0
                );
        }

	}
}
