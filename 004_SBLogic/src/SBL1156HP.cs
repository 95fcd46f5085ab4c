/*
 * A rule class for logic "0-1156" that hosts query for its logic numbers, past-data request and
 * phase before calling CalcHP. CalcHP passes straight through to the base class. The rule's own
 * work is in CalcHP_Core, which makes one SBL_SANTEI_CODE_CK call for the current record. Besides
 * the fixed flags, that call takes only rec, logic and three values read from hoken[rec].
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// 浸潤麻酔により行われた手術の算定
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("1d43ba0b-d8b2-46d8-971a-acb4c51c932c")]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL1156HP : SBLBaseHP, ISBLogicHP
    {
        // My Settings
        string[] MyLogic = new string[] { "0-1156" };
        /// <summary>
        /// One comma-separated past-data request, handed back unchanged by ReadPast; its fields are
        /// not read or checked in this class.
        /// </summary>
        string[] MyReadPast = new string[] { "1156,日,0,1,1156,0,0,0,1" };
        Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        //  Methods
        public override UInt32[] GetLogicsHP()
        {
            // The logic strings are converted by ParseMyLogic on every call, so an edit to MyLogic
            // shows up directly in what this returns.
            return ParseMyLogic(MyLogic);
        }

        public override System.String[] ReadPast()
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
        public override Int16 SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// Adds nothing to the base behaviour; all four host values reach the base class unchanged.
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // Every argument except rec, logic and the three hoken[rec] values is a fixed
            // constant, so the result for a record depends only on that record's surgery ID3,
            // surgery code and master points.
            SBL_SANTEI_CODE_CK(
                rec,                                                        //  レコード番号
                4,                                                          //  算定点数
                0,                                                          //  入院or外来
                0,                                                          //  初再診
                0,                                                          //  在宅患者診療状況
                0,                                                          //  往診
                1,                                                          //  点数
                logic,                                                      //  診療行為ロジック
                hoken[rec].SHOCHI_ID3(),                                    //  手術レセ電ID3
                hoken[rec].SHOCHI_NCODE(),                                  //  手術レセ電コード
                hoken[rec].MASTER_TEN());                                   //  点数マスタ点数
        }
    }
}
