/*
 * Handles logics 14956 and 14957 in one class, and ReadPast lists each one with the other.
 * CalcHP_Core acts only for a pair whose ActionLC is 14957. It looks for a 14956 record in the
 * same group, narrowing the search by CheckHokenChigai, and when one exists it marks the current
 * record's pair.LogicNum HO_MUKOU, with exceptions for groups 1521 and 1430.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None), Guid("C7A9DDBD-BA6E-4fae-9DE1-5F2C8344AC15"), AutomationProxy(false)]
    public class SBL14956HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = { "0-14956", "0-14957" };
        string[] MyReadPast = { "14957,月,0,1,14956,0,0,0,1" , "14956,月,0,1,14957,0,0,0,1"};

        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL14956HP() { }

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
            //'-----------------------
            //'14956
            //'回復期リハビリ病棟入院料１
            //'-----------------------
            //'　14957	在宅患者訪問診療料１
            //'　　−−＞、14956　回復期リハ病棟入院料１　無効にする。


            int i_scan = -1;

            // A pair whose ActionLC is 14956 reaches no code in this method, so nothing is changed
            // for it here.
            if (pair.ActionLC == 14957)
            {

                var logiccd = new LogicPair(pair.GroupLC, 14956);

                i_scan = SBL_SEARCH_1_BY_LC_4B(rec, logiccd, 2, 0, 80, 0, 96, 0, 0, 0, 0, 0);

                // A CheckHokenChigai result of 1 repeats the search with the same-ID variant, and
                // 2 repeats it with R_SAME_HOKEN3. Any other value keeps the first search result.
                if (CheckHokenChigai(rec) == 1){
                    //id＝1
                    i_scan = SBL_SEARCH_1_BY_LC_4B_SAME_ID_KO(rec, logiccd, 2, 0, 80, 0, 96, 0, 0, 0, 0, 0);
                }else if (CheckHokenChigai(rec) == 2){
                    //id=2
                    i_scan = SBL_SEARCH_1_BY_LC_4B(rec, logiccd, 2, 0, 80, 0, 96, HokenDefined.R_SAME_HOKEN3, 0, 0, 0, 0);
                }

                HOKEN_IF(HOKEN_EXIST(i_scan));

                // Group 1521 is spared when an LC 1000 record exists. i_scan is reused for that
                // search after HOKEN_IF has already taken its earlier value.
                if (pair.GroupLC == 1521){
                    i_scan = SBL_SEARCH_1_BY_LC(rec, 1000, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                    if (HOKEN_NOT_EXIST(i_scan)){
                        SBL_JYOUTAI_KETUSTEI(rec, pair.LogicNum, HokenDefined.HO_MUKOU);
                    }
                }else if (HokenDefined.GS.SBL_ZAITAKU_NYUIN_HOUKATSU == 0 && pair.GroupLC == 1430){

                    // With SBL_ZAITAKU_NYUIN_HOUKATSU at 0 in group 1430, the record is
                    // invalidated only when both records are outpatient or both are not. A nonzero
                    // setting sends group 1430 to the final else.
                    if (hoken[i_scan].IS_GAIRAI() == hoken[rec].IS_GAIRAI()){
                        SBL_JYOUTAI_KETUSTEI(rec, pair.LogicNum, HokenDefined.HO_MUKOU);
                    }
                }
                else
                {
                    SBL_JYOUTAI_KETUSTEI(rec, pair.LogicNum, HokenDefined.HO_MUKOU);
                }
                HOKEN_END_IF();
            }


        }
    }
}
