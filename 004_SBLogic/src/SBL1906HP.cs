/*
 * Charges logic 1906 on the current record only when a 6055 or 6056 record is found beneath it,
 * and otherwise sets the record's state to HO_MUKOU. The class lists one logic code and one
 * ReadPast entry and does all its work in CalcHP_Core.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// 骨髄等採取の医科点数表加算の条件に該当する月に存在しない場合は物理削除。 (４１２５）
    /// </summary>
    [GuidAttribute("7B42B5E1-3529-4066-9C06-392349351C82"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL1906HP : SBLBaseHP, ISBLogicHP
    {
		string[] MyLogic = new string[]{"0-1906"};
		/// <summary>
		/// One comma-separated entry naming 1906, handed out unchanged by ReadPast.
		/// </summary>
		string[] MyReadPast = new string[]{"1906,月,0,1,1906,0,0,0,1"};
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1906HP()
            : base()
        {
        }

		public override uint[] GetLogicsHP()
		{
			return this.ParseMyLogic(MyLogic);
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
			return MySBPhase;
		}
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        protected override void CalcHP_Core()
        {
            // Both searches pass R_MUKOU_MUSHI_REC, and either code alone is enough to take the
            // charging branch.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6055u, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) ||
                     HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6056u, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
                // The points come from GETTEN on table 1007, variant 1, with
                // TEN_KEN_HAN_KIHONTEKI1, cast to int before SBL_SANTEI_CODE_CK checks and charges
                // rec under the current logic.
                SBL_SANTEI_CODE_CK(rec, 2, 0, 80, 0, 96, 1, logic, hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), (int)GETTEN(rec, 1906, 72, 1007, 1, HokenDefined.TEN_KEN_HAN_KIHONTEKI1()));
            HOKEN_ELSE();
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }// CalcHP_Core メソッドの終わり

    }
} // SBLogic の終わり
