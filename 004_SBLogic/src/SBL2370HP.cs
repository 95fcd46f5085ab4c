/*
 * Registers two consecutive logic numbers and hands the whole decision to SBL_MUKOU_KO_LC. It
 * passes oya_logic and oya_logic + 1, a consecutive pair like the two entries of MyLogic. Nothing
 * is read from the past, and the class keeps the default SB phase and the base date range.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    //指標０＿特殊指標（凍結融解保管管理料）（２６年度以降）
    //oya2370
    [Guid("3DFFB00E-0A34-4D1B-8A75-EFB848DF3936")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL2370HP : SBLBaseHP, ISBLogicHP
    {
        //oya2370
        string[] MyLogic = new string[] { "0-2370" , "0-2371"};
        //oya2370
        string[] MyReadPast = new string[] { };

        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;



        public SBL2370HP()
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
        /// No HOKEN_IF guards this call, so every record that reaches CalcHP_Core goes to
        /// SBL_MUKOU_KO_LC with the fixed arguments shown below.
        /// </summary>
        protected override void CalcHP_Core()
        {
            //oya2370
            //10000229	特殊指標（凍結融解保管管理料）（２６年度以降）	S	940	2499	4310	4310
            //10000230	特殊指標（凍結融解保管管理料）（２６年度以降）	S	940	5466	700	700

            SBL_MUKOU_KO_LC(
                rec,
                oya_logic,
                oya_logic + 1,
                5,
                0,
                0,
                0,
                0,
                0	// なし//((目的が公費優先、他科優先の場合 R_MUKOU_MUSHI_REC:1になる) 0:mukou_musi_rec を含める)
            );
        }
    }

}
