/*
 * Rule class covering logic codes 18296 and 18299 that invalidates one of the two. It finds one
 * record of each and starts from each record's id_14. It adds a 2355 record's id_sum to the 18296
 * side, or a 2357 record's id_sum to the 18299 side, only when the paired 2354 or 2356 search
 * returns exactly one hit. The side with the smaller total is then set HO_MUKOU.
 */
#pragma warning disable 1591

namespace SBLogic
{
	using System;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using SailBoatLib;

	/// <summary>
	///		SBL18296 の概要の説明です。
	/// </summary>
	[Guid("1728428E-8B9E-49cb-9FAA-D9FE9640D370")]
	[AutomationProxy(false)]
	[ClassInterface(ClassInterfaceType.None)]
	public class SBL18296HP : SBLBase.SBLBaseHP , SBLBase.ISBLogicHP
	{

		//-- データメンバ --
		private string[] MyLogic = new string[] { "0-18296", "0-18299" };
		private string[] MyReadPast = new string[] { };
		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		/// <summary>
		/// 
		/// </summary>
		public SBL18296HP()
			: base()
		{
		}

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

		public override Int64 STARTDATE()
		{
			return base.STARTDATE();
		}

		public override Int64 ENDDATE()
		{
			return base.ENDDATE();
		}

		public override short SBPhase()
		{
			return MySBPhase;
		}

		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			int nRec; // 検索した保険レコード番号
			int nRecA, nRecB;
			System.Array buf = new Int32[10];
			int nSum_14_A, nSum_14_B;
			nRecA = SBL_SEARCH_1_BY_LC( rec, 18296, 5, 0, 0,0,0,0,0,0,0,0 );
			nRecB = SBL_SEARCH_1_BY_LC( rec, 18299, 5, 0, 0,0,0,0,0,0,0,0 );

			// If either code is absent there is nothing to compare, and both records are left
			// untouched.
			if ( HOKEN_NOT_EXIST(nRecA) || HOKEN_NOT_EXIST(nRecB) ) {
				return;
			}
			nSum_14_A = (int)hoken[nRecA].id_14;
			nSum_14_B = (int)hoken[nRecB].id_14;
			
			nRec = SBL_SEARCH_1_BY_LC( rec, 2355, 5, 0, 0,0,0,0,0,0,0,0 );
			if ( HOKEN_EXIST(nRec) ) {
				var realrec = SBL_SEARCH_BY_LC( rec, 2354, 5, 0, 0,0,0,0,0,0,0,0, ref buf);
				// Only a count of exactly 1 adds the sum; zero or several hits leave nSum_14_A as
				// it was.
				if (realrec == 1)
				{
					nSum_14_A += (int)hoken[nRec].id_sum;
				}
			}
			
			nRec = SBL_SEARCH_1_BY_LC( rec, 2357, 5, 0, 0,0,0,0,0,0,0,0 );
			if ( HOKEN_EXIST(nRec) ) {
				var realrec = SBL_SEARCH_BY_LC( rec, 2356, 5, 0, 0,0,0,0,0,0,0,0, ref buf);
				if (realrec == 1)
				{
					nSum_14_B += (int)hoken[nRec].id_sum;
				}	
			}
			
			// When the totals are equal, record order decides. For example, with sums 300 and 300,
			// nRecA=4 and nRecB=2, A is invalidated. With sums 200 and 300, A is invalidated
			// whatever the order. Every other case invalidates B.
			if (nSum_14_A < nSum_14_B || (nSum_14_A == nSum_14_B && nRecA > nRecB))
			{
				SBL_JYOUTAI_KETUSTEI(nRecA, 18296, SBLBase.HokenDefined.HO_MUKOU);
			}
			else
			{
				SBL_JYOUTAI_KETUSTEI(nRecB, 18299, SBLBase.HokenDefined.HO_MUKOU);
			}

		}
	}
}
