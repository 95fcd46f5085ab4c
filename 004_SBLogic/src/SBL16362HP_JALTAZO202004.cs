/*
 * Adds a revisit add-on item for logic 0-16362, chosen by age group. Records for which IsSHINSEIJI
 * is true get the item at location 359, children under 3 the one at 360, and those from 3 to under
 * 6 the one at 361; older children get nothing. Within each group, the points depend on whether a
 * logic-6127 comment is present.
 */
using SBLBase;
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
	//  小児かかりつけ診療料　学齢小児等の場合　（３歳未満に対する再診料加算）　組み合わせコメント  16362
	//  小児かかりつけ診療料を算定した初診料が算定できない場合で、３歳未満の場合の再診料加算　　　

	[
	AutomationProxy(false),
	ClassInterface(ClassInterfaceType.None)
	]

	public class SBL16362HP_JALTAZO202004 : SBLBaseHP_JALTAZO202004, ISBLogicHP
	{
		string[] MyLogic = new string[] { "0-16362" };
		string[] MyReadPast = new string[] { };
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL16362HP_JALTAZO202004() { }

		public override uint[] GetLogicsHP()
		{
			//Main様のインタフェースにロジック番号を渡す配列作成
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
		
		public override Int64 ENDDATE()
		{
			return base.ENDDATE();
		}

		public override Int16 SBPhase()
		{
			return MySBPhase;
		}

		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)//算定処理の組み立て(Main様　APIコール)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		/// <summary>
		/// 算定処理を行う－用途により継承して使用する
		/// </summary>
		protected override void CalcHP_Core()
		{
            SailBoatLib.IMCINF07 infk = (SailBoatLib.IMCINF07)SBLBase.HokenDefined.HC07;
			int m_cnt = 0;
			int m_cnt1 = 0;
			int LocNum = 359;
			string comKanaName = "";

			//併算定コメントチェック
			m_cnt1 = SBL_SEARCH_1_BY_LC(rec, 6127, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);

			// Branches are checked in order, so a record for which IsSHINSEIJI is true takes
			// location 359 even when under 3. A child aged 4 reaches the third branch, and a child
			// aged 6 reaches none.
			HOKEN_IF(hoken[rec].IsSHINSEIJI());
			//加算項目名取得
			SET_NUM(ref comKanaName, infk.GetKUName((short)HokenDefined.CM_KASAN, LocNum));
			HOKEN_IF(HOKEN_EXIST(m_cnt1));
			// With the 6127 comment, the code uses flag 0 and 1600. Without it, it uses flag 1 and
			// 1280 (four fifths of 1600), and then sets the DENCD from GETDENCD_LOC. Locations 360
			// and 361 follow the same pattern with 1000/800 and 600/480.
			KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, LocNum, GETTEN_CODE(HokenDefined.CM_KASAN, LocNum, 0, 1600), ref m_cnt, comKanaName);
			HOKEN_ELSE();
			KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, LocNum, GETTEN_CODE(HokenDefined.CM_KASAN, LocNum, 1, 1280), ref m_cnt, comKanaName);
			// m_cnt is the location that KASAN_AND_SETLOC_STR has just filled in.
			SET_HOKEN_KU_DENCD(m_cnt, GETDENCD_LOC(m_cnt, 1));
			HOKEN_END_IF();

			//＋　学齢小児の場合 ⇒　規定された年齢未満に対する、再診料加算
			HOKEN_ELSE_IF(hoken[rec].NENREI() < 3);        //3歳未満
			SET_NUM(ref comKanaName, infk.GetKUName((short)HokenDefined.CM_KASAN, LocNum + 1));
			HOKEN_IF(HOKEN_EXIST(m_cnt1));
			KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, LocNum + 1, GETTEN_CODE(HokenDefined.CM_KASAN, LocNum + 1, 0, 1000), ref m_cnt, comKanaName);
			HOKEN_ELSE();
			KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, LocNum + 1, GETTEN_CODE(HokenDefined.CM_KASAN, LocNum + 1, 1, 800), ref m_cnt, comKanaName);
			SET_HOKEN_KU_DENCD(m_cnt, GETDENCD_LOC(m_cnt, 1));
			HOKEN_END_IF();

			HOKEN_ELSE_IF(hoken[rec].NENREI() < 6);        //3歳以上６歳未満
			SET_NUM(ref comKanaName, infk.GetKUName((short)HokenDefined.CM_KASAN, LocNum + 2));
			HOKEN_IF(HOKEN_EXIST(m_cnt1));
			KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, LocNum + 2, GETTEN_CODE(HokenDefined.CM_KASAN, LocNum + 2, 0, 600), ref m_cnt, comKanaName);
			HOKEN_ELSE();
			KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, LocNum + 2, GETTEN_CODE(HokenDefined.CM_KASAN, LocNum + 2, 1, 480), ref m_cnt, comKanaName);
			SET_HOKEN_KU_DENCD(m_cnt, GETDENCD_LOC(m_cnt, 1));
			HOKEN_END_IF();
			// Closes the outer age chain opened at the IsSHINSEIJI check.
			HOKEN_END_IF();

		}		
	}

}
