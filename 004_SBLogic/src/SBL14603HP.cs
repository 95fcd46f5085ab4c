/*
 * Implements logics 14603, 14604 and 14605 on SBLBaseHP. CalcHP_Core runs two record searches and,
 * when the list search finds nothing, picks a base code from the current logic and takes the
 * record's MASTER_TEN as points. It then either records the result through SBL_SANTEI_CK or marks
 * the record HO_MUKOU. The remaining overrides only return the class fields or defer to the base
 * class.
 */
using System;

using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
namespace SBLogic
{
	/// <summary>
	/// COM exposes the class under this fixed Guid with no generated class interface, so COM
	/// callers reach it through ISBLogicHP. The same attribute pattern heads each logic class here.
	/// </summary>
	[Guid("681D3406-31FF-4536-AAF4-0EDD8D4F7BE7"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
	public class SBL14603HP : SBLBaseHP, ISBLogicHP
	{
		/// <summary>
		/// Each entry carries one of the logic values that CalcHP_Core branches on.
		/// </summary>
		private String[] MyLogic = { "0-14603", "0-14604", "0-14605" };
		private String[] MyReadPast = { };
		private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		//////////////////////////////////////////////////////
		// The explanation of the following property is from the offical  
		// guideline.
		// [このロジックを使用することができる介護給付費算定に係る体制等の種類]  //CL1
		#region original code
		public SBL14603HP()
		{
		}
		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}
		public override string[] ReadPast() { return MyReadPast; }
		public override void Init(System.Object[] oVT)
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


		public override System.Int16 SBPhase()
		{
			return MySBPhase;
		}

		/// <param name="AlgoHandle"></param>
		/// <param name="AlgoRec"></param>
		/// <param name="Algologic"></param>
		/// <param name="Algo_Hoken_if_buf"></param>
		public override void CalcHP(System.Int32 AlgoHandle, System.Int32 AlgoRec, System.Int32 Algologic, System.Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			int lc_dencd;
			int algoH_keisan_lc, algoH_keisan_lc_ext;
			int lc_ShokikazanCd;

			// 介護老人保健施設入所者初期加算
			// 厚労省発介護保険最新情報Vol.195問19 参考のため添付
			// 介護老人保健施設入所者初期加算は、平成26年4月から、以下の利用者
			// を対象に引き続き算定可能。算定要件及び算定点数は変更
			// なし。
			//      治療等目的で３月を超えて介護老人保健施設を利用している利用者
			//      疾病等の理由により、当初の治療計画と異なる治療方針に至った場合等、介護老人保健施設入所直後においても治療等の必要がある利用者
			//　ただし、介護老人保健施設に入所している利用者が、
			//    急性疾患等により、介護老人保健施設を一時退所して医療機関を受診する場合については、上記の定義の「３月を超えて
			//    介護老人保健施設を利用している」には含まれない点に留意する。
			lc_dencd = 0;
			// Both start at zero, so a logic other than the three handled values leaves
			// lc_ShokikazanCd at 0 and falls to the HO_MUKOU branch.
			lc_ShokikazanCd = 0;
			algoH_keisan_lc_ext = SBL_SEARCH_1_BY_LC(rec, 14606, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
			// 介護老人保健施設入所初期加算治療から加算にするため調査は無し
			algoH_keisan_lc = SBL_SEARCH_1_BY_LC_ARRAY(rec, new uint[] { 4820, 14607, 14608, 14609, 14610, 14611, 14615, 0 }, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);

			// The computation goes ahead only when the list search matched nothing. A match sends
			// the record to the HO_MUKOU outcome at the bottom.
			HOKEN_IF(HOKEN_NOT_EXIST(algoH_keisan_lc));

			// The three logics differ only in base code. All take points from MASTER_TEN, so a
			// MASTER_TEN of 0 also ends in HO_MUKOU.
			HOKEN_IF(logic == 14603); // 当月内＠isn<=15の場合
			SET_NUM(ref lc_dencd, 1121);
			SET_NUM(ref lc_ShokikazanCd, hoken[rec].MASTER_TEN());
			HOKEN_ELSE_IF(logic == 14604); // 当月内＠isn>=16の場合
			SET_NUM(ref lc_dencd, 1131);
			SET_NUM(ref lc_ShokikazanCd, hoken[rec].MASTER_TEN());
			HOKEN_ELSE_IF(logic == 14605); // 当月内＠注意書きの場合（注釈キーは[L]）
			SET_NUM(ref lc_dencd, 1141);
			SET_NUM(ref lc_ShokikazanCd, hoken[rec].MASTER_TEN());
			HOKEN_END_IF();

			// A match from the earlier 14606 search raises the code by one, e.g. 1131 becomes
			// 1132.
			HOKEN_IF(HOKEN_EXIST(algoH_keisan_lc_ext));
			ADD(ref lc_dencd, 1);
			HOKEN_END_IF();

			HOKEN_IF(!(lc_ShokikazanCd == 0));
			// With 710000 added, logic 14604 plus a 14606 match stores 1131 + 1 + 710000 = 711132.
			ADD(ref lc_dencd, 710000);
			SET_HOKEN_KU_DENCD(rec, lc_dencd);
			SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1, logic, lc_ShokikazanCd);
			HOKEN_ELSE();
			SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
			HOKEN_END_IF();
			HOKEN_ELSE();
			SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
			HOKEN_END_IF();
		}

		#endregion
	}
}
