/*
 * Handles logics 2222 and 2223 as one pair. CalcHP_Core passes oya_logic and oya_logic + 1 to
 * SBL_MUKOU_KO_LC with option 4. ReadPast adds one daily entry for 2223 that names 2222. Dates,
 * initialisation and CalcHP all defer to SBLBaseHP.
 */
using SBLBase;
using SailBoatLib;
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("749de838-77c1-4164-9348-02d86fa4d1ff")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL2222HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = new string[]{
            "0-2222",
            "0-2223"
        };
        /// <summary>
        /// This is the only past-data entry. It is keyed on 2223 and references 2222, the pair
        /// registered above.
        /// </summary>
        string[] MyReadPast = new string[]{
            "2223,日,0,1,2222,0,0,0,1"
        };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL2222HP()
        {
        }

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
            return (MySBPhase);
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        //●前段階予約があるため外部に公開しないように
        protected override void CalcHP_Core()
        {
            // The pair is derived from oya_logic. When it is 2222, the second argument is 2223,
            // the other entry of MyLogic.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 4, 0, 0, 0, 0, 0);
        }

    }
}
