/*
 * Registers logic 6086 in the default phase with one past-read entry. CalcHP_Core is empty, so the
 * overrides only return these fields or forward to the base class.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
namespace SBLogic
{
    /// <summary>
    /// 在宅患者医学管理料及び在宅療養指導管理料
    /// </summary>
    /// 20150507 名称変更（在宅患者医学管理料）
    /// 20110805 名称変更（在宅療養指導管理料→在宅管理療養指導管理料）
    /// HP6000
    [Guid("50f86b91-a787-4dc2-be23-5ff90199448b")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL6086 : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = { "0-6086" };
        public SBL6086(){}
        /// <summary>
        /// Returned as-is by ReadPast. It begins with this class's logic number 6086 but names 4121
        /// in its fifth field, where SBL5250's entry repeats its own number.
        /// </summary>
        string[] MyReadPast = { "6086,月,0,1,4121,0,0,0,1" };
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
        /// Left empty, so calling CalcHP adds nothing beyond the base class's work.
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
