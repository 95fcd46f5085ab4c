/*
 * Runs logic 0-4090 as a COM class on SBLBaseHP, with no ReadPast entries. CalcHP_Core passes the
 * record found for 5360, if any, to SBL_SANTEI at that record's own MASTER_TEN() value. It then
 * sets a priority list holding only the current logic.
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
    [Guid("66fba757-9f9b-4c0a-ab37-09f262b93d57")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4090HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-4090" };
        private string[] MyReadPast = new string[] { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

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
            //初期処理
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
            int wRec = 0;

            wRec = SBL_SEARCH_1_BY_LC(rec, 5360u, 6);
            HOKEN_IF(HOKEN_EXIST(wRec));
                // wRec is both the record handed over and the source of its points, while rec goes
                // in as the second argument.
                SBL_SANTEI(wRec, rec, 5360u, hoken[wRec].MASTER_TEN(), 1);
            HOKEN_END_IF();

            // This call lies outside the HOKEN_IF block, so it is not tied to the 5360 search. The
            // list ends in 0 like every uint list here.
            SET_PRITY_LC_INSHOHU(new uint[] { logic, 0 }, 1);
        }


    }
}
