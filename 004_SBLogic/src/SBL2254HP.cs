/*
 * Shared by logics 2254 and 2255, CalcHP_Core computes no amount. It calls SBL_YUKOU_KO_LC for
 * oya_logic and oya_logic + 1, then collects the records of oya_logic + 1. For each record that
 * HOKEN_HOUBETSU_isRousai accepts, it calls SETDENCD_LOC when a SHUJYUTUMIN code is found and
 * either no SHOCHIMIN code is found or the SHUJYUTUMIN result is the smaller. The other overrides
 * return fixed fields or forward to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlTypes;
using SBLBase;



namespace SBLogic
{
          //移送費（医療法以外の法27条1号）－入院  
 
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("d602415b-f5fc-42a0-a24b-aa4ec82fd023")]
    [AutomationProxy(false)]
    public class SBL2254HP : SBLBaseHP, ISBLogicHP 
    {
        private string[] MyLogic =new string[]{"0-2254","0-2255"};
        private string[] MyReadPast =new string[]{};
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL2254HP() : base()
        {
		
        }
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
        //  適用の開始年月日
        //----------------------------------------
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }
        //----------------------------------------
        //  適用の終了年月日
        //----------------------------------------
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        //----------------------------------------
        //  自ポイントのＳＢpphase
        //----------------------------------------
        public override short SBPhase()
        {
            return MySBPhase;
        }

        //----------------------------------------
        //  算定登録の判断処理
        //----------------------------------------

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        //チェック
        protected override void CalcHP_Core()
        {
            // recs starts with room for five ints. It is passed by ref, so the search may replace
            // it, and the loop reads only the first count entries.
            Array recs = new int[5];
            int count;
            int retu = -1;
            // shujyutu and shochi are reassigned for every record that passes the check, and only
            // used inside that same check, so no value carries from one record to the next.
            int shujyutu = -1, shochi = -1;

            SBL_YUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 5, 0, 0, 0, 0, 0);
            count = SBL_SEARCH_BY_LC(rec, oya_logic + 1, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref recs);
            //共通ｾｯﾄ
            if (count > 0)
            {
                // A count of 0 or less skips the loop, so nothing changes when no oya_logic + 1
                // record is found.
                for (int i = 0; i < count; i++)
                {
                    retu = (int)recs.GetValue(i);
                    if (HOKEN_HOUBETSU_isRousai(retu))
                    {
                        shujyutu = SBL_SEARCH_1_BY_CODE(retu, HokenDefined.SHUJYUTUMIN, -1, -1, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                        shochi = SBL_SEARCH_1_BY_CODE(retu, HokenDefined.SHOCHIMIN, -1, -1, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

                        if (HOKEN_EXIST(shujyutu))
                        {
                            // Worked cases: shujyutu 3 with shochi 7 calls SETDENCD_LOC; shujyutu
                            // 8 with shochi 2 does not; shujyutu 3 with no shochi found does.
                            if (HOKEN_NOT_EXIST(shochi) || (HOKEN_EXIST(shochi) && (shujyutu < shochi)))
                            {
                                SETDENCD_LOC(retu, 1);
                            }
                        }
                    }
                }
            }
        }
    }

}
