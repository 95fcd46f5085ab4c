/*
 * Registers the logic "0-14906" with one past-read entry, and it can only set the current record
 * to HO_MUKOU. It finds a related record from rec, then a second record from that one, and tests
 * them in three nested HOKEN_IF levels. The flag HokenDefined.GS.SBL_JIBIKATOKUTEI_SHOSHIN takes
 * part in the middle test.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("F95AE1EC-F882-4513-BAA3-C5CB793AF068"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL14906HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = { "0-14906" };
        private string[] MyReadPast = { "14906,月,1,0,1000,0,0,0,1" };
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;
        public SBL14906HP()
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
            int iRet = SBL_SEARCH_1_BY_LC(rec, 1000, 2, -1, 144, 0, 96, 0, 0, 0, 0, 0);
            // Both searches run before any condition, and this one starts from iRet, the record
            // found by the first search.
            int refID = SBL_SEARCH_1_BY_LC(iRet, 5924, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            // The first HOKEN_END_IF closes the shinryouka test, the HOKEN_ELSE belongs to the
            // middle test, and the last two calls close the middle and outer levels. If iRet does
            // not exist, the state is untouched. If the middle test fails, the result is HO_MUKOU.
            // If it passes, the result is HO_MUKOU only when both records share a shinryouka.
            HOKEN_IF(HOKEN_EXIST(iRet));
            HOKEN_IF(HOKEN_EXIST(refID) && SBLBase.HokenDefined.GS.SBL_JIBIKATOKUTEI_SHOSHIN == 1);
            HOKEN_IF(hoken[iRet].shinryouka == hoken[rec].shinryouka);    //診療科が同じなら
            SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
            HOKEN_END_IF();
        }
    }
}
