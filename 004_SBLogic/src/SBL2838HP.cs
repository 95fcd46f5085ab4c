/*
 * Registers logics 2838 and 2839 and computes them with one SBL_MUKOU_KO_LC call on oya_logic and
 * oya_logic + 1. It also declares one ReadPast entry that ties 2839 to 2838. Init, the date
 * methods and CalcHP just forward to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;


namespace SBLogic
{
	// SBLogicHPhkgh¯¶çªÊÞÁ©½’½2005À”¼®Ý4·ד¼Þİ¼¬½¡—-¡g¤² ÏĽ޲«2005À”¼®Ý1·ד¼Þİ¼¬½¡—-¡g¤Ù»ÜÔŰéÑlѪ̃èæºÞ²
	[
		Guid("0e09a3d5-fb8e-4511-afd0-933fca8e2331"),
		ClassInterface(ClassInterfaceType.None),
		AutomationProxy(false)
	]
	public class SBL2838HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		/* ÝÌ×½¼®Ý¶ÈÀ¸½ÍÞÝ²Èl*/
		private string[]	MyLogic		= new string[] {"0-2838","0-2839"}; // ÈÈê¨ÿΩÜÔÛèÆ¶ÎÊÞİÓ³«×ÚçªÊÞÁÜÊÔÛèÆ¶ÎÊÞİÓŰéÑçªÊÞÁ-Ü²
		/// <summary>
		/// Nine comma-separated fields that begin with 2839 and name 2838 in the fifth field. The
		/// same entry appears in SBL2838HP_JALTAZO202204, so a change here may need to be made
		/// there as well.
		/// </summary>
		private string[]	MyReadPast  = new string[] {"2839,月,0,1,2838,0,0,0,1"};// ¼Þİ¼¬½Ë²¾¯ÏħèÖÞ¯ÄÏ¸÷2839Â¼°2820Ü²ÔŰéÑ
		private short		MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL2838HP() : base()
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
			// The arguments 2, 0, 80, 0, 96, 0 match the ones given to SBL_MUKOU_KO_LC_REIGAI in
			// SBL2838HP_JALTAZO202204.
			SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 2, 0, 80, 0, 96, 0); // ´Á²Ü¸îë¶Å×¿ÃÜºÞ²¶Å×

		} // End of CalcHP
	}
}
