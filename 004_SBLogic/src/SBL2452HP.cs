/*
 * Registers logics 2452 and 2453 and, for either one, makes a single SBL_MUKOU_KO_LC call on the
 * current record. Everything else defers to SBLBaseHP, and because MyReadPast is empty, ReadPast
 * returns a zero-length array.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	[
		Guid("4733f65f-2d23-4fd6-911e-7e626fcd3fbb"),
		ClassInterface(ClassInterfaceType.None),
		AutomationProxy(false)
	]
	/// <summary>
	/// SBLogicHPÂ™æ¸³«á¸îë¶Å×ØÜáÝù¼ÞØÈïëÍ¼Þ»®Ý´
	/// </summary>
	public class SBL2452HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		private string[]	MyLogic		= new string[] {"0-2452","0-2453"};
		private string[]	MyReadPast	= new string[] {};
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL2452HP() : base()
		{
		}

		/// <summary>
		/// ¶Å×ºÞ²±ÆÙ½ÝÃÞØ²Ô°ziO®Ýß·¾İÜ½/
		/// </summary>
		public override uint[] GetLogicsHP() 
		{
			return ParseMyLogic(MyLogic);
		}

		/// <summary>
		/// ÚÜ½Ý«î¯Ä×ÌÞÝÆÙ¶È¸¼Ê×½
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
		/// ÏĶÝÈÞ°³Ó±½³ß¶È²¸2018Yhê´°½Ş÷ÊÞİ¥4ÿhdßçÊª°=HP4.0
		/// </summary>
		/// <returns></returns>
		public override long STARTDATE()
		{
			return base.STARTDATE();
		}

		/// <summary>
		/// ÏĶÝÈÞ°³Ó±½³¿Þ³¶È²¸2018Yhê´°½Ş÷ÊÞİ¥4ÿhdßçÊª°=HP4.0
		/// </summary>
		/// <returns></returns>
		public override long ENDDATE()
		{
			return base.ENDDATE();
		}

		#region ÏħèÝÝöÚº±Ô,ÔÂÔÌßÝºÝÓÛ¼Þİ¼¬½¼®Ý
		public override short SBPhase()
		{
			return MySBPhase;
		}

		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}
		#endregion

		protected override void CalcHP_Core()
		{
			// Passes the two consecutive numbers oya_logic and oya_logic + 1, matching the
			// consecutive pair in MyLogic. The fourth argument here is 5, where SBL2838HP passes
			// 2, and the trailing arguments here are all zero.
			SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 5, 0, 0,0,0,0);
		} // End of CalcHP
	}
}
