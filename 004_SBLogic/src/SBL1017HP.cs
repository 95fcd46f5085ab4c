/*
 * Assesses logic 1017 with one check-and-compute step, then makes four SBL_MUKOU_KO_LC calls
 * inside a date-range condition. ReadPast returns one past-record entry. Init, STARTDATE, ENDDATE
 * and CalcHP only forward to SBLBaseHP, so CalcHP_Core is the only override with logic of its own.
 */
using System;
using System.Runtime.InteropServices;

using SBLBase;

namespace SBLogic
{
    // 1017	R3.12以前	日ごと	在宅成分栄養経管栄養法指導管理料
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("2684ee75-5b5f-4d0a-9bec-becf9fc2d0e4")]
    public class SBL1017HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-1017" };
        /// <summary>
        /// ReadPast returns this array unchanged, and nothing in this class parses the string.
        /// </summary>
        string[] MyReadPast = new string[] { "1017,日,0,1,1017,0,0,0,1" };

        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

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
        public override long STARTDATE()
        {
            return (base.STARTDATE());
        }
        public override long ENDDATE()
        {
            return (base.ENDDATE());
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
            // This runs before the HOKEN_IF, so the date range below does not limit it. Its points
            // come from GETTEN, cast to int.
            SBL_SANTEI_CK(rec, 4, 0,0,0,0,1, logic, (int)GETTEN(rec, 1017,4, 1008,0, HokenDefined.TEN_KAIHOU_KYODO1()));

            // HOKEN_IF and HOKEN_END_IF are ordinary method calls, so C# executes all four
            // SBL_MUKOU_KO_LC lines. Limiting them to the range from H1804_START_DATE to
            // KEISAN_END_DATE has to happen inside the base-class methods.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.KEISAN_END_DATE));
            SBL_MUKOU_KO_LC(rec, logic, 1000,5, 0,0,0,0,0);	// │ 在宅自己導尿
            SBL_MUKOU_KO_LC(rec, logic, 1001,5, 0,0,0,0,0);	// │ 在宅人工肛門
            SBL_MUKOU_KO_LC(rec, logic, 1024,5, 0,0,0,0,0);	// │ Ａ成分栄養経管栄養法指導管理料
            SBL_MUKOU_KO_LC(rec, logic, 1025,5, 0,0,0,0,0);	// │ 加圧バック
            HOKEN_END_IF();
        }
    }
}
