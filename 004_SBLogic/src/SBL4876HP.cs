/*
 * Handles logic code 4876 alone and reads no past records. Its calculation wraps one call in a
 * HOKEN_IF on the record's IS_GAIRAI result, setting the logic's state to HO_MUKOU inside that
 * branch. The other overrides return their fields or pass straight through to SBLBaseHP.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

//////////////////////////////
//      緩和ケア診療加算      //
//////////////////////////////
namespace SBLogic
{
    //20200923 add
    [Guid("ace14900-3487-421f-a1b9-6c9c0964510d")]
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL4876HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-4876" };
        /// <summary>
        /// Empty, so ReadPast hands back an array with no entries rather than null.
        /// </summary>
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        //コンストラクタ
        public SBL4876HP()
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

        /// <summary>
        /// HOKEN_IF and HOKEN_END_IF are ordinary method calls, not a C# block, so the indentation
        /// does not by itself skip the SBL_JYOUTAI_KETUSTEI call between them.
        /// </summary>
        protected override void CalcHP_Core()
        {
            //外来の場合
            HOKEN_IF(hoken[rec].IS_GAIRAI());
                //状態は無効
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);//20200923 add
            // Closes the HOKEN_IF opened above; there is no HOKEN_ELSE, so this logic has no
            // branch for records where IS_GAIRAI is false.
            HOKEN_END_IF();
        }
    }
}
