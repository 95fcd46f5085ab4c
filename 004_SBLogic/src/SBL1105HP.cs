/*
 * Rule 1105 applies GENNGAKU(0.9, 3) to the current record under three conditions: a parent-clinic
 * row exists on a different prescription, no 1912 record is found, and no 5867 record is found.
 * CalcHP_Core runs the parent search first. It then nests its tests inside a HOKEN_IF on the 1912
 * search, with an ordinary C# HO_FLAG check between the two levels. The other members return fixed
 * fields or forward to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("8a2acfeb-0b40-4e1a-9091-965d899e006f")]
    public class SBL1105HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        ///   {log}
        /// </summary>
        string[] MyLogic = { "0-1105" };

        /// <summary>
        ///   {読み込み過去日}
        /// </summary>
        string[] MyReadPast = { "1105,月,0,1,1105,0,0,0,1" };

        /// <summary>
        /// SB局面番号
        /// </summary>
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL1105HP() : base() { }

        /// <summary>
        /// 
        /// </summary>
        /// <returns>logic番号配列</returns>
        public override uint[] GetLogicsHP()
        {
            //logic番号を配列に格納して返す
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns>読取過去日配列</returns>
        public override string[] ReadPast()
        {
            // A single entry whose first and fifth fields both name 1105.
            return MyReadPast;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="oVT">引数</param>
        public override void Init(object[] oVT)
        {
            //送られた引数をもとに適用開始日を初期化。MCに送るのは最後。
            base.Init(oVT);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns>適用開始日</returns>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns>適用終了日</returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns>SB局面番号</returns>
        public override short SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="AlgoHandle">パフォーマンス測定用：アルゴハンドル</param>
        /// <param name="AlgoRec">パフォーマンス測定用：アルゴレコード</param>
        /// <param name="Algologic">パフォーマンス測定用：アルゴロジック</param>
        /// <param name="Algo_Hoken_if_buf">パフォーマンス測定用：アルゴ保険判定バッファ</param>
        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// 
        /// </summary>
        protected override void CalcHP_Core()
        {
            //机上計算用
            Int32 voh = 0;
            Int32 wserial_wk = 0;
            
            // The parent lookup uses the record's own OYA_ID3 and OYA_NCODE with the settings 2,
            // 0, 80, 0, 208. Its result is read only in the innermost test below.
            wserial_wk = SBL_SEARCH_1_BY_CODE(rec, hoken[rec].OYA_ID3(), hoken[rec].OYA_NCODE(), -1, 2, 0, 80, 0, 208, 0, 0, 0, 0, 0);//親医院検索
            voh = HokenDefined.NOT_EXIST;

            // The 1912 search over period 6 gates everything after it. If a 1912 row is found, no
            // reduction is considered.
            voh = SBL_SEARCH_1_BY_LC(rec, 1912, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_NOT_EXIST(voh));
            {
                // This is a real C# if, so when HO_FLAG returns false the inner HOKEN_IF and
                // HOKEN_END_IF pair is never called.
                if (HO_FLAG())
                {
                    // All three parts must hold: the parent row exists, it is on a different
                    // prescription from rec, and the 5867 search with R_MUKOU_MUSHI_REC finds
                    // nothing.
                    HOKEN_IF(HOKEN_EXIST(wserial_wk) && hoken[wserial_wk].IS_NOT_SAME_SHOHOU(rec) && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 5867, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
                    {
                        GENNGAKU(0.9, 3);
                    }
                    HOKEN_END_IF();
                }
            }
            HOKEN_END_IF();

            return;
        }
    }
}
