/*
 * Registers logics 14138 and 14139 with one calculation: for the current record it calls
 * SBL_SANTEI_CK with fixed arguments and the record's master point value. Each of the two logics
 * also names its own past-receipt entry in MyReadPast. Init, STARTDATE, ENDDATE and CalcHP only
 * forward to the base class, and rec, logic and hoken are inherited rather than declared here.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;

namespace SBLogic
{
    /// <summary>
    /// The GUID is this class's COM identity, so changing it gives the class a new one. With
    /// ClassInterfaceType.None no class interface is generated, so COM callers reach the class only
    /// through the interfaces it implements.
    /// </summary>
    [Guid("8F3ECC72-AB0C-4abb-B652-71C03ED36851")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14138HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        //定義されているロジック
        private string[] MyLogic = new string[] { "0-14138", "0-14139" };
        //参照する過去レセ
        private string[] MyReadPast = new string[]
        {
            "14138,日,0,1,14138,0,0,0,1",
            "14139,日,0,1,14139,0,0,0,1",
        };
        //レセプトに定義されている請求年月の情報
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;
        // Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL14138HP()
        {
        }

        // Interface Methods

        /// <summary>
        /// サーバー側アルゴリズム中の定義ロジックのリストを返す
        /// </summary>
        public override uint[] GetLogicsHP()
        {
            // ParseMyLogic turns the two "0-nnnn" strings into the uint list of logic numbers this
            // class answers for.
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 参照する過去月のリストを返す（アルゴリズム名＋カンマ区切りのパラメータ）
        /// </summary>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// サーバー側アルゴリズムの初期化
        /// </summary>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }
        /// <summary>
        /// 保険適用開始日を返す
        /// </summary>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }
        /// <summary>
        /// 保険適用終了日を返す
        /// </summary>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }
        /// <summary>
        /// レセプトに定義されている請求年月を返す（1:単月状態 2:突合状態）
        /// </summary>
        public override short SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// 事前算定区分の入口メソッド
        /// 　事前準備処理を実行する
        /// </summary>
        /// <param name="AlgoHandle">パラメータバッファのハンドル</param>
        /// <param name="AlgoRec"> 演算対象のレコード番号</param>
        /// <param name="Algologic"> 演算対象のロジック</param>
        /// <param name="Algo_Hoken_if_buf">保険if分と保険マスタ</param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        /// <summary>
        /// サーバー側アルゴリズム主処理
        /// </summary>
        protected override void CalcHP_Core()
        {
            // This call has no condition of its own, and the same call serves both logics:
            // whichever of 14138 or 14139 is current arrives through logic.
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
        }
    }
}
