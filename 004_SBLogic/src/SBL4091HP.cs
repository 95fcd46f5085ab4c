/*
 * Marks the item HO_MUKOU through SBL_JYOUTAI_KETUSTEI under two separate HOKEN_IF blocks. The
 * first applies when HOKEN_HOUBETSU_isRousai(rec) is false, and the second when the calculation
 * date falls in the range from 0 to 19980501. The class books nothing itself; these two state
 * calls are its only effects.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    //医療券２＿３歳未満の乳幼児医療
    //oya4091
    [Guid("1B9B971B-91B9-4358-8E2F-2DF30A370362")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4091HP : SBLBaseHP, ISBLogicHP
    {
        //oya4091
        string[] MyLogic = new string[] { "0-4091" };
        //oya4091
        string[] MyReadPast = new string[] { };

        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;



        public SBL4091HP()
        {
        }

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
            // 労災以外は、処理しない
            HOKEN_IF(!HOKEN_HOUBETSU_isRousai(rec));
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();

            // 19980501以前は、処理しない
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, 19980501));
            // The two blocks are independent, not an else chain, so a record that meets both
            // conditions reaches the HO_MUKOU call in each block.
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
            
        }
    }

}
