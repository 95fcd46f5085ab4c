/*
 * Settles logic "0-4063" by whether a 6072 record exists. If one exists, the logic goes to
 * SBL_SANTEI_CK with a points value of 0. Otherwise it goes to SBL_JYOUTAI_KETUSTEI with HO_MUKOU.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    // 外来管理加算
    [Guid("44818fee-2de3-44e4-b95c-557d140f1cc5")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4063HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-4063" };
        /// <summary>
        /// ReadPast returns this one spec string unchanged, so it is the only past-read request
        /// this logic makes.
        /// </summary>
        private string[] MyReadPast = { "4063,日,0,1,4063,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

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
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // The 6072 search passes R_MUKOU_MUSHI_REC, as the other searches in these logics do.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6072, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, 0);
            HOKEN_ELSE();
            // Without a 6072 record, SBL_SANTEI_CK is never called for this logic.
            SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
