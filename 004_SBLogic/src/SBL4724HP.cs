/*
 * Runs logic 0-4724 as a COM class on SBLBaseHP, with no ReadPast entries. CalcHP_Core is one
 * SBL_MUKOU_KO_LC_ID1_REI_REIS call on the current record targeting 7013. It passes a list of
 * logics, a second list holding 5895 and the current logic, a null, search kind 4, and the flags
 * R_NYUIN_REC and R_REIS_KO_YUKOU.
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
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("03ba3aff-0fc8-493e-aa83-4e16ddb1bdfd")]
    [AutomationProxy(false)]
    public class SBL4724HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-4724" };
        private string[] MyReadPast = new string[] { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #region コンストラクタ

        #endregion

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
            // wLogic and wRec copy logic and rec. The lists below read logic directly, which holds
            // the same value at call time.
            uint wLogic = logic;
            int wRec = rec;

            // Both lists end in 0, and the trailing flags leave out R_1DAY.
            SBL_MUKOU_KO_LC_ID1_REI_REIS(wRec, wLogic, 7013u,
                                         new uint[] { logic, 5469, 5400, 5507, 5503,
                                                          981, 989, 997, 4881, 14801, 0 },
                                         new uint[] { 5895, logic, 0 },
                                          null, 4, 0, 0, 0, 0,
                                          R_NYUIN_REC | R_REIS_KO_YUKOU
                                        );

        }
    }
}
