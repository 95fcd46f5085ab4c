/*
 * Registers one logic number, 1931, and computes it by handing the record's master points straight
 * to SBL_SANTEI_CK. GetLogicsHP and ReadPast expose the class's fixed arrays. Init, STARTDATE,
 * ENDDATE and CalcHP only defer to SBLBaseHP, so the work specific to this class is the one call
 * in CalcHP_Core, which uses the rec, logic and hoken members of the base.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	[
		Guid("89d0ad53-2d15-4728-b2b6-47c93757fe73"),
		ClassInterface(ClassInterfaceType.None),
		AutomationProxy(false)
	]
	/// <summary>
	/// ¶Å×ºÞ²±ÆÙŒİÃÞ»Ä½ NQB69BYTE ÜÒ§Ñ 96-11-21 ÓØİ
	/// </summary>
	public class SBL1931HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		#region ­³¶Ý¼Ê×³GŲ¹ÝÃÝ¸
		private string[]	MyLogic		= new string[] {"0-1931"};
		/// <summary>
		/// A single comma-separated entry of nine fields whose second field is 日; SBL2838HP and
		/// SBL4066HP put 月 in that place.
		/// </summary>
		private string[]	MyReadPast  = new string[] {"1931,日,0,1,1931,0,0,0,1"};
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		#endregion

		public SBL1931HP() : base()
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
			SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
		} // End of CalcHP
	}
}
