/*
 * Registers one logic number with one past-read string, then searches each record for an LC 6054
 * hit. With a hit, the item is checked and booked at master points through SBL_SANTEI_CK. Without
 * one, SBL_JYOUTAI_KETUSTEI settles its state as HO_MUKOU.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    //医療券２＿ＩＣＵ加算
    //oya1899
    [Guid("DB67CCE7-0EEA-4B50-AAD7-8311003A5F5E")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1899HP : SBLBaseHP, ISBLogicHP
    {
        //oya1899
        string[] MyLogic = new string[] { "0-1899" };
        //oya1899
        string[] MyReadPast = new string[] { "1899,日,0,1,1899,0,0,0,1" };

        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;



        public SBL1899HP()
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
            // The search passes R_MUKOU_MUSHI_REC, as the other LC searches in these classes
            // mostly do, and a missing hit leads to the HO_MUKOU branch instead of booking.
            HOKEN_IF( HOKEN_EXIST(  SBL_SEARCH_1_BY_LC( rec,6054,6,0,0,0,0,HokenDefined.R_MUKOU_MUSHI_REC,0,0,0,0 )));
            SBL_SANTEI_CK( rec,4,0,0,0,0,1,logic,hoken[ rec ].MASTER_TEN() );
            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI( rec,logic,HokenDefined.HO_MUKOU );
            HOKEN_END_IF();
        }
    }

}
