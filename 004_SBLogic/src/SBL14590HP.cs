/*
 * Adds a CM_MASUI_JOUYOU surcharge for 0-14590 while NENREI() is at least 3 and below 6. The base
 * is SUM_SHOTEI_TEN(1), less the id_sum of an existing CM_MASUI_JOUYOU line when one is found, and
 * KASAN gets 10 % of that base rounded by R4SHA5NYU. Unlike the other classes here, this one is
 * internal and carries no COM attributes.
 */
using System;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	//算定回数評価(SBD2 #3177)2016年2月
	//14590　麻酔管理料（Ｉ）
	//加算率は、3歳以上6歳未満
	internal class SBL14590HP : SBLBaseHP, ISBLogicHP
	{
		private String[] MyLogic = new String[1] { "0-14590" };
		private String[] MyReadPast = new String[0] { };
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL14590HP() {}

		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(this.MyLogic);
		}
		
		public override String[] ReadPast()
		{
			return MyReadPast;
		}

		public override void Init(Object[] oVT)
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
			return MySBPhase;
		}

		public override void CalcHP(
			int AlgoHandle,
			int AlgoRec,
			int Algologic,
			int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}
		
		protected override void CalcHP_Core()
		{
			int basetest = SUM_SHOTEI_TEN(1);
			int velocity = SBL_SEARCH_1_BY_CODE_AND_LC(
								rec,
								HokenDefined.CM_KASAN,
								HokenDefined.CM_MASUI_JOUYOU,
								0,
								logic,
								6,
								0, 0, 0, 0, 0, 0, 0, 0, 0);
			// This is a plain if, so the subtraction happens whether or not HOKEN_IF state is
			// active. For example, basetest 1000 with an id_sum of 100 leaves 900, and KASAN then
			// gets R4SHA5NYU(90.0).
			if (HOKEN_EXIST(velocity))
				basetest -= (int)hoken[velocity].id_sum;
			
			HOKEN_IF(hoken[rec].NENREI() >= 3 && hoken[rec].NENREI() < 6);
			{
				KASAN(
					HokenDefined.CM_KASAN,
					HokenDefined.CM_MASUI_JOUYOU,
					R4SHA5NYU(basetest * 0.10));

				// rec is replaced by REC() only when HO_FLAG() is true; this plain if is not
				// governed by the surrounding HOKEN_IF.
				if(HO_FLAG()) rec = REC();
			}
			HOKEN_END_IF();
		}
	}
}
