/*
 * Evaluates logic 18183, and ReadPast returns one entry for it. CalcHP_Core takes the master
 * points and passes them through a chain of reduction routines, each of which adjusts ten in
 * place. It then runs SBL_SANTEI_CK on the result and sets a sequence value when a 6327 record
 * exists within a date window. The add-on routines run last, and if the hoken location no longer
 * matches the record's own, the record is fetched again.
 */
using SailBoatLib;
namespace SBLogic
{
	[global::System.Runtime.InteropServices.AutomationProxy(false)]
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class SBL18183HP_JALTAZO202406 : SBLBase.SBLBaseHP_JALTAZO202406, SBLBase.ISBLogicHP
	{
		private string[] MyLogic = new string[1]
		{
			"0-18183"
		};

		private string[] MyReadPast = new string[1]
		{
			"18183,日,0,1,18183,0,0,0,1"
		};

		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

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

		public override long ENDDATE()
		{
			return base.ENDDATE();
		}

		public override short SBPhase()
		{
			return MySBPhase;
		}

		public SBL18183HP_JALTAZO202406()
		{
		}

		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			int total = 0;
			int ten = 0;
			// ten starts as the master points and is reduced in place by the calls below; total
			// keeps the unreduced value.
			ten = MASTER_TEN(rec);
			total = ten;
			SBL_NYUIN_GENGAKU(rec, ref ten, SBLBase.HokenDefined.TRUE, SBLBase.HokenDefined.TRUE, SBLBase.HokenDefined.FALSE, SBLBase.HokenDefined.FALSE);
			// When the SBL_NYUIN_GAIHAKU setting is YES and the first reduction changed ten, total
			// takes the reduced value, so H30_NYUUIN_GENSAN works from that value. For example,
			// master 1000 reduced to 850 makes total 850.
			HOKEN_IF(SBLBase.HokenDefined.GS.SBL_NYUIN_GAIHAKU == SBL_BETSU_YESNO_COMBO._SBLBETSU_YESNO_COMBO_YES && !(total == ten));
			SET_NUM(ref total, ten);
			HOKEN_END_IF();
			cm_H14TokuteiNyuinGensan(rec, ref ten);
			cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref ten, ten);
			H30_NYUUIN_GENSAN(rec, HO_FLAG(), ref ten, total);
			// Sets the hoken location to this record's hoken record, which is the value the final
			// comparison checks against.
			SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));
			// ten is final here; later add-ons are evaluated separately from it.
			SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, ten);
			int rec6327 = SBL_SEARCH_1_BY_LC(rec, 6327u, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			// Sequence 21 is set only when the calculation date lies between H2404_START_DATE and
			// H2604_START_DATE and a 6327 record was found.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H2404_START_DATE, SBLBase.HokenDefined.H2604_START_DATE));
			HOKEN_IF(HOKEN_EXIST(rec6327));
			SET_HOKEN_SEQ3(rec, 21);
			HOKEN_END_IF();
			HOKEN_END_IF();
			cm_KyoudoKoudouShougai_Kasan(rec, logic, HO_FLAG());
			cm_SesshokuShougai_Kasan(rec, logic, HO_FLAG());
			cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());
			cm_JyokusouHiRiskKanjaCare_kasan(rec, logic, HO_FLAG());
			cm_KyukyuHansouUkeire_Kasan(rec, logic, HO_FLAG());
			cm_NiruiKansenshouKanjaRyouyou_Kasan_new(rec, logic, HO_FLAG());
			// The two add-ons inside this block run only when cm_Gaihaku returns false.
			HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), ten));
			cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());
			cm_Ritou_Kasan(rec, logic, HO_FLAG());
			HOKEN_END_IF();
			// If the add-on calls moved the hoken location, the algorithm record is repositioned
			// and rec is refreshed from REC().
			if (HOKEN_LOC() != GET_HOKEN_REC(rec))
			{
				SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
				rec = REC();
			}
		}
	}
}
