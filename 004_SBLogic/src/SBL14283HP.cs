/*
 * Registers the logic "0-14283" with one past-read entry and decides it with one search from the
 * current record. If that search finds nothing, SBL_SANTEI gets the record's MASTER_TEN; otherwise
 * the state is set to HO_MUKOU. The other overrides hand straight to SBLBaseHP.
 */
using System;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// Has no access modifier, so the class is internal to its assembly, and it carries none of the
    /// Guid or ClassInterface attributes the other logic classes have.
    /// </summary>
    class SBL14283HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = { "0-14283" };
        private string[] MyReadPast = { "14283,日,7,1,14283,0,0,0,1" };
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;
        public SBL14283HP()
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


        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 AlgoHokenIf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, AlgoHokenIf);
        }

        protected override void CalcHP_Core()
        {
            // The search runs first, as an argument, and HOKEN_NOT_EXIST turns its result into the
            // condition. It passes logic as its second argument where the other logics pass a
            // fixed number.
            HOKEN_IF(HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, logic, 4, -6, 0, 0, 208, 0, 0, 0, 0, 0)));
            SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
