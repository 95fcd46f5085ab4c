/*
 * Works out one care-insurance rule for the current record. It reads the record's care-level
 * category and looks up a code, a calculation flag and a string code for it. With a nonzero flag,
 * it stores the code on the record. Otherwise it may warn and then sets the record's state to
 * HO_MUKOU. The public overrides only forward to the base class or return stored fields.
 */
using System;
using SBLBase;
namespace SBLogic


{
	public partial class SBL18250HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804_Kaigo, ISBLogicHP
	{
		public override uint[] GetLogicsHP ()
		{
			// The logic table is rebuilt from MyLogic by ParseMyLogic on every call.
			return ParseMyLogic (MyLogic);
		}
		public override string[] ReadPast ()
		{
			return MyReadPast;
		}
		public  override void Init(object[] oVT){
			base.Init(oVT);
		}
		public  override long STARTDATE(){ 
			return base.STARTDATE();
		}	
		public  override long ENDDATE(){
			return base.ENDDATE();
		}		
		public  override short SBPhase(){
			return this.MySBPhase;
		}
		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP (AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);												   
		}

		protected override void CalcHP_Core ()
		{
			int lngSANTEIKBN = 0;
			int lngDENCD = 0;
			string strSTR_DENCD = "";
			int KBN = 0;
			System.String msg = null;

			KBN = GET_YOUKAIGO_KUBUN(rec);
			// The code, the flag and the string code all come back through ref parameters; a zero
			// flag selects the HOKEN_ELSE branch.
			GetKaigoCodeTen(logic, KBN, ref lngDENCD, ref lngSANTEIKBN, ref  strSTR_DENCD);
			
			HOKEN_IF (lngSANTEIKBN != 0);
			{
				if (HO_FLAG()) {
					
					// When HO_FLAG holds, the record's id_sum is reset to zero before the code is
					// stored.
					hoken[rec].id_sum = 0;
				}
				
				// Dates from H2704_START_DATE through KEISAN_END_DATE use the string code
				// converted by getIntDencd; other dates keep the numeric code.
				HOKEN_IF (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H2704_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE));
				{
					SET_HOKEN_KU_DENCD(rec, getIntDencd(strSTR_DENCD));
				}
				HOKEN_ELSE();
				{
					SET_HOKEN_KU_DENCD(rec, lngDENCD);
				}
				HOKEN_END_IF();
			}
			SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1, logic, lngSANTEIKBN);
			
			HOKEN_ELSE();
			{
				//２７年１月新設。３時間未満で算定できない事項の追加
				if (SBLBase.HokenDefined.Hoken7Mode) {
					HOKEN_IF((hoken[rec].HOKEN_GAI() == 0) 
						&& ((HO_FLAG() 
							? SBLBase.HokenDefined.SBLF.MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) : 0) == 0) 
						&& (byte)GET_NUM_hoken_mode(0) == 1);
					{
						// These four ActionLC values get the specific message; every other action
						// gets halgo20_tmpstr4b.
						HOKEN_IF(this.pair.ActionLC == 18820 || this.pair.ActionLC == 18264 || this.pair.ActionLC == 18271 || this.pair.ActionLC == 18288);
						SET_NUM(	ref msg, "特定短期入所療養介護費の実施時間が算定要件を満たしていません");
						HOKEN_ELSE();
						SET_NUM(	ref msg, HokenDefined.halgo20_tmpstr4b);
						HOKEN_END_IF();
						OUT_WARNINGMSG(msg);
					}
					HOKEN_END_IF();
				}
				
				
				// This runs whether or not a warning was issued.
				SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
			}
			HOKEN_END_IF();
		}
	}
}
