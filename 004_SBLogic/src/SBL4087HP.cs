/*
 * Computes logic 4087 as a daily share of the master points. It counts days through
 * SBL_COUNT_SUM_LC over logic 2458, caps the count at 30, and books master / 30 times that count.
 * The ReadPast entry names 4087 in both its first and fifth fields.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	/// <summary>
	/// SBL4087HPÂ™æ¸³«á¸îë¶Å×­¸ÏÌ¾¼ø°Ä×ÌßÑÌ§Ã°«ï¦ÄÝµ¸¼îë¶Å×-[2423]«é¹ Á4S®¼®İÚ¼Þİ¼¬½
	/// </summary>
	[
		Guid("c6775a2c-7fab-4dd5-8353-906b691df974"),
		ClassInterface(ClassInterfaceType.None),
		AutomationProxy(false)
	]
	public class SBL4087HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		#region ­³¶Ý¼Ê×³GŲ¹ÝÃÝ¸
		/* ÝÌ×½¼®Ý¶ÈÀ¸½ÍÞÝÃÞ²Èl*/
		private string[]	MyLogic		= new string[] {"0-4087"};
		private string[]	MyReadPast	= new string[] {"4087,月,0,1,4087,0,0,0,1"};
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		#endregion

		public SBL4087HP() : base()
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

		/// <summary>
		/// ÔÂÔÌßÝºÝÓÛ¼Þİ¼¬½¼®İ
		/// </summary>
		protected override void CalcHP_Core()
		{
			int Day = 0;
			float Months = 0;

			SBL_COUNT_SUM_LC(rec, new uint[]{2458, 0}
						   , 1, 2																		// Countkb1a 1-Ü² 2-ÛØÏÀÜ
						   , 0, 80, 0, 96, 0
						   , out Day, out Months);

			// The cap keeps the booked amount to at most 30 daily shares; a count of 31 is treated
			// as 30.
			HOKEN_IF(Day > 30);
				SET_NUM(ref Day, 30);
			HOKEN_END_IF();

			// MASTER_TEN is assigned to an int in SBL4098HP, so if its type is integral the
			// division truncates before the multiplication: 1000 master points and 20 days give 33
			// * 20 = 660, not 666. The arguments 2, 0, 80, 0, 96 match those used in the count
			// call above.
			SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 1, logic, hoken[rec].MASTER_TEN() / 30 * Day);
		} // End of CalcHP
	}
}
