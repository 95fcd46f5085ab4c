/*
 * Scores logic 1750 at MASTER_TEN plus a per-half-hour addition once SHOCHI_JIKAN exceeds 2. The
 * rate is 0.5 from H10_START_DATE on and 0.15 before, and is set to 0.15 again when SHOCHI_NCODE
 * is 1015. From H1804_START_DATE on, code 1015 instead adds TEN_SEKIZUIMASUI_KASAN per unit. The
 * total goes to SBL_SANTEI once.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	[ Guid("043fe30c-7a3d-4c5e-b425-d0f102214eaa"),ClassInterface(ClassInterfaceType.None),AutomationProxy(false)]
	public class SBL1750HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		string[] MyLogic = {"0-1750"};
		string[] MyReadPast = {};
		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT; 

		public SBL1750HP()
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

        public override void CalcHP(int AlgoHandle,int AlgoRec,int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle,AlgoRec,Algologic,Algo_Hoken_if_buf); 
        }

        protected override void CalcHP_Core()
        {
            int wten = 0;
            double wkasan = 0;

            HOKEN_IF(CHECK_KEISAN_HANNI((GET_KEISAN_DATE()), HokenDefined.H10_START_DATE, HokenDefined.KEISAN_END_DATE));
            {
                SET_NUM(ref wkasan, 0.5);
            }
            HOKEN_ELSE();
            {
                SET_NUM(ref wkasan, 0.15);
            }
            HOKEN_END_IF();

            //歯及び口腔機能管理加算の対象疾患の場合
            HOKEN_IF(hoken[rec].SHOCHI_NCODE() == 1015);
            {
                // Set after the date-based rate so that for code 1015 it is the later value,
                // though from H1804_START_DATE on the 1015 branch does not use the rate.
                SET_NUM(ref wkasan , 0.15); 
            }
            HOKEN_END_IF();

            SET_NUM(ref wten, hoken[rec].MASTER_TEN());
            HOKEN_IF(hoken[rec].SHOCHI_JIKAN() > 2);
            {

            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.KEISAN_END_DATE)
                    && (hoken[rec].SHOCHI_NCODE() == 1015));
            {
                // The unit count is KIRIAGE((SHOCHI_JIKAN - 2) / 0.5): SHOCHI_JIKAN 3 passes 2 and
                // 4 passes 4. With a result of 2, MASTER_TEN 200 and rate 0.5, the else branch
                // passes 200 to R4SHA5NYU.
                ADD(ref wten, HokenDefined.TEN_SEKIZUIMASUI_KASAN() * KIRIAGE(((hoken[rec].SHOCHI_JIKAN() - 2) / 0.5)));
            }
            HOKEN_ELSE();
            {
                ADD(ref wten, R4SHA5NYU(hoken[rec].MASTER_TEN() * wkasan * KIRIAGE(((hoken[rec].SHOCHI_JIKAN() - 2) / 0.5))));
            }
            HOKEN_END_IF();

            }
            HOKEN_END_IF();

            SBL_SANTEI(rec, rec, logic, wten, 1);             
        }
	}
}
