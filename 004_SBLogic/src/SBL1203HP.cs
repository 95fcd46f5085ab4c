/*
 * Runs the 0-1203 check for one record: it looks up items 5210, 5279 and 5248 in the same record
 * set, records the current item's points with or without an added amount, and then, when a setting
 * and the patient's age call for it, offers to swap the item for another code. CalcHP_Core drives
 * all of this, and CheckShouni and GetReplaceMessage serve only its last step. The C# braces after
 * HOKEN_IF and HOKEN_ELSE are plain scopes that always run. The branching is therefore carried by
 * the HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF calls, and each HOKEN_IF must be closed by its own
 * HOKEN_END_IF at the same nesting.
 */
namespace SBLogic
{
    using SBLBase;
    using SailBoatLib;
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// 障害児(者)施設等入院や小学校就学直前加算の排他チェックロジック
    /// </summary>
    [Guid("97a0c860-af5d-4be5-87eb-279d79e63ccb")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1203HP : SBLBaseHP, ISBLogicHP
    {
        #region インスタンス変数

        /// <summary>
        /// 自分自身が担当するロジック
        /// </summary>
        string[] MyLogic = { "0-1203" };

        /// <summary>
        /// ロジック0-1203が先読み必要とするデータ
        /// </summary>
        string[] MyReadPast = { };

        /// <summary>
        /// 自分自身が知っているSBPhase
        /// </summary>
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #endregion インスタンス変数

        #region コンストラクタ

        #endregion コンストラクタ

        #region ロジックで使用する関数

        #region SBLogicIF関数

        /// <summary>
        /// ロジック関数(SBL1203)のインスタンスで持っているロジック番号を取得
        /// </summary>
        /// <returns></returns>
        public override uint[] GetLogicsHP()
        {
            // ParseMyLogic turns the single "0-1203" string into the uint form returned here.
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 使用するデータを取得
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            // The array is empty, so this logic asks for no read-ahead data.
            return MyReadPast;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(object[] oVT)
        {
            // This class has no setup of its own, so all of Init is left to SBLBaseHP.
            base.Init(oVT);
        }

        /// <summary>
        /// この関数のロジックがサポートしている開始日を取得
        /// 通常はコンストラクタかInitで設定しておきます
        /// </summary>
        /// <returns></returns>
        public override long STARTDATE()
        {
            // This class sets no dates, so the supported range is whatever SBLBaseHP holds.
            return base.STARTDATE();
        }

        /// <summary>
        /// この関数のロジックがサポートしている終了日を取得
        /// 通常はコンストラクタかInitで設定しておきます
        /// </summary>
        /// <returns>終了日</returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// この関数のロジックがサポートしているSBPhasesを返します
        /// </summary>
        /// <returns></returns>
        public override short SBPhase()
        {
            // Always SBPHASE_DEFAULT, because nothing in this class changes MySBPhase.
            return MySBPhase;
        }

        #region CalcHP()

        /// <summary>
        /// 計算依頼の関数呼び出しをサポート
        /// この関数がCOMからよび出されたらCalcHP_Core()を呼ぶ
        /// </summary>
        /// <param name="AlgoHandle">計算処理のコンテキスト</param>
        /// <param name="AlgoRec">計算ロジックの記録番号</param>
        /// <param name="Algologic">計算ロジックロジック番号</param>
        /// <param name="Algo_Hoken_if_buf">外部システム参照バッファ</param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// 置き換えテーブル（置き換え元NCODE, 置き換え先NCODE）
        private static int[ , ] shouniReplaceTable = new int[ , ] {
            { 3621, 3015 },
            { 3622, 3015 },
            { 3623, 1002 },
            { 3624, 3430 },
            { 3625, 1000 },
            { 3626, 1000 },
            { 3627, 1001 },
            { 3628, 3431 }
        };

        /// <summary>
        /// 置き換えチェックを行う
        /// </summary>
        /// <returns>置き換え先のNCODE（置き換え不要の場合は-1）</returns>
        private int CheckShouni()
        {
            //-- 設定情報で置き換えフラグが立っていない場合は処理を行わない
            if ((HokenDefined.GS.SBL_SHOUNISOUSHOU_REPLACE == 1) &&
                (hoken[rec].NENREI() >= 6))
            {
                // Rows are scanned in table order and the first matching source wins. If the gate
                // above is false or no row matches, the method falls through to -1. Example: a
                // SHUJYUTUMIN item with NCODE 3623 for a patient aged 6 or more returns 1002,
                // while the same item for a patient aged 5 returns -1.
                for (int i = 0; i < shouniReplaceTable.GetLength(0); ++i)
                {
                    // Only items whose ID3 is SHUJYUTUMIN qualify, and their NCODE is matched
                    // against column 0 of the table.
                    if ((hoken[rec].SHOCHI_ID3() == HokenDefined.SHUJYUTUMIN) &&
                        (hoken[rec].SHOCHI_NCODE() == shouniReplaceTable[i, 0]))
                    {
                        return shouniReplaceTable[i, 1];
                    }
                }
            }
            // CalcHP_Core tests for -1, and no target in the table is negative, so the sentinel
            // never clashes with a real code.
            return -1;
        }

        /// <summary>
        /// 置き換え時に出力するメッセージを生成する
        /// </summary>
        /// <param name="srcId3">変更元のID3</param>
        /// <param name="srcNcode">変更元のNCODE</param>
        /// <param name="repId3">変更先のID3</param>
        /// <param name="repNcode">変更先のNCODE</param>
        /// <returns>出力用のメッセージ</returns>
        private string GetReplaceMessage(int srcId3, int srcNcode, int repId3, int repNcode)
        {
            // With SBL_NUM_MESSAGEBOX set, only the fixed code text is returned and no names are
            // looked up. Otherwise both item names come from HC07 by ID3 and NCODE and are placed
            // into the question.
            string buffer = HokenDefined.GS.SBL_NUM_MESSAGEBOX ?
                "SBLogic:1203:01 " :
                String.Format("6歳未満で無いのに「{0}」が入力されています。「{1}」に置き換えますか？",
                ((IMCINF07)HokenDefined.HC07).GetKUName((short)srcId3, srcNcode),
                ((IMCINF07)HokenDefined.HC07).GetKUName((short)repId3, repNcode));
            return buffer;
        }

        /// <summary>
        /// ロジック関数(SBL1203)の実処理関数
        /// </summary>
        protected override void CalcHP_Core()
        {
            // nCal1k is reused below for the 5248 search, while nCal06 keeps the 5279 result for
            // both checks.
            int nCal1k = 0;
            int nCal06 = 0;

            nCal1k = SBL_SEARCH_1_BY_LC(rec, 5210u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            nCal06 = SBL_SEARCH_1_BY_LC(rec, 5279u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            // The added amount applies only when 5210 is found and 5279 is not; otherwise the item
            // gets just its master points.
            HOKEN_IF(HOKEN_EXIST(nCal1k) && HOKEN_NOT_EXIST(nCal06));
            {
                // Inside the H1804_START_DATE to KEISAN_END_DATE range a fixed 460 points is
                // added; outside it, half the master points is added after rounding by R4SHA5NYU.
                // Example: master 1000 gives 1460 in range and 1000 + 500 = 1500 outside it.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.KEISAN_END_DATE));
                {
                    SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN() + 460, 1);
                }
                HOKEN_ELSE();
                {
                    // 点数の5割を加算する
                    SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN() + R4SHA5NYU(hoken[rec].MASTER_TEN() * 0.5), 1);
                }
                HOKEN_END_IF();
                // The found 5210 item is recorded with 0 points under logic 5210, after the
                // current item has taken the added amount.
                SBL_SANTEI(nCal1k, rec, 5210u, (int)0, (int)1);
            }
            HOKEN_ELSE();
            {
                SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
            }
            HOKEN_END_IF();

            // The second check repeats the "5279 absent" test with the 5248 result and records
            // that item at its own master points.
            nCal1k = SBL_SEARCH_1_BY_LC(rec, 5248u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(nCal1k) && HOKEN_NOT_EXIST(nCal06));
            {
                SBL_SANTEI(nCal1k, rec, 5248u, hoken[nCal1k].MASTER_TEN(), (int)2);
            }
            HOKEN_END_IF();
            // Despite its name, this holds the replacement target NCODE, or -1 when no replacement
            // applies.
            var from = CheckShouni();
            HOKEN_IF(!(from == -1));
            {
                // 置き換えるかどうかを確認する
                HOKEN_IF(CHECK_USER(GetReplaceMessage(
                    HokenDefined.SHUJYUTUMIN, hoken[rec].SHOCHI_NCODE(),
                    HokenDefined.SHUJYUTUMIN, from)));
                {
                    // This runs only after CHECK_USER confirms the message built from the current
                    // NCODE and the target. ReplaceItem is then given SHUJYUTUMIN and the target
                    // NCODE.
                    ReplaceItem(rec, HokenDefined.SHUJYUTUMIN, from, (int)0);
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();
        }

        #endregion CalcHP()
        #endregion SBLogicIF関数


        #endregion ロジックで使用する関数
    }
}
