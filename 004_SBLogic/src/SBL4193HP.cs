/*
 * When code 5448 is found, assesses that location at 0.3 of the summed prescribed points. It then
 * sets a priority list holding the current logic. There are no past-record entries.
 */
using System;
using System.Runtime.InteropServices;

using SBLBase;

namespace SBLogic
{
    // 4193 R5.3まで 回ごと 組織診断料
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("a5fa6fb2-bdb5-4c95-b456-65b440380a03")]
    public class SBL4193HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-4193" };
        string[] MyReadPast = new string[] { };

        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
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
        public override long STARTDATE()
        {
            return (base.STARTDATE());
        }
        public override long ENDDATE()
        {
            return (base.ENDDATE());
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
            int den_oadl = 0;

            den_oadl = SBL_SEARCH_1_BY_LC(rec, 5448, 6, 0, 0, 0, 0, 0,0,0,0,0);
            HOKEN_IF(HOKEN_EXIST(den_oadl));
            // C# evaluates the argument even when 5448 is absent, since HOKEN_IF does not stop the
            // call. For a sum of 450 the argument is 135.0 before R4SHA5NYU.
            SBL_SANTEI(den_oadl, rec, 5448, R4SHA5NYU((double)SUM_SHOTEI_TEN(1) * 0.3), 2);
            HOKEN_END_IF();
            // Element 1 stays 0 from array initialisation.
            uint[] ills_hoken = new uint[2];	// 可能性のある傷病名
            ills_hoken[0] = logic;
            // This sits outside the HOKEN_IF, so the list is set whether or not 5448 was found.
            // SBL1240HP passes 3 here, where this class passes 2.
            SET_PRITY_LC_INSHOHU(ills_hoken, 2);
        }
    }
}
