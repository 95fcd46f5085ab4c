/*
 * Registers logic number 14277 and splits the record check on IS_GAIRAI of the current record.
 * When that test holds, SBL_SANTEI_CK runs with the same arguments as SBL1012HP. Otherwise the
 * record is set to HO_MUKOU. The class is internal and, unlike its neighbours, carries no COM
 * attributes.
 */
using SailBoatLib;
using System;
using System.Windows.Forms;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// 自動算定対応
	/// </summary>
	internal class SBL14277HP : SBLBaseHP, ISBLogicHP
	{
		private string[] MyLogic = { "0-14277" };
		private string[] MyReadPast = { "14277,月,0,1,14277,0,0,0,1" };
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL14277HP() : base()
		{
		}

		public override UInt32[] GetLogicsHP()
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
		{
			return (MySBPhase);
		}

		//＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝
		//ＬＯＧＩＣ部
		/// <summary>
		/// ***************************************************************************
		///	外来は同一レセプトで算定回数をチェックし、入院は無効とする
		/// ***************************************************************************
		/// </summary>
		/// <param name="AlgoHandle"></param>
		/// <param name="AlgoRec"></param>
		/// <param name="Algologic"></param>
		/// <param name="Algo_Hoken_if_buf"></param>
		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			// HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF are ordinary method calls, so both inner lines
			// execute in C#. The branch exists only through these surrounding calls, and their
			// order must be kept.
			HOKEN_IF(hoken[rec].IS_GAIRAI());
			SBL_SANTEI_CK(rec, 2, 0, 0x50, 0, 0x60, 1, logic, hoken[rec].MASTER_TEN());
			HOKEN_ELSE();
			// Without the HOKEN_ELSE call above, this result would not be tied to the failed
			// IS_GAIRAI test.
			SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
			HOKEN_END_IF();
		}
	}
}
