/*
 * Handles logics 14989 and 14188 under SBLBaseHP_JALTAZO202004, which also supplies STARTDATE
 * because this class does not override it. CalcHP_Core reads a mode from GET_NUM_hoken_mode(0) and
 * picks one of three outcomes: direct registration, registration only when a 14989 record is
 * found, or HO_MUKOU. ReadPast returns three fixed descriptor strings, two of them beginning with
 * 14188.
 */
using System.Runtime.InteropServices;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data.SqlTypes;
using SBLBase;


namespace SBLogic
{
//未就学者一部負担金軽減      
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14989HP_JALTAZO202004 : SBLBaseHP_JALTAZO202004, ISBLogicHP 
    {
        private string[] MyLogic =new string[]{"0-14989","0-14188"};
        private string[] MyReadPast =new string[]{"14989,月,6,1,14989,0,0,0,1","14188,月,3,1,14989,0,0,0,1","14188,月,0,1,14188,0,0,0,1"};
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		
	    public SBL14989HP_JALTAZO202004() : base()
        {}
		//対象ロジックリストの取得
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        //レセプトから必要なデータを読み出し
        public override string[] ReadPast()
        {
            return MyReadPast;
        }
        //----------------------------------------
        //  初期処理
        //----------------------------------------
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }
		
        //----------------------------------------
        //  適用の終了年月日
        //----------------------------------------
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }
        //----------------------------------------
        //  SBphase
        //----------------------------------------
        public override short SBPhase()
        {
            return MySBPhase;
        }

        //----------------------------------------
        //  計算
        //  算定登録
        //----------------------------------------
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        //--------------------------------------------------------------------------------
        //説明：計算
        //	算定登録。SANTEI_CK：ロジック名を条件付けで算定登録する。
        //
        //戻り値：なし
        //--------------------------------------------------------------------------------
        protected override void CalcHP_Core()
        {
            int bn_ok = 0;
            // The cast keeps only the low eight bits in the default unchecked context, so a value
            // of 256 would read as 0 and take the mode 0 path.
            byte mode = (byte)GET_NUM_hoken_mode(0);

            // Case table: 14989 at any mode, or 14188 at mode 0, registers directly. 14188 at any
            // other mode needs the search below. Any other logic value reaches neither branch, and
            // nothing is called.
            if (logic == 14989 || (logic == 14188 && mode == 0))
            {
                SBL_SANTEI_CK(rec, 2, 0, 80, 0, 
                    96, 1, logic, hoken[rec].MASTER_TEN());
              
            }
            else if (logic == 14188)
            {
                // bn_ok holds the search result only for the HOKEN_EXIST just below. This search
                // passes -2, 80 and 208 where most searches in this document pass zeros.
                bn_ok = SBL_SEARCH_1_BY_LC(rec, 14989, 2, -2, 80, 0,
                    208, 0, 0, 0, 0, 0);
                if (HOKEN_EXIST(bn_ok))
                {
                    SBL_SANTEI_CK(rec, 2, 0, 80, 0, 
                        96, 1, logic, hoken[rec].MASTER_TEN());
                }
                else
                {
                    // With a nonzero mode and no 14989 record found, 14188 is marked HO_MUKOU
                    // instead of being registered.
                    SBL_JYOUTAI_KETUSTEI(rec,logic,HokenDefined.HO_MUKOU);
                }
            }

        }
    }

}
