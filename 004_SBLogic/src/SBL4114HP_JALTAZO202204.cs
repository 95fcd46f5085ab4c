/*
 * Runs the same two 992 checks for 4114 and 18684 under the JALTAZO202204 base, except that 4114
 * in DPC data mode 2 is passed to DeferCall for 18684 instead of being checked now. A call for
 * 18684, or for 4114 in any other mode, takes the else path: set location, per-record check,
 * resync rec, then the one-month outpatient check.
 */
using System.Runtime.InteropServices;
using HDF = global::SBLBase.HokenDefined;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL4114HP_JALTAZO202204 : SBLBase.SBLBaseHP_JALTAZO202204, SBLBase.ISBLogicHP
	{
		string[] MyLogic = new string[]{
			"0-4114"	,
			"0-18684"	,
		};
		string[] MyReadPast = new string[]{
		};
		short MySBPhase = HDF.SBPHASE_DEFAULT;

		public SBL4114HP_JALTAZO202204()
		{
		}

		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(this.MyLogic);
		}

		public override string[] ReadPast()
		{
			return this.MyReadPast;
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
			return this.MySBPhase;
		}

		override public void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			{
			    if( (logic == 4114) && (HDF.GB01.GB_G_DPCDataMode==2) )
			    {
			        // DeferCall gets the current structure, this logic, target 18684 and 1; no
			        // check runs in this call.
			        HDF.HC07.DeferCall(PHALGO_STRUCT(), (int)logic, 18684, 1);
			    }
			    else
			    {
			        SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));
			        // The exemption list here also has 16387 and 16388, while the category list
			        // holds only SHIDOU, KENSA and CHUSHA; both lists end in 0.
			        SBL_MUKOU_KO_LC_ID1_REIGAI(rec,logic,992,
			            new uint[]{
			                 4114 /*診療報酬明細書の記載要領等について*/
			                ,14909 /*指導管理料加算*/
			                ,14904 /*医学管理加算*/
			                ,14908 /*在宅医療*/
			                ,16319 /*在宅療養支援診療所/病院の届出について*/
			                ,14087 /*地域包括診療加算*/
			                ,16387 /*地域包括診療料（病院）*/
			                ,16388 /*認知症地域包括診療料（病院）*/
			                ,0 
			            }
			            , new uint[]{
			                (uint)HDF.SHIDOU /*初再診料*/
			                ,(uint)HDF.KENSA /*検査料・画像診断料*/
			                ,(uint)HDF.CHUSHA /*注射料*/
			                ,0
			                } 
			                ,2 /* 診療識別から診療識別までが保険中 */
			                ,0  ,80  ,0  ,96  ,HDF.R_GAIRAI_REC
			        );

			        // As in the first check, rec must be refreshed after SET_ALGO_REC so the
			        // monthly check below uses the new position.
			        if( HOKEN_LOC() != GET_HOKEN_REC(rec) )
			        {
			            SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
			            rec = REC(); // RecGetを行ったので、保険ごとのレコード位置を仕切りなおす
			        }

			        MUKOU_KO_LC_ID3_REI_REIS(HDF.R_CAL_1M|HDF.R_GAIRAI_REC,logic,992,
			                                 new uint[] {(uint)HDF.SONOTAMAX,0},
			                                 new uint[] {1555/*所定疾患療養指導管理料【通則】 */,logic,0}, new uint[]{5895 /*別紙様式通則*/,0});
			    }
			}
		}
	}
}
