/*
 * Counts logic 4222 against a limit n that is 2 by default and becomes 4 from H1604_START_DATE on
 * when an ID_SUUJI_SHUSHOKU record falls within R_2MONTH. The scope sch_rec is set from
 * CheckHokenChigai and then cleared when code 5907 is found, so the later check wins. The date
 * range then chooses between a come-days count compared with n and an SBL_SANTEI_CK call given n.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	[Guid("327e2ad9-7fc6-409f-80a4-f77678359198")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL4222HP : SBLBaseHP, ISBLogicHP
	{
		string [] MyLogic = {"0-4222"};

		public SBL4222HP()
		{
		}

		public override uint[]  GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}

		public override string [] ReadPast()
		{
			return MyReadPast;
		}

		string[] MyReadPast = {"4222,月,0,1,4222,0,0,0,1", "4222,月,0,1,5374,0,0,0,1"};

		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public override void Init(Object [] oVT)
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

		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP( AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			Int32 sch_rec = 0;
			Int32 n = 0;
			Int32 cnt = 0;
			Int32 htmp2 = 0;
			Int32 xemp2 = 0;

			float tmpint = 0;

			Int32 tmpvar2;

			// Stays 2 before H1604_START_DATE, since only the dated block can raise it.
			n = 2;

			HOKEN_IF( CHECK_KEISAN_HANNI( GET_KEISAN_DATE( ), HokenDefined.H1604_START_DATE, HokenDefined.KEISAN_END_DATE) );

				tmpvar2 = SBL_SEARCH_1_BY_CODE( rec, HokenDefined.ID_SUUJI_SHUSHOKU, -1, -1,
					6, 0, 0, 0, 0,
					HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0 );

				HOKEN_IF( CHECK_KIKANNAI( HokenDefined.R_2MONTH, tmpvar2) == 1 );
					SET_NUM( ref n, 4 );
				HOKEN_END_IF();

			HOKEN_END_IF();

			// This must stay ahead of the 5907 check, which resets sch_rec to 0.
			HOKEN_IF( CheckHokenChigai(rec) );
				SET_NUM( ref sch_rec, HokenDefined.R_SAME_HOKEN3 );
			HOKEN_END_IF();

			//ただし、逆紹介（請求コードが5907）を行った医療機関が同一医療機関の場合は訪問看護指示料等の区分は「90」１回を算定する。
			HOKEN_IF ( HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5907, 2,0, 80, 0, 96, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 17, 17)));
				SET_NUM( ref sch_rec, 0 );
			HOKEN_END_IF();

			HOKEN_IF( CHECK_KEISAN_HANNI( GET_KEISAN_DATE( ), HokenDefined.H1604_START_DATE, HokenDefined.KEISAN_END_DATE) );

				SBL_COUNT_SUM_LC_COMEH_DAYS( rec, new uint[]{logic, 0}, 7, 2, 0, 80, 0, 208, sch_rec, 0, 0, out cnt, out tmpint, out htmp2, out xemp2);
		
				// With n 2, cnt 1 charges MASTER_TEN and cnt 2 marks HO_MUKOU; with n 4, a cnt of
				// 3 still charges.
				HOKEN_IF(( cnt < n ));
					SBL_SANTEI( rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
				HOKEN_ELSE();
					SBL_JYOUTAI_KETUSTEI( rec, logic, HokenDefined.HO_MUKOU );
				HOKEN_END_IF();
			HOKEN_ELSE();

				// Before H1604_START_DATE, n is passed as the seventh argument and the point
				// argument is 0.
				SBL_SANTEI_CK( rec, 2, 0, 80, 0, 96, n, logic, 0);
			HOKEN_END_IF();

		}

	}
}
