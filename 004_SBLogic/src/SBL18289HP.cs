/*
 * Registers logic 18289 in the default phase and hands its whole calculation to the base helper
 * SBL_YUKOU_HI_TEN_LC_WITH_BUI_4B, passing the current record and logic pair; it reads no past
 * entries.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
namespace SBLogic
{
    /// <summary>
    /// 定型抗精神病薬加算（５月→６月算定開始）
    /// </summary>
    /// 20150323 HP6000版作成
    [Guid("2BA600CB-4A40-4248-8F72-D7111A2E23FD")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL18289HP : SBLBaseHP, ISBLogicHP
    {
        public SBL18289HP() { }
        /// <summary>
        /// ParseMyLogic turns this entry into the value that GetLogicsHP returns.
        /// </summary>
        string[] MyLogic = { "0-18289" };
        /// <summary>
        /// Empty, so ReadPast supplies no earlier-set values.
        /// </summary>
        string[] MyReadPast = { };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override uint[] GetLogicsHP()
        {
            return (ParseMyLogic(MyLogic));
        }
        public override string[] ReadPast()
        {//先にセットされた値
            return (MyReadPast);
        }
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
        protected override void CalcHP_Core()
        {
            // All of the class's own logic is this one call, which uses the inherited rec and pair
            // and passes its numeric arguments as they stand.
            SBL_YUKOU_HI_TEN_LC_WITH_BUI_4B(rec, 5, 0, 0, 0, 0, 0, pair, 1);
        }
    }
}
