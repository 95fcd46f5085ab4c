/*
 * Handles three codes in one class, 14664, 14483 and 14484, branching on the current logic.
 * CalcHP_Core searches once for 5907 and once for the current logic before any branch. From
 * H2604_START_DATE on, 14483 and 14484 take an SBL_SANTEI_CK check, while 14664 goes to SBL_SANTEI
 * or HO_MUKOU depending on those two searches. Outside that window every code takes the 14664
 * path.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	[ Guid("C16E0AD0-DDE4-4f5e-8EF0-6B2C55F297C3"),ClassInterface(ClassInterfaceType.None),AutomationProxy(false)]
	public class SBL14664HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		string[] MyLogic = {"0-14664","0-14483","0-14484"};       
		/// <summary>
		/// The entries line up with MyLogic: 14664 uses 月 as its second field, while 14483 and
		/// 14484 both use 年.
		/// </summary>
		string[] MyReadPast = {"14664,月,0,1,14664,0,0,0,1","14483,年,0,1,14483,0,0,0,1","14484,年,0,1,14484,0,0,0,1"};
		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT; 

		public SBL14664HP()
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
            int rec_zai = SBL_SEARCH_1_BY_LC(rec, 5907, 6, 0, 0, 0, 0, 0, 0, 0,
               64, 64);
            // Searches with the current logic as the key, so the result depends on which of the
            // three codes is being processed.
            int ptrals = SBL_SEARCH_1_BY_LC(rec, logic, 2, 0, 80, 0, 208, 0, 0, 0, 0, 0);
             //重複条件チェック
            HOKEN_IF((CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE)));
            {
                HOKEN_IF(logic == 14483);
                {
                    SBL_SANTEI_CK(rec, 1, 0, 48, 0, 64, 6, logic, hoken[rec].MASTER_TEN());
                }
                HOKEN_ELSE_IF(logic == 14484);
                {
                    SBL_SANTEI_CK(rec, 1, 0, 48, 0, 64, 6, logic, hoken[rec].MASTER_TEN());
                }
                HOKEN_ELSE_IF(logic == 14664);
                {
                    // SBL_SANTEI runs when rec_zai found a record or ptrals found none; for
                    // example, with 5907 present the code goes to SBL_SANTEI even if ptrals also
                    // found a match.
                    HOKEN_IF(HOKEN_EXIST(rec_zai) || HOKEN_NOT_EXIST(ptrals));//在宅総合管理料又は看取り加算があれば
                    {
                        SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
                    }
                    HOKEN_ELSE();//無効にする
                    {
                        SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                    } 
                    HOKEN_END_IF();
                 }
            }
            // This branch does not test logic, so outside the date window 14483 and 14484 also go
            // through the rec_zai and ptrals test.
            HOKEN_ELSE();
            {
                    HOKEN_IF(HOKEN_EXIST(rec_zai) || HOKEN_NOT_EXIST(ptrals));//在宅総合管理料又は看取り加算があれば
                    {
                        SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
                    }
                    HOKEN_ELSE();//無効にする
                    {
                        SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                    } 
                    HOKEN_END_IF();
            }
            HOKEN_END_IF();
       }
	}
}
