/*
 * Runs logic 0-1135 as a COM class on SBLBaseHP, with one ReadPast entry; the work is in
 * CalcHP_Core. It first passes the current record's MASTER_TEN() value to SBL_SANTEI_CK and notes
 * whether a record for 16331 exists. Then, from H1804_START_DATE on and when NENREI() is below 6,
 * it adds CM_CHUSHINJOUMYAKU_NYUYOUJI and sets that entry's sequence from the note.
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
    [Guid("cfb8f11c-a999-4648-845f-a27a0c7df332")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1135HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-1135" };
        private string[] MyReadPast = new string[] { "1135,日,0,1,1135,0,0,0,1" };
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
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic,
                            hoken[rec].MASTER_TEN());

            // wNum becomes 1 only when the 16331 record is found. It selects the GETTEN_CODE
            // variant and the sequence value set below.
            int wNum = 0;
            int wLoc = 0;

            wLoc = SBL_SEARCH_1_BY_LC(rec, 16331u, 6);

            // HOKEN_IF and HOKEN_END_IF are ordinary method calls, so C# still executes the
            // statements between them; any gating happens inside the base class.
            HOKEN_IF(HOKEN_EXIST(wLoc));
            SET_NUM(ref wNum, 1);
            HOKEN_END_IF();
        
            //----------------
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H1804_START_DATE, KEISAN_END_DATE));
            // Stays NOT_EXIST unless KASAN_AND_SETLOC writes a location through its ref argument,
            // and the HOKEN_EXIST check below depends on that.
            int wLocation = NOT_EXIST;

            HOKEN_IF(hoken[rec].NENREI() < 6);

                KASAN_AND_SETLOC(CM_KASAN, CM_CHUSHINJOUMYAKU_NYUYOUJI,
                        GETTEN_CODE(CM_KASAN, CM_CHUSHINJOUMYAKU_NYUYOUJI,
                        wNum, 50), ref wLocation);

                // rec is not declared here, so when HO_FLAG() is true the switch to REC() changes
                // base-class state that outlasts this method.
                if (HO_FLAG()) { rec = REC(); }

                if (HOKEN_EXIST(wLocation))
                {
                    SET_HOKEN_SEQ2(wLocation, wNum);
                }
            // Closes the NENREI check first, then the date check opened above it.
            HOKEN_END_IF();
            HOKEN_END_IF();

            //----------------
        }

    }
}
