/*
 * Registers logic 5250 in the default phase with one past-read entry. CalcHP_Core is empty, so
 * every override here either returns these fields or forwards to the base class, and any checking
 * rests there.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
namespace SBLogic
{
    /// <summary>
    /// 在席時医学総合（B005）排除チェック
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false),
    Guid("c8bfa181-4aa7-44ff-8dd2-5c2716c51715")]
    public class SBL5250 : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = { "0-5250" };
        public SBL5250() { }
        /// <summary>
        /// Returned as-is by ReadPast; its first field matches the logic number in MyLogic.
        /// </summary>
        string[] MyReadPast = { "5250,日,0,1,5250,0,0,0,1" };
        /// <summary>
        /// Default phase, returned by SBPhase.
        /// </summary>
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        public override void Init(Object[] oVT)
        {
            base.Init(oVT);
        }
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        public override long ENDDATE()//負の値は以降終了
        {
            return base.ENDDATE();
        }

        public override short SBPhase()// 保険で定義した、S/D標準点数算定 計算再利用フェイズ
        {
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        public override uint[] GetLogicsHP()
        {
            return (ParseMyLogic(MyLogic));
        }
        /// <summary>
        /// Left empty: this class adds no calculation of its own.
        /// </summary>
        protected override void CalcHP_Core()
        {
        }
        public override string[] ReadPast()
        {//先にセットされた値
            return (MyReadPast);
        }
    }
}
