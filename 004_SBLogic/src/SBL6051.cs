/*
 * Registers logic code "0-6051" with one past-read entry and the default phase, and delegates
 * Init, the date bounds and CalcHP to the base. Its CalcHP_Core is empty, so the class contributes
 * only its code and its past-read entry.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;


namespace SBLogic
{

    /// <summary>
    /// 乗船手数料(LG6051) ※新規作成
    /// </summary>
    [Guid("dcafe486-4006-4357-be3c-062918e76591")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL6051 : SBLBaseHP , ISBLogicHP
    {

        string[] MyLogic = {"0-6051"};


        /// <summary>
        /// ReadPast hands out this one-entry array unchanged.
        /// </summary>
        string[] MyReadPast = new string[] { "6051,月,0,1,1642,0,0,0,1" };

        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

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

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// Left empty: this logic sets no points or state of its own.
        /// </summary>
        protected override void CalcHP_Core()
        {

        }

        public override string[] ReadPast()
        {
            return MyReadPast;
        }
    }
}
