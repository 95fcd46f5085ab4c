/*
 * Checks logic 14892 items under long-term care insurance that have no 997 record (search mode 8
 * with R_MUKOU_MUSHI_REC). Such an item may be marked HO_MUKOU, and it always gets a message
 * naming the item.
 */
using System;
using System.Runtime.InteropServices;
using HDF = global::SBLBase.HokenDefined;

namespace SBLogic
{
	[Guid("5368935B-5DBF-4fc7-BE2E-90A6D87486EB")]
	[AutomationProxy(false)]
	[ClassInterface(ClassInterfaceType.None)]
	public class SBL14892HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		string[] MyLogic = new string[]{
			"0-14892",
		};
		string[] MyReadPast = new string[]{
		};
		short MySBPhase = HDF.SBPHASE_DEFAULT;

		public SBL14892HP()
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
			return this.MySBPhase;
		}

		override public void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			{
			    // Apart from the global SBL_KAIGO_DISABLE_IKAKOUMOKU switch, this test is the same
			    // as the next one, so with the switch at 1 a single call both invalidates the item
			    // and emits the message.
			    if( (HOKEN_HOUBETSU_IsKaigo(rec)==1)  &&  (HDF.GS.SBL_KAIGO_DISABLE_IKAKOUMOKU==1)  &&  HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec,997,8,0,0,0,0,HDF.R_MUKOU_MUSHI_REC,0,0,0,0))  )
			    {
			        SBL_JYOUTAI_KETUSTEI(rec,logic,HDF.HO_MUKOU);
			    }

			    if( (HOKEN_HOUBETSU_IsKaigo(rec)==1)  &&  HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec,997,8,0,0,0,0,HDF.R_MUKOU_MUSHI_REC,0,0,0,0))  )
			    {
			        // GetKU_NAME takes its item name from the current algorithm structure and rec.
			        string	allOsirase	= "医科の項目「"+HDF.HC07.GetKU_NAME(PHALGO_STRUCT(), rec)+"」に介護保険が割り当たっています。入力を確認してください。";
			        OUT_ERRMSG(allOsirase);
			    }
			}
		}
	}
}
