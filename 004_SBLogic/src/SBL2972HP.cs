/*
 * Handles the pair 2972 and 2973 by choosing between two base calls on the current record. When
 * HOKEN_HOUBETSU_isRousai(rec) holds, the _WITH_BUI variant of SBL_MUKOU_KO_LC is used, and
 * otherwise the plain one. Both take oya_logic, oya_logic + 1, the literal 5 and zeros. The
 * remaining members forward to SBLBaseHP or return fields.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [Guid("aa4a6548-626f-4331-9b3f-1e0cac2ee1d2")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL2972HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Both strings go to ParseMyLogic; the core works with oya_logic and oya_logic + 1 rather
        /// than naming these codes.
        /// </summary>
        string[] MyLogic = new string[] {"0-2972", "0-2973" };
        string[] MyReadPast = new string[0];
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;      // SBPhaseはデフォルトをそのまま返す

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL2972HP()
            : base()
        {
        }

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 過去取得ロジック
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 初期処理
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// 開始期間算出
        /// </summary>
        /// <returns></returns>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// 終了期間算出
        /// </summary>
        /// <returns></returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// SBPhase（処理実行フェーズ）
        /// </summary>
        /// <returns></returns>
        public override short SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// 点数算定
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// コア処理
        /// </summary>
        protected override void CalcHP_Core()
        {
            // Both calls below run as plain C# statements. The HOKEN_IF, HOKEN_ELSE and
            // HOKEN_END_IF calls around them carry the branch, so they must stay in this order and
            // balanced.
            HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec));
            //親子混合
            SBL_MUKOU_KO_LC_WITH_BUI(rec, oya_logic, oya_logic + 1, 5, 0, 0, 0, 0, 0);
            HOKEN_ELSE();
            //親子混合(明細書発行体制)
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 5, 0, 0, 0, 0, 0);
            HOKEN_END_IF();
        }
    }
}
