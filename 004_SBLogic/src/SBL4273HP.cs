/*
 * Runs logic 0-4273 as a COM class on SBLBaseHP, with no ReadPast entries. CalcHP_Core calls
 * SBL_JYOUTAI_KETUSTEI with HO_MUKOU for the current record and logic, inside a block tied to the
 * search for a 6126 record finding nothing.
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
    [Guid("67751f32-fb9f-4c90-bdf1-72ae0a47a28e")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4273HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-4273" };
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

            // Search kind 6, with no extra filter such as R_MUKOU_MUSHI_REC.
            wRec = SBL_SEARCH_1_BY_LC(rec, 6126u, 6);
            // HOKEN_NOT_EXIST inverts the usual HOKEN_EXIST test, so this block covers the case
            // where the 6126 search comes back empty.
            HOKEN_IF(HOKEN_NOT_EXIST(wRec));
            SBL_JYOUTAI_KETUSTEI(rec, logic, HO_MUKOU);
            HOKEN_END_IF();
        }


    }
}
