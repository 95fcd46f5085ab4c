/*
 * For logic 4114 under the JALTAZO202004 base, runs two 992 invalidation checks. The first is a
 * per-record check that exempts the listed logics and treatment categories; the second is a
 * one-month outpatient check that pairs 1555 with this logic. The insurance location is set before
 * the first check and, if it has moved, rec is recomputed so the second check uses the right
 * record.
 */
using System.Runtime.InteropServices;
using HDF = global::SBLBase.HokenDefined;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL4114HP_JALTAZO202004 : SBLBase.SBLBaseHP_JALTAZO202004, SBLBase.ISBLogicHP
	{
		string[] MyLogic = new string[]{
			"0-4114"	,
		};
		string[] MyReadPast = new string[]{
		};
		short MySBPhase = HDF.SBPHASE_DEFAULT;

		public SBL4114HP_JALTAZO202004()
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
			    SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));
			    // Both the logic list and the category list end in 0, so keep it last when adding
			    // entries; 2 is the mode given in its own comment, and the trailing numbers and
			    // R_GAIRAI_REC are passed as they stand.
			    SBL_MUKOU_KO_LC_ID1_REIGAI(rec,logic,992,
			        new uint[]{
			             4114 /*診療報酬明細書の記載要領等について*/
			            ,14909 /*指導管理料加算*/
			            ,14904 /*医学管理加算*/
			            ,14908 /*在宅医療*/
			            ,16319 /*在宅療養支援診療所/病院の届出について*/
			            ,14087 /*地域包括診療加算*/
			            ,0
			        }
			        , new uint[]{
			            (uint)HDF.SHIDOU /*初再診料*/
			            ,(uint)HDF.KENSA /*検査料・画像診断料*/
			            ,(uint)HDF.NAIHUKU /*内服薬*/
			            ,(uint)HDF.TONHUKU /*頓服薬*/
			            ,(uint)HDF.GAIYOU /*外用薬*/
			            ,(uint)HDF.CHUYAKU  /*注射薬料*/
			            ,(uint)HDF.CHUSHA /*注射料*/
			            ,(uint)HDF.SHOHOUSEN /*処方箋料*/
			            ,0
			            } 
			            , 2 /* 診療識別から診療識別までが保険中 */
			            , 0  ,80  ,0  ,96  ,HDF.R_GAIRAI_REC
			        );

			    // If this resync is skipped after the location moves, the monthly check below
			    // reads an outdated rec.
			    if( HOKEN_LOC() != GET_HOKEN_REC(rec) )
			    {
			        SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
			        rec = REC(); // RecGetを行ったので、保険ごとのレコード位置を仕切りなおす
			    }

			    // R_CAL_1M and R_GAIRAI_REC are ORed together into a single flag mask for this
			    // check.
			    MUKOU_KO_LC_ID3_REI_REIS(HDF.R_CAL_1M|HDF.R_GAIRAI_REC,logic,992,
			                             new uint[] {(uint)HDF.SONOTAMAX,0},
			                             new uint[] {1555/*所定疾患療養指導管理料【通則】 */,logic,0}, new uint[]{5895 /*別紙様式通則*/,0});
			}
		}
	}
}
