/*
 * Runs four logics, 0-1800 to 0-1803, as one COM class on SBLBaseHP, with no ReadPast entries.
 * CalcHP_Core builds a point total in setRec from the current record's MASTER_TEN() value plus the
 * GETTEN amounts for 5014 and 5015. It passes the 5213, 5207, 5029 and 5028 records to SBL_SANTEI
 * on their own, then sets a priority list. Finally it hands the total to SBL_SANTEI_CK, which must
 * come last so that both additions are already in setRec.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using SBLBase;
using static SBLBase.HokenDefined;


namespace SBLogic
{
    //保存を行ってくいたたくためのGUIDの指定とクラスインターフェイスの指定、C＃のためI＃表示不要
    //을(를) 사용하여 저장할 GUID 지정과 클래스 인터페이스, C#은 IDispatch가 필요하지 않음
    [Guid("d59afb6a-4ffd-479e-b502-f7947331d00a")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1802HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-1802", "0-1803", "0-1800", "0-1801" };
        private string[] MyReadPast = new string[] { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        #region コンストラクタ

        #endregion

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        public override void Init(object[] oVT)
        {
            base.Init(oVT);

        }

        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }

        public override Int64 ENDDATE()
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
            int setRec = 0;
            int wRec = 0;

            // setRec starts from the current record's MASTER_TEN() value and collects additions;
            // only the final SBL_SANTEI_CK consumes it.
            setRec = hoken[rec].MASTER_TEN();

            // Every search in this method uses kind 4.
            wRec = SBL_SEARCH_1_BY_LC(rec, 5014u, 4);
            HOKEN_IF(HOKEN_EXIST(wRec));
                // wRec holds the 5014 record found by the search above,
                // so GETTEN reads that record.
                ADD(ref setRec,
                    (int)GETTEN(wRec, 5014, 113,
                        1008, 0, TEN_SITURYO_BYOIKASAN()));

            HOKEN_END_IF();
            wRec = SBL_SEARCH_1_BY_LC(rec, 5213u, 4);
            HOKEN_IF(HOKEN_EXIST(wRec));

            // 5213 and 5207 go to SBL_SANTEI on their own record with GETTEN points instead of
            // being added to setRec.
            SBL_SANTEI(wRec, rec, 5213u,
                        (int)GETTEN(wRec, 5213,
                                113, 1041, 0,
                                TEN_ROUSAI_SINGUKASAN()), 1);
            HOKEN_END_IF();

            wRec = SBL_SEARCH_1_BY_LC(rec, 5207u, 4);
            HOKEN_IF(HOKEN_EXIST(wRec));
            SBL_SANTEI(wRec, rec, 5207u,
                        (int)GETTEN(wRec, 5207, 113,
                                1006, 7, TEN_KANGO_SIN()), 1);
            HOKEN_END_IF();

            //----------------
            wRec = SBL_SEARCH_1_BY_LC(rec, 5015u, 4);
            HOKEN_IF(HOKEN_EXIST(wRec));
            // wRec here is the 5015 record found by the search above.
            ADD(ref setRec,
                (int)GETTEN(wRec, 5015, 113,
                        1009, 0, TEN_KYUSHOKU_KIJUNKASAN()));

            HOKEN_END_IF();

            wRec = SBL_SEARCH_1_BY_LC(rec, 5029u, 4);
            HOKEN_IF(HOKEN_EXIST(wRec));
                // 5029 and 5028 use their own record's MASTER_TEN() value rather than a GETTEN
                // amount.
                SBL_SANTEI(wRec, rec, 5029u,
                            hoken[wRec].MASTER_TEN(), 1);

            HOKEN_END_IF();

            wRec = SBL_SEARCH_1_BY_LC(rec, 5028u, 4);
            HOKEN_IF(HOKEN_EXIST(wRec));
                SBL_SANTEI(wRec, rec, 5028u,
                            hoken[wRec].MASTER_TEN(), 1);

            HOKEN_END_IF();

            // The priority list covers every logic searched here plus 5013 and 5214. It ends in 0,
            // as every uint list in these classes does.
            SET_PRITY_LC_INSHOHU(new uint[] { 5013, 5014,
                                              5207, 5015,
                                              5029, 5028,
                                              5213, 5214, 0 }, 1);

            // Uses setRec, so it sees the MASTER_TEN() value plus whichever of the 5014 and 5015
            // amounts were added above.
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, setRec);
        }
    }
}
