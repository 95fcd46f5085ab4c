/*
 * Handles logics 14812 and 14819 in one class. Each searches for any record from its own list of
 * logic codes. If one exists, it books itself at MASTER_TEN(rec) through SBL_SANTEI_CK; otherwise
 * it sets itself to HO_MUKOU with SBL_JYOUTAI_KETUSTEI.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    // <summary>
    // COM からアクセスできる 処理クラス
    // </summary>
    // <remarks>
    // ClassInterfaceTypeをNoneにすることで外部からはインターフェイスを通じてのみ
    // アクセスできるようになる。将来クラス設計が変更になっても、外部への影響を
    // 少なく押さえることができる。
    // Guidは固定化しないと、ソースを修正する度に別のクラスIDとして登録されてしまう。
    // </remarks>
    [Guid("4A4FCA87-1C32-46ed-A3FC-ACB5BA5AC335"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL14812HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Two entries; CalcHP_Core tells them apart by comparing logic with 14812 and 14819.
        /// </summary>
        private string[] MyLogic = { "0-14812", "0-14819" };

        private string[] MyReadPast = { };

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        // constructor
        public SBL14812HP()
        {
        }
        public override uint[] GetLogicsHP()
        {
            return base.ParseMyLogic(MyLogic);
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
        protected override void CalcHP_Core()
        {
            // Starts at -1, so a logic matching neither case reaches HOKEN_EXIST with -1 rather
            // than with a search result.
            int siki = -1;
            if (logic == 14812)
            {
                // Six codes, 14008 to 14013; like every code array passed to these base calls
                // here, the list ends with 0.
                siki = SBL_SEARCH_1_BY_LC_ARRAY(rec, new uint[] { 14008, 14009, 14010, 14011, 14012, 14013, 0 }, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            }
            else if (logic == 14819)
            {
                // Three codes, 14470 to 14472, with the same remaining arguments.
                siki = SBL_SEARCH_1_BY_LC_ARRAY(rec, new uint[] { 14470, 14471, 14472, 0 }, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            }

            //算定が存在しない場合算定不可を立てる
            HOKEN_IF(HOKEN_EXIST(siki));
            // Books the record's own master points with no scaling.
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, MASTER_TEN(rec));
            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
