/*
 * Decides how logic 14405 is treated on a record and settles the related codes 14913 and 14914.
 * CalcHP_Core first calls SBL_MUKOU_KO_LC for 1018 and, within a date window, for 14407. Where
 * IS_NYUIN holds, it runs a check against R_NYUINBI_WSAI and passes the two searched codes to
 * SBL_SANTEI or HO_MUKOU; otherwise this record is set to HO_MUKOU.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	[ Guid("33421607-02C4-4219-AEC2-FF79ABF8BB22"),ClassInterface(ClassInterfaceType.None),AutomationProxy(false)]
	public class SBL14405HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		string[] MyLogic = {"0-14405"};
		string[] MyReadPast = {"14405,入,0,1,14405,0,0,0,1"};
		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT; 

		public SBL14405HP()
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
            int sekkyo0 = 0;            //摂食機能療法１（周術期等口腔機能管理計画策定料）
            int sekkyo  = 0;            //摂食機能療法２（周術期等口腔機能管理料（Ⅰ))

            SBL_MUKOU_KO_LC(rec, logic, 1018, 5, 0, 0, 0, 0,0);
                        
            // In C# the brace block after a HOKEN_IF call always executes; the condition reaches
            // the base only as a value, so keep each HOKEN_IF with its HOKEN_ELSE and HOKEN_END_IF
            // in the order shown.
            HOKEN_IF((CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H2004_START_DATE)));
            {
                SBL_MUKOU_KO_LC(rec, logic, 14407, 5, 0, 0, 0, 0,0);
            }
            HOKEN_END_IF();            

            HOKEN_IF(hoken[rec].IS_NYUIN());
            {
                SANTEI_CK(HokenDefined.R_NYUINBI_WSAI, 2, new uint[2] {logic, 0}, hoken[rec].MASTER_TEN());

                sekkyo0 = SBL_SEARCH_1_BY_LC(rec, 14913, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                sekkyo  = SBL_SEARCH_1_BY_LC(rec, 14914, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);

                // When 14913 is found but 14914 is not, 14913 goes to SBL_SANTEI at its own
                // MASTER_TEN; when both are found, 14913 is set to HO_MUKOU and only 14914 goes to
                // SBL_SANTEI below.
                HOKEN_IF(HOKEN_EXIST(sekkyo0));
                {
                    HOKEN_IF(HOKEN_NOT_EXIST(sekkyo));
                    {
                        SBL_SANTEI(sekkyo0, rec, 14913, hoken[sekkyo0].MASTER_TEN(), 1);
                    }
                    HOKEN_ELSE();
                    {
                        SBL_JYOUTAI_KETUSTEI(sekkyo0, 14913, HokenDefined.HO_MUKOU);
                    }           
                    HOKEN_END_IF();
                }
                HOKEN_END_IF();

                HOKEN_IF(HOKEN_EXIST(sekkyo));
                {
                    SBL_SANTEI(sekkyo, rec, 14914, hoken[sekkyo].MASTER_TEN(), 1);
                }
                HOKEN_END_IF();
            }
            HOKEN_ELSE();
            {
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU); 
            }
            HOKEN_END_IF();
	    }
	}
}
