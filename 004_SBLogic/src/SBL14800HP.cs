using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using SBLBase;
using static SBLBase.HokenDefined;


namespace SBLogic
{
    //保存を行ってくいたたくためのGUIDの指定とクラスインターフェイスの指定、C＃のためI＃表示不要
    //을(를) 사용하여 저장할 GUID 지정과 클래스 인터페이스, C#은 IDispatch가 필요하지 않음
    [Guid("7BE5588A-EFED-47f3-A294-A0C38E337782")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14800HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Logic code this module answers for, in the "0-NNNN" form that ParseMyLogic turns into
        /// the uint list.
        /// </summary>
        private string[] MyLogic = new string[] { "0-14800" };
        /// <summary>
        /// Past-record read request naming 14800 twice with the inpatient marker, so earlier
        /// inpatient entries of this item are available to the inpatient-day check below.
        /// </summary>
        private string[] MyReadPast = new string[] { "14800,入,0,1,14800,0,0,0,1" };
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
            // Looks for a record with logic code 1316; without one the item is marked invalid
            // instead of priced.
            int wRec = SBL_SEARCH_1_BY_LC(rec, 1316u, 6);
            HOKEN_IF(HOKEN_EXIST(wRec));
                // Prices at the master points, limited to once per inpatient period through
                // R_NYUIN.
                SANTEI_CK(R_NYUINBI, 1, new uint[] { logic, 0 }, MASTER_TEN(rec));
            HOKEN_ELSE();
                SBL_JYOUTAI_KETUSTEI(rec, logic, HO_MUKOU);
            HOKEN_END_IF(); 
         }
    }
}
