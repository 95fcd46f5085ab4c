/*
 * Runs logic 0-1812 as a COM class on SBLBaseHP, with no ReadPast entries. CalcHP_Core places two
 * MUKOU_KO_LC_ID1_REI_REIS calls in a HOKEN_IF/HOKEN_ELSE split on the calculation date. From
 * H8_START_DATE on, the call targets 992 with a list of logics; before that date, it targets 7006
 * with a list of categories. Both calls share the flags R_1DAY, R_NYUIN_REC and R_REIS_KO_YUKOU
 * and the list ending in 5895.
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
    [Guid("c97adeff-ab54-4cbf-9eb7-efa8482273f1")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1812HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-1812" };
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
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H8_START_DATE, KEISAN_END_DATE));
            // The null and the list swap places between the two calls. Here the third argument is
            // null and the fourth holds logics, including logic itself.
            MUKOU_KO_LC_ID1_REI_REIS(R_1DAY | R_NYUIN_REC | R_REIS_KO_YUKOU,
                                     logic, 992u,
                                     null,
                                     new uint[] { 1925, logic, 5469, 981, 989, 997, 4881, 0 },
                                     new uint[] { 5895, 0 });
            HOKEN_ELSE();
            // NAIHUKU through CHUSHA are cast to uint to fit the uint list, which ends in 0 like
            // the others.
            MUKOU_KO_LC_ID1_REI_REIS(R_1DAY | R_NYUIN_REC | R_REIS_KO_YUKOU,
                                     logic, 7006u,
                                     new uint[] { (uint)NAIHUKU, (uint)TONHUKU, (uint)GAIYOU, (uint)CHUYAKU, (uint)KENSA, (uint)CHUSHA, 0 },
                                     null,
                                     new uint[] { 5895, 0 });
            HOKEN_END_IF();
        }
    }
}
