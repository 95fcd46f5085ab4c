/*
 * Decides item 3005 for the current record from items 3003 and 3004 found elsewhere in the claim.
 * When logic is 3005 and records with both 3003 and 3004 are found, the current record is marked
 * HO_MUKOU. In that case, if HO_FLAG() holds, the calculation date lies in the H2004_START_DATE to
 * KEISAN_END_DATE range and a record with item 5907 exists, each record with item 137 returned by
 * the search is also marked HO_MUKOU. The outer HOKEN_IF condition is false for logic 3003 and
 * 3004.
 */
using System;
using System.Runtime.InteropServices;
using SBLogic;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    ///  退院月が難病の傷病名を含む場合の歯科（主病のみ）
    /// </summary>
    [AutomationProxy(false)]
    [Guid("7b028361-a9f7-432e-9181-3dfb23f93399")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL3003HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// 適用する項目番号の一覧
        /// </summary>
        private string[] MyLogic = { "0-3003", "0-3004", "0-3005" };

        /// <summary>
        /// 過去月で参照される項目の一覧
        /// </summary>
        private string[] MyReadPast = { "3005,月,0,1,3003,0,0,0,1", "3005,日,0,1,3004,0,0,0,1" };

        /// <summary>
        /// 参考：柔整での算定フェーズ
        /// </summary>
        private short MySBPhase = HokenDefined. SBPHASE_DEFAULT;

        /// <summary>
        /// コンストラクタ（変更不可）
        /// </summary>
        public SBL3003HP() { }


        /// <summary>
        /// 項目番号一覧取得
        /// </summary>
        /// <returns></returns>
        public override UInt32[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 過去月参照項目一覧取得
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// クラスの初期化(読み込みテーブルをセットされた後に、一度だけ通ります)
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(System.Object[] oVT)
        {
            base.Init(oVT);
            // ここに独自の初期化処理
            // 外部参照情報のインスタンス作成時に入れるとよい
        }

        /// <summary>
        /// 有効開始日取得
        /// </summary>
        /// <returns></returns>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// 有効終了日取得
        /// </summary>
        /// <returns></returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// 支払基金での点検分類定義(資料4-2.適用テーブル解析別紙.xls参照)
        /// </summary>
        /// <returns></returns>
        public override short SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// 計算制御部 起動
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle,AlgoRec,Algologic,Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            int targetRec = 0;
            // 3003 がない場合は実行しない
            targetRec = SBL_SEARCH_1_BY_LC(rec, 3003, 2, 0, 80, 0, 0, 0, 0, 0, 0, 0);
            // Both conditions are needed: this block is for item 3005 only and also requires the
            // 3003 record found just above. Its HOKEN_END_IF is the last call in the method.
            HOKEN_IF(logic == 3005 && HOKEN_EXIST(targetRec));

            // 3004 がある場合
            targetRec = SBL_SEARCH_1_BY_LC(rec, 3004, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // Opens the inner block on the 3004 search result; everything up to the first
            // HOKEN_END_IF belongs to it.
            HOKEN_IF(HOKEN_EXIST(targetRec));

            //指定難病対応
            System.Array basenumber = new int[10];
            // Holds the record index found for item 5907, which is tested with HOKEN_EXIST in the
            // condition below.
            int kensakuflag = SBL_SEARCH_1_BY_LC(rec, 5907, 6, 0, 0, 0, 0, 0, 0, 0, 63, 63);
            // Fills basenumber, a ten-slot array, with the indexes of records carrying item 137;
            // the loop below reads it only up to the first -1 entry.
            SBL_SEARCH_BY_LC(rec, 137, 
                6, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref basenumber);
            // This is a plain if, so all three conditions are evaluated at this point and the loop
            // runs only when every one holds.
            if (HO_FLAG() &&
                CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2004_START_DATE, HokenDefined.KEISAN_END_DATE) &&
                HOKEN_EXIST(kensakuflag))
            {
                // 該当する 137 の項目
                foreach (int item in basenumber)
                {
                    // A -1 entry ends the list. For example, with {12, 15, -1, ...}, records 12
                    // and 15 have item 137 marked HO_MUKOU and then the loop stops.
                    if ( item == -1    )
                    {
                        break;
                    }
                    // 該当項目を無効にする
                    SBL_JYOUTAI_KETUSTEI(item, 137, HokenDefined.HO_MUKOU);
                }
            }
            // Marks the current 3005 record invalid whether or not any 137 records were changed,
            // because it sits after the plain if but still inside the 3004 block.
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();

            // Closes the block opened by the logic == 3005 test.
            HOKEN_END_IF();
        }
    }
}
