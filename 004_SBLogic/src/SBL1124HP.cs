/*
 * Runs logic 0-1124 as a COM class on SBLBaseHP; apart from CalcHP_Core, every override returns a
 * field or forwards to the base class. CalcHP_Core calls SBL_YUKOU_HI_TEN_LC_WITHOUT_ID on the
 * current record. It then gathers the records matching logic into an index array and keeps id_14
 * only on the first of them that holds the largest value.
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
    [Guid("5db09813-6881-4918-bdb7-35accd7be95b")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1124HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-1124" };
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
            SBL_YUKOU_HI_TEN_LC_WITHOUT_ID(rec, 6, 0, 0, 0, 0, 0, logic, 1);

            // Holds up to 20 record indexes from the search below. Only the first wCnt are read,
            // so the match count has to fit in 20 slots.
            Array wArray = Array.CreateInstance(typeof(int), 20);

            int wCnt = SBL_SEARCH_BY_LC(rec, logic, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref wArray);

            float wMaxID14 = 0;
            int i;

            for (i = 0; i < wCnt; i++)
                if (wMaxID14 < hoken[(int)wArray.GetValue(i)].id_14) wMaxID14 = hoken[(int)wArray.GetValue(i)].id_14;

            int wCntTwoRec = 0;
            for (int j = 0; j < wCnt; j++)
            {
                // Before the first record equal to the maximum is counted, only lower values are
                // cleared; after it, every value is. Example: 3, 5, 5 ends as 0, 5, 0. Since the
                // maximum starts at 0, all values end as 0 if none is positive.
                if (wCntTwoRec > 0 || wMaxID14 != hoken[(int)wArray.GetValue(j)].id_14)
                    hoken[(int)wArray.GetValue(j)].id_14 = 0;
                if (wMaxID14 == hoken[(int)wArray.GetValue(j)].id_14)
                    wCntTwoRec++;
            }

            wArray = null;

        }
    }
}
