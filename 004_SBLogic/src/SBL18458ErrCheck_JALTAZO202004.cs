/*
 * Error-check phase handler for logic 0-18458. Its work is a single call to the inherited
 * JidouSanteiKansensho2 with fixed arguments; the other overrides pass through to the base class
 * or return fixed settings.
 */
using System;
using SBLBase;
using System.Windows.Forms;

namespace SBLogic
{
    public class SBL18458ErrCheck_JALTAZO202004 : SBLBaseHP_JALTAZO202004, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-18458" };

        string[] MyReadPast = new string[] { };

        /// <summary>
        /// SBPHASE_ERRCHECK places this logic in the error-check phase rather than the default
        /// phase.
        /// </summary>
        short MySBPhase = HokenDefined.SBPHASE_ERRCHECK;


        public SBL18458ErrCheck_JALTAZO202004() { }

        //--------------------------------------------------------------------
        //初期段階処理、各種テーブル用意 
        //コンポによって継承して追記して良い
        //--------------------------------------------------------------------
        public override uint[] GetLogicsHP()
        {
            //Main様のインタフェースにロジック番号を渡す配列作成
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

        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        public override Int16 SBPhase()
        {
            return MySBPhase;
        }

        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)//算定処理の組み立て(Main様　APIコール)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// 算定処理を行う－用途により継承して使用する
        /// </summary>
        protected override void CalcHP_Core()
        {
            // All behaviour comes from the base helper, which receives these four fixed values.
            JidouSanteiKansensho2(1, 113, 40425, false);
        }
    }

}
