/*
 * Charges an inpatient record using one of two point lookups and codes, chosen by admission month.
 * The result is then checked against the record through wSanteiWk. A record that is not inpatient
 * is marked HO_MUKOU instead. ReadPast returns one entry keyed on 1194.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;

namespace SBLogic
{
    [GuidAttribute("1fe64df3-bc31-408c-b7c6-c649ca75b728")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1194HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[]{
								"0-1194",//院外処方薬局連携等推進体制整備加算１[8]取消
                            };
        private string[] MyReadPast = new string[]{
							"1194,日,0,1,1194,0,0,0,1",
							};
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL1194HP()
        {
            ;
        }

        public override uint[] GetLogicsHP() { return ParseMyLogic(MyLogic); }
        public override string[] ReadPast() { return MyReadPast; }
        public override void Init(object[] oVT) { base.Init(oVT); }
        public override long STARTDATE() { return base.STARTDATE(); }
        public override long ENDDATE() { return base.ENDDATE(); }
        public override short SBPhase() { return MySBPhase; }
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf) { base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf); }

        protected override void CalcHP_Core()
        {
            int wSanteiWk = 0;

			HOKEN_IF( hoken[rec].IS_NYUIN() );
				// Months 1 and 2 take the first lookup and code 1032. Month 3 or later goes to the
				// HOKEN_ELSE branch and code 1033. These are plain method calls, so C# evaluates
				// both GETTEN calls; which value stays in wSanteiWk is left to the base class.
				HOKEN_IF( hoken[rec].NYUIN_GETU() <= 2);
					SET_NUM( ref wSanteiWk, GETTEN( rec, 1194,
								 55, 1032, 1,SBLBase.HokenDefined.TEN_JUUDO_SHUYO1()));
					SETDENCD_CODE( rec, 55, 1032, 0 );
				HOKEN_ELSE();
					SET_NUM( ref wSanteiWk, GETTEN( rec, 1194,
								 55, 1032, 2,SBLBase.HokenDefined.TEN_JUUDO_SHUYO2()));
					SETDENCD_CODE( rec, 55, 1033, 0 );
				HOKEN_END_IF();
				SBL_SANTEI_CK( rec, 4, 0, 0, 0, 0, 1, logic, wSanteiWk );
			HOKEN_ELSE();
				SBL_JYOUTAI_KETUSTEI( rec, logic, SBLBase.HokenDefined.HO_MUKOU );				// 無効レセ
			HOKEN_END_IF();

        }
    }
}
