/*
 * Registers one check for logic codes 1144 and 1143 and, when run, passes the current record and a
 * fixed set of codes to the base routine SBL_MUKOU_KO_LC_SHOHOU_ID3. GetLogicsHP, ReadPast and
 * SBPhase report the fields below. Init, CalcHP and the date methods forward unchanged to
 * SBLBaseHP, which also holds the inherited rec that CalcHP_Core reads.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;


using System.Runtime.ExceptionServices;
using System.Security;

namespace SBLogic
{
    /// <summary>
    /// SBL1144HP の概要の説明です
    /// </summary>
    [Guid("578ebc92-9f51-4125-a0e5-0a04b8ceb269")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1144HP : SBLBaseHP, ISBLogicHP
    {
        // 該当ロジック配列

        private string[] MyLogic = new string[] { "0-1144","0-1143" };
        // 前提ロジック配列
        private string[] MyReadPast = new string[] { };
        // SBInfoPhase
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1144HP() { }
        // 対象ロジックの取得
        public override uint[] GetLogicsHP()
        {
            // ParseMyLogic turns the string entries into the uint codes this class answers for, so
            // 1144 and 1143 both reach the same CalcHP_Core.
            return ParseMyLogic(MyLogic);
        }
        // 前提ロジックの取得
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }
        // 算定期間の取得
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
        // 斬減ロジック判定本体
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        // algo1_hp振り分けからの呼出あり

        protected override void CalcHP_Core()
        {
         	int mrec		= rec;			// 当該レコード
		    int mkoui		= 1144;			// 酸素注入週３回以下 小委員会意見差異コード
		    int hantei		= 992;			// 同月同一(相当)傷病　判定コード
		    // Both lists end in 0, as every code list in these files does, so add codes before
		    // that last element. mkoui stays 1144 even when the running logic is 1143.
		    uint[] baifb    = new uint[2] 	{ 1143, 0 };	// 判断料酸素（特定）包含試薬
		    uint[] baifA    = new uint[2] 	{ (uint)CHUUSHA_ZAI, 0 };

            SBL_MUKOU_KO_LC_SHOHOU_ID3(mrec, (uint)mkoui, (uint)hantei,baifb, baifA,5,0,0,0,0,0);

        }

    }
}
