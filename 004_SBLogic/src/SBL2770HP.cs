/*
 * Handles logics 2770 and 2771 with one call, SBL_MUKOU_KO_LC, on the current record. The call
 * passes oya_logic and oya_logic + 1 together with fixed arguments. The single past-receipt entry
 * starts with 2771 and carries 2770 in its fifth field, so it lists both logic numbers. The other
 * overrides only forward to the base class or return the fields.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;
namespace SBLogic
{
    /// <summary>
    /// This GUID is the COM identity of the class, and changing it makes the class a different COM
    /// class.
    /// </summary>
    [Guid("8e74254f-cede-4368-ae44-7808c11c29ad")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL2770HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        //定義されているロジック
        private string[] MyLogic = new string[] { "0-2770", "0-2771" };
        //参照する過去レセ
        private string[] MyReadPast = new string[]
        {
            "2771,月,0,1,2770,0,0,0,1",
        };
        //レセプトに定義されている請求年月の情報
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;
        // Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL2770HP()
        {
        }

        // Interface Methods

        /// <summary>
        /// サーバー側アルゴリズム中の定義ロジックのリストを返す
        /// </summary>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 参照する過去月のリストを返す（アルゴリズム名＋カンマ区切りのパラメータ）
        /// </summary>
        public override string[] ReadPast()
        {
            // This returns the field itself, not a copy, so every caller shares the same one-entry
            // array.
            return MyReadPast;
        }

        /// <summary>
        /// サーバー側アルゴリズムの初期化
        /// </summary>
        /// <param name="CE">condition_info</param>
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
        /// <param name="LogicID">演算対象のロジック</param>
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

            // No HOKEN_IF surrounds this call, so it runs on each call of CalcHP_Core. If
            // oya_logic is 2770, the pair passed is 2770 and 2771, matching MyLogic. The fixed
            // arguments 2, 0, 80, 0, 96 are the same ones SBL14722HP passes to SBL_SEARCH_1_BY_LC
            // for logic 14703.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 2, 0, 80, 0, 96, 0);
		}
			
	}
}
