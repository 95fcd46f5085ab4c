/*
 * Calculates the 5500 item for logics 4906 and 4907, and handles 4907 only on Rousai records. The
 * found 5500 item gets its master points times 1, or times 2 under age 15. Its code is then set to
 * 2 for patients under 15, or to 1 for ROUJIN records or SEIHO records aged 70 or over.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("d7c60b7c-546a-4edb-b55f-a42f5bd10866")]
	[AutomationProxy(false)]
	public class SBL4906HP : SBLBaseHP, ISBLogicHP
	{
		/// <summary>
		/// Both logic numbers share one CalcHP_Core, which tells them apart through logic.
		/// </summary>
		private string[] MyLogic = { "0-4906", "0-4907" };
		private string[] MyReadPast = { };
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL4906HP() { }

		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}
		public override string[] ReadPast()
		{
			return MyReadPast;
		}
		public override void Init(Object[] oVT)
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

		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			Int32 Hoken = 0;
			double c = 0;

			/*４９０７，７０確６歳未満未就学児慢性疾患管理料はレセ電コードに基づき算定すること
             *加算対象は労災補償保険で、請求漏れ防止の為HP管理
             */
			if	(logic == 4907 && HOKEN_HOUBETSU_isRousai(rec) == false)
				return;

			// Plain assignment ahead of the HOKEN_IF, so c is 1 unless SET_NUM changes it.
			c = 1;
			HOKEN_IF(hoken[rec].NENREI() < 15);
				SET_NUM(ref c, 2);	//15歳未満
			HOKEN_END_IF();
			
			//点数マスターから取得
			Hoken = SBL_SEARCH_1_BY_LC(rec, 5500, HokenDefined.ID_TENSU, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO);
			HOKEN_IF(HOKEN_EXIST(Hoken));
				// The int cast truncates: 105 master points give 105 at c = 1 and 210 at c = 2.
				// The last argument here is 3, not the 1 used by the other SBL_SANTEI calls.
				SBL_SANTEI(Hoken, rec, 5500, (int)(hoken[Hoken].MASTER_TEN() * c), 3);
			//	もし、15歳未満なら管理対象小児科児病院加算、コードは２にする。
				HOKEN_IF(c == 2);
					SETDENCD_LOC(Hoken, 2);
				HOKEN_ELSE_IF(ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER(rec));
				//もし、老人や生保70歳以上の場合は、１にする。
					SETDENCD_LOC(Hoken, 1);
				HOKEN_END_IF();
			HOKEN_END_IF();
		}
	}
}
