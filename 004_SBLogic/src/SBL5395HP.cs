/*
 * Decides logic code 5395 from two searches and one flag of the current record. The record is
 * counted with SBL_SANTEI when there is a 4145 hit in T14_2_iryoujouhou_H, IS_TAIIN_DAY is true
 * and there is no 14915 hit in T14_1_shoubyoumei. Otherwise HOKEN_ELSE leads to HO_MUKOU.
 */
using System;
using System.Runtime.InteropServices;
using System.CodeDom;
using System.Windows.Forms;

using SBLBase;

namespace SBLogic
{
    [Guid("ccf8e2aa-7600-4b04-a0e8-6be417274b06")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL5395HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = { "0-5395" };
        string[] MyReadPast = { };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL5395HP()
            : base()
        {
        }

        //判定するロジックコード
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        //当ロジック単独での参照テーブルを返す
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

        /*
        high-speed version entry
        */
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /*
        high-speed version algorithm core
       */
        protected override void CalcHP_Core()
        {
            int rt_search = 0;
            int nrt_iryou_search = 0;
            // This search passes R_MUKOU_MUSHI_REC where the 14915 search below passes 0.
            nrt_iryou_search = (SBL_SEARCH_1_BY_LC(rec, 4145, (int)SBLBase.TABLEcode.T14_2_iryoujouhou_H, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0));
            // Both searches run before the test, so both run even when IS_TAIIN_DAY is false.
            rt_search = (SBL_SEARCH_1_BY_LC(rec, 14915, (int)SBLBase.TABLEcode.T14_1_shoubyoumei, 0, 0, 0, 0,0,0,0,0,0));
            /**** 判定ロジック ***/
            HOKEN_IF(HOKEN_EXIST(nrt_iryou_search) && hoken[rec].IS_TAIIN_DAY() && HOKEN_NOT_EXIST(rt_search));

            // Unlike the SBL_SANTEI_CK calls elsewhere, this passes rec as both record arguments,
            // with the current record's MASTER_TEN.
            SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);

            HOKEN_ELSE();
            // Reached when any of the three conditions fails.
            SBL_JYOUTAI_KETUSTEI(rec, logic, (HokenDefined.HO_MUKOU));
            HOKEN_END_IF();
            /******/
        }
    }
}
