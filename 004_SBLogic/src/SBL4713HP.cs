/*
 * Runs logic 0-4713 as a COM class on SBLBaseHP, with no ReadPast entries. In CalcHP_Core, when
 * IS_GAIRAI(rec) holds, the current record goes to SANTEI_CK under R_1DAY at its MASTER_TEN()
 * value. Four addition helpers then run on the same record and logic. In the HOKEN_ELSE branch,
 * JYOUTAI_KETUSTEI sets HO_MUKOU for the logic.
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
    [Guid("be7f794c-67e5-4167-b81c-060f596adbbb")]
    [AutomationProxy(false)]
    public class SBL4713HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-4713" };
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
            ////基本点数を記述
            HOKEN_IF(IS_GAIRAI(rec));
                SANTEI_CK(R_1DAY, 1, new uint[] { logic, 0 }, MASTER_TEN(rec));

                // HO_FLAG() is read afresh just before each helper call, so each helper gets the
                // flag as it stands at that moment.
                cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());

                cm_Ritou_Kasan(rec, logic, HO_FLAG());

                cm_GanShinryoRenkeiKyotenByoin_kasan(rec, logic, HO_FLAG());

                cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());
            HOKEN_ELSE();
                // JYOUTAI_KETUSTEI takes no record argument, unlike SBL_JYOUTAI_KETUSTEI, which
                // the other classes here call with rec.
                JYOUTAI_KETUSTEI(logic, HO_MUKOU);
            HOKEN_END_IF();
        }


    }
}
