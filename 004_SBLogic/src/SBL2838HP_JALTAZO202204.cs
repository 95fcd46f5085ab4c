/*
 * A variant of SBL2838HP built on SBLBaseHP_JALTAZO202204 rather than SBLBaseHP. It registers the
 * same 2838 and 2839 logics and the same ReadPast entry, but it calls SBL_MUKOU_KO_LC_REIGAI,
 * which also receives a fixed koureiFlag array. It carries no Guid attribute and does not override
 * STARTDATE, so it uses whatever STARTDATE its base class provides.
 */
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	[
		ClassInterface(ClassInterfaceType.None),
		AutomationProxy(false)
	]
	/// <summary>
	/// SBL2838HP_JALTAZO202204StÝÌ×½-ÚÜ½Ý±Æİ²¡ÚÜ½Ý²¸îë¶Å×­Ý¸ÏÞİӸîë²¶Å×Ï£¼Þ²«/¤ËİزûÆÔ°ºÞ²±ÆÙØúØ®İ--
	/// </summary>
	public class SBL2838HP_JALTAZO202204 : SBLBase.SBLBaseHP_JALTAZO202204, SBLBase.ISBLogicHP
	{
		private string[]	MyLogic		= new string[] {"0-2838","0-2839"};
		private string[]	MyReadPast	= new string[] {"2839,月,0,1,2838,0,0,0,1"};
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		public SBL2838HP_JALTAZO202204() :base()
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
			// The locals that follow only rename values so that the REIGAI call reads in the same
			// order as SBL2838HP's SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, ...).
			int newkokuho = rec; // ¿ÃÜºÞ²±ÆÙØ²Ä°Ý¸îë
			// Unsigned, like oya_logic itself, so adding 1 stays in uint arithmetic.
			uint nonmukou1      = oya_logic; // ÜÊÔÛ³«×Ú Ü² 5095
			uint nonmukou2      = (oya_logic + 1); // ÜÊÔÛÔŰéÑ 5099
			// A three-element list ending in 0, the same trailing-zero form as the other uint
			// lists in these classes; it is created afresh on each call.
			uint[] koureiFlag   = new uint[] { 5895, 16387, 0 };  // 70Ôº» 701260<4eff> ²ÔÁ×°8Ô»
			#region KPSAR200gOEFT200«é¹_2838¯Ï¥çªÊÞÁ­Ý¸ÏÞİӸîë²¶Å×Ï£¼Þ²
			SBL_MUKOU_KO_LC_REIGAI(newkokuho, nonmukou1, nonmukou2,  // ´Á²Ü¸îë²¶Å×¿ÃÜºÞ²¶Å×¥²Û»ÜÔÛ³«×Ú Ü² Ü²޾è¥²Û»ÜÔÛÔŰéÑ ÛÛ޾èç×Ç©½
									koureiFlag, 2, 0, 80, 0, 96, 0); // ´Á²Ü¸îë¶Å×¿ÃÜºÞ²¶Å×
			#endregion

		} // End Of CalcHP
	}
}
