/*
 * Registers the logic "0-14790" with one past-read entry, and it can only ever mark the record
 * HO_MUKOU. That happens unless the record is outpatient by IS_GAIRAI and a search from rec finds
 * nothing. When both hold, the empty branch leaves the state as this logic found it.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("BB6EA797-986F-471a-BDC5-E85E13BE63F8"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL14790HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = { "0-14790" };
        private string[] MyReadPast = { "14790,月,0,1,14790,0,0,0,1" };
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL14790HP()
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
            // Runs once, before any HOKEN_IF, so the result is ready for the combined test. It
            // searches with the fixed 1000 rather than with logic, so the result does not depend
            // on this logic's own number.
            int idRet = SBL_SEARCH_1_BY_LC(rec, 1000, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // Because of &&, HOKEN_NOT_EXIST is only called when IS_GAIRAI(rec) is true.
            HOKEN_IF(IS_GAIRAI(rec) && HOKEN_NOT_EXIST(idRet));
            {

            }
            HOKEN_ELSE();
            {
                SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
            }
            HOKEN_END_IF();
        }

    }
}
