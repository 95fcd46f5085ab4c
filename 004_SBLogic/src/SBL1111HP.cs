/*
 * Computes the point value for logic 1111 from the current record's master points and film count,
 * reduces it depending on which other records are found, and passes the result to SBL_SANTEI.
 * GetLogicsHP and ReadPast return the fixed configuration arrays, and Init, STARTDATE, ENDDATE and
 * CalcHP pass straight through to SBLBaseHP. CalcHP_Core works on the inherited rec, logic and
 * hoken state. HOKEN_IF, HOKEN_ELSE_IF, HOKEN_ELSE and HOKEN_END_IF are ordinary calls ending in
 * semicolons, so the indented lines under them are not a C# block.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    /// <summary>
    /// The fixed Guid is the COM class identity. ClassInterfaceType.None means COM clients reach
    /// the class only through ISBLogicHP, so changing either attribute changes what registered
    /// clients bind to.
    /// </summary>
    [Guid("05a8c07c-4bf1-4661-9092-5d691245d141")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1111HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = { "0-1111" };

        private string[] MyReadPast = { "1111,日,0,1,16504,0,0,0,1" };

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL1111HP()
        {

        }

        public override UInt32[] GetLogicsHP()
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

        //----------------------
        // 対象となるレセ電行を
        // 取得するメソッド
        //----------------------
        private int GetRelatedLogic()
        {
            SBLBase.CHokenElement element = new SBLBase.CHokenElement(REC());
            if (element.id_3 == 87 && element.id_3_5 >= 1016 && element.id_3_5 <= 1019)
            {
                return 16505;
            }
            if (element.id_3 == 87 && element.id_3_5 == 1027)
            {
                return 16506;
            }
            return 0;
        }

        private bool CheckSatsueiBui()
        {
            return false;
        }

        //----------------------
        // 処置関連ロジック
        //----------------------
        protected override void CalcHP_Core()
        {
            double idxSatKiso = 0;

            // Sets the starting total, with the film count cast to int. Every later branch adjusts
            // this one value before it is passed to SBL_SANTEI.
            idxSatKiso = SUM_SATUEI_TEN_DOUBLE(hoken[rec].MASTER_TEN(),
                0,
                (int)hoken[rec].FILM_MAISUU());

            HOKEN_IF (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5898, 6, 0, 0, 0, 0, 0,
                    0, 0, 0, 0)) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 4707, 8,
                    0, 0, 0, 0,SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
                // Inside the first branch, the full master points come off only when HO_FLAG is
                // set.
                if (this.HO_FLAG())
                {
                    idxSatKiso -= hoken[rec].MASTER_TEN();
                }
            HOKEN_ELSE_IF (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5897, 6, 0,
                    0, 0, 0, 0, 0, 0, 0, 0)) || CheckSatsueiBui());
                // Takes off half the master points. A starting total of 300 with master points of
                // 100 becomes 250.
                SET_NUM(ref idxSatKiso, (idxSatKiso - hoken[rec].MASTER_TEN() / 2));
                SETDENCD_LOC(rec, 1);
                SET_HOKEN_SEQ2(rec, 1);
            HOKEN_END_IF();

            HOKEN_IF (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5027, 6, 0, 0, 0, 0, 0,
                    0, 0, 0, 0)));
                // When a 5027 record is found, the total is halved before R4SHA5NYU, so 250
                // arrives as 125. Otherwise 250 goes in unchanged.
                SBL_SANTEI(rec, rec, logic, R4SHA5NYU(idxSatKiso / 2), 1);
            HOKEN_ELSE();
                SBL_SANTEI(rec, rec, logic, R4SHA5NYU(idxSatKiso), 1);
            HOKEN_END_IF();
        }
    }
}
