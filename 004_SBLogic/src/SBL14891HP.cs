/*
 * Registers logic 0-14891 with no past reads and the default facility phase, and does no
 * calculation of its own. CalcHP, Init, STARTDATE and ENDDATE pass straight through to the base
 * class, and CalcHP_Core is empty.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	[global::System.Runtime.InteropServices.AutomationProxy(false)]
	[Guid("2CEAF671-82DA-453f-B45C-A3576ACEEF1A")]
    public class SBL14891HP : SBLBaseHP, ISBLogicHP
	{
		/// <summary>
		/// GetLogicsHP parses only this entry, so this logic number is the one the class is
		/// registered for.
		/// </summary>
		private string[] MyLogic = new string[]
		{
			"0-14891",
		};

		private string[] MyReadPast = new string[]
		{
		};

		//施設基準Type のデフォルト
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL14891HP()
		{
			//何もしない
		}

		public override uint[] GetLogicsHP()
		{
			return base.ParseMyLogic(this.MyLogic);
		}

		public override string[] ReadPast()
		{
			return this.MyReadPast;
		}

		public override void Init(object[] oVT)
		{
			base.Init(oVT);
		}

		public override Int64 STARTDATE()
		{
			return base.STARTDATE();
		}

		public override Int64 ENDDATE()
		{
			return base.ENDDATE();
		}

		public override short SBPhase()
		{
			return MySBPhase;
		}

        /// <summary>
        /// 算定ロジック呼出し口
        /// </summary>
        /// <param name="AlgoHandle"></param>
        /// <param name="AlgoRec"></param>
        /// <param name="Algologic"></param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

		/// <summary>
		/// Left empty, so this class adds no points, additions or states of its own, whatever the
		/// base class does around this call.
		/// </summary>
		protected override void CalcHP_Core()
		{
		}
	}

}
