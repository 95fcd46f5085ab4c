/*
 * Applies a reduction to the record when no 6129 entry is found and the stored result lacks the
 * HO_HYOUKA bit. It may then add the 105/1066 item. That item is added only when no matching
 * record has make_de_tukurareta zero, Hoken7Mode is off and GETDENCD_CODE reports the item.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;

namespace SBLogic
{
    [GuidAttribute("3c6030e4-86e5-4aab-8ef0-d1f677c020ba")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1259HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[]{
								"0-1259",//歯科外単価（特殊）(他科算定)[3]減額
                            };
        private string[] MyReadPast = new string[]{
							};

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL1259HP()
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
            int wloc ;
            int lAleady = 0;
            bool bSyoriFlg = false;
            
            wloc = SBL_SEARCH_1_BY_LC(rec , 6129u , 6,0,0,0,0,0,0,0,0,0);	// 【時】
            // When HO_FLAG() is false, lAleady is 0, so the HO_HYOUKA test below passes. When the
            // earlier result already has the HO_HYOUKA bit set, the mask is nonzero and the
            // reduction is not applied again.
            SET_NUM(ref lAleady, ( HO_FLAG() ? SBLBase.HokenDefined.SBLF.MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) : 0 ));
            HOKEN_IF( HOKEN_NOT_EXIST(wloc ) && ((lAleady & SBLBase.HokenDefined.HO_HYOUKA) == 0) );
                SBL_GENGAKU_OYA(rec, logic , 0.7 ,3);
                wloc = SBL_SEARCH_1_BY_CODE(rec , 105 , 1066 ,0,6,0,0,0,0,SBLBase.HokenDefined.R_MUKOU_MUSHI_REC,0,0,0,0);
                HOKEN_IF( HOKEN_EXIST(wloc) && (hoken[wloc].status.make_de_tukurareta == 0) );
                    SET_NUM( ref bSyoriFlg, true);
                HOKEN_END_IF();
                HOKEN_IF( !SBLBase.HokenDefined.Hoken7Mode && !bSyoriFlg && GETDENCD_CODE( 105 , 1066, 0) != 0);
				// ３）伝標存在
					if ( HO_FLAG() )
					{
						SBL_KASAN_AND_SETLOC( 105 , 1066, 0, ref wloc ,  ref rec);	// 【時】
					}
                HOKEN_END_IF();
            HOKEN_END_IF();
        }
    }
}
