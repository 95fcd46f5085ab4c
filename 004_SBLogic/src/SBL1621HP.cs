/*
 * Registers the logic "0-1621", works out the points, and calls SBL_SANTEI_CK once after the
 * branch. The points are the record's MASTER_TEN, lowered by 200 when a search from rec for 1622
 * finds a record. That 1622 is also the fifth field of the past-read entry.
 */
using System;
using System.Runtime.InteropServices;

using SBLBase;

namespace SBLogic
{
    [Guid("9475f94d-f7bd-48dd-b65d-e775d080655d"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL1621HP : SBLBaseHP, ISBLogicHP
    {

        private string[] MyLogic = { "0-1621" };

        private string[] MyReadPast = { "1621,月,1,1,1622,0,0,0,1" };

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1621HP()
        {
        }

        #region SeikyuuLogic法定レセプト表示用ロジックメソッド
        //SBLogic実装必要メソッド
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
            //判定する期間は修正不可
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
        #endregion

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int AlgoHokenIf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, AlgoHokenIf);

        }

        protected override void CalcHP_Core()
        {
            int ten = 0;

            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1622, 2, -1, 80, -1, 96, 0, 0, 0, 0, 0)));
            {
                // SET_NUM is used instead of a plain assignment because C# runs both blocks in
                // order, so an assignment in the ELSE block would always win. For example, a
                // MASTER_TEN of 500 gives 300 here and 500 in the ELSE case. A MASTER_TEN under
                // 200 gives a negative ten, since nothing here bounds it.
                SET_NUM(ref ten, hoken[rec].MASTER_TEN() - 200);
            }
            HOKEN_ELSE();
            {
                SET_NUM(ref ten, hoken[rec].MASTER_TEN());
            }
            HOKEN_END_IF();

            SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 1, logic, ten);
        }
    }
}
