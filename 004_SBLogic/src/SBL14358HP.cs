/*
 * Covers six entries. For whichever one is running as oya_logic, it switches off the item coded
 * one higher through SBL_MUKOU_KO_LC with option value 5. A local flag, sitei, is cleared for
 * 14360 when the GS setting SBL_KEKKAKUKIN_TOKUITANPAKU is 0, and for 14366 when
 * SBL_CK_HOUKATU_CPK is 0. The invalidating call sits in the region opened by HOKEN_IF(sitei).
 */
using System;
using SBLBase;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("574AD8AC-D972-4948-B10B-6BB1BCF1D35C")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14358HP:
        SBLBaseHP,
        ISBLogicHP
    {
        private string[] MyLogic=new string[] {
            "0-14358",
            "0-14359",
            "0-14360",
            "0-14361",
            "0-14366",
            "0-14367"
        };
        //年度対象外ロジック
        private string[] MyReadPast=new string[] {
        };

        //本ロジックがおかれる時期ID：SBPHASE_DEFAULTの場合は施術期間内の最初のロジック
        private short MySBPhase=HokenDefined.SBPHASE_DEFAULT;
        public SBL14358HP(){
        }

        public override uint[] GetLogicsHP(){
            return ParseMyLogic(MyLogic);
        }
        public override string[] ReadPast(){
            return MyReadPast;
        }
        public override void Init(object[] oVT){
            base.Init(oVT);
        }
        public override long STARTDATE(){
            return base.STARTDATE();
        }
        public override long ENDDATE(){
            return base.ENDDATE();
        }
        public override short SBPhase(){    //ロジックExe中の時期ID
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // Starts true, so for the four entries other than 14360 and 14366 no check clears it.
            bool sitei = true;

            //検査判断時に迷うから別々でやる(こちらでジャッジする必要はない)
            HOKEN_IF(oya_logic == 14360 && HokenDefined.GS.SBL_KEKKAKUKIN_TOKUITANPAKU == 0);
            {
                SET_NUM(ref sitei, false);
            }
            HOKEN_END_IF();

            HOKEN_IF(oya_logic == 14366 && HokenDefined.GS.SBL_CK_HOUKATU_CPK == 0);
            {
                SET_NUM(ref sitei, false);
            }
            HOKEN_END_IF();

            HOKEN_IF(sitei);
            {
                // The target is always oya_logic + 1. For example, 14358 targets 14359 and 14366
                // targets 14367, while 14359 would target 14360.
                SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 5, 0, 0, 0, 0, 0);
            }
            HOKEN_END_IF();
        }
  }
}
