/*
 * Charges the record only when a 14840 entry is found, using its master points times its volume.
 * Otherwise the record is marked HO_MUKOU.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;

namespace SBLogic
{
    [GuidAttribute("ED83015B-1780-4b7c-BDC0-5F3535EF26ED")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL5748HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[]{
								"0-5748",//障害者医療１国保障害TBL条件
                            };
        private string[] MyReadPast = new string[]{
							};

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL5748HP()
        {
            ;
        }

        public override uint[] GetLogicsHP(){return ParseMyLogic(MyLogic);}
        public override string[] ReadPast() { return MyReadPast; }
        public override void Init(object[] oVT) { base.Init(oVT); }
        public override long STARTDATE() { return base.STARTDATE(); }
        public override long ENDDATE() { return base.ENDDATE(); }
        public override short SBPhase() { return MySBPhase; }
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf) { base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf); }

        protected override void CalcHP_Core()
        {
            int wloc;

#region 計算対象レセプト分類条件
// カ 障害者医療１国保障害
            wloc = SBL_SEARCH_1_BY_LC(rec , 14840u , 6,0,0,0,0,0,0,0,0,0);
            HOKEN_IF(HOKEN_EXIST(wloc));
				// VOLUME is cast to int before multiplying, so any fractional part is dropped
				// first. With MASTER_TEN 10 and a volume of 2.5, the charge is 10 × 2 = 20, not
				// 25. Both factors are read from rec, not from the found entry wloc.
				SBL_SANTEI( rec, rec, logic ,hoken[rec].MASTER_TEN() * (int)hoken[rec].VOLUME(),1 );
			HOKEN_ELSE();
				SBL_JYOUTAI_KETUSTEI( rec, logic, SBLBase.HokenDefined.HO_MUKOU );				// 無効レセ
			HOKEN_END_IF();
#endregion
        }
    }
}
