/*
 * Handles logic 4891, drawing on past receipts of logics 5450, 5452, 5500, 5907 and 5374. It
 * returns early when no logic-2772 record is found. It then works out tai and ki_tai through
 * either the rousai checks or cm_CkSoukiRihabiriKasan, sets kakusan from a search for logic 5907,
 * and counts days with SBL_COUNT_SUM_LC_COMEH_DAYS. At 10 or more days it calls GENNGAKU(0.7, 2),
 * marked 70%. It then appends a 2.0 or 1.5 factor when logic 1561 and the CM_ROUSAI_SISI code are
 * both found.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;

namespace SBLogic
{
    [Guid("19785c34-71ae-4909-a6ca-3b78a91d8409")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4891HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        //定義されているロジック
        private string[] MyLogic = new string[] { "0-4891" };
        //参照する過去レセ
        private string[] MyReadPast = new string[]
        {
            "4891,月,0,1,5450,0,0,0,1",
            "4891,月,0,1,5452,0,0,0,1",
            "4891,月,0,1,5500,0,0,0,1",
            "4891,月,0,1,5907,0,0,0,1",
            "4891,月,0,1,5374,0,0,0,1",
        };
        //レセプトに定義されている請求年月の情報
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;
        // Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL4891HP()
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
            int total_days = 0;
            float ch_san = 0;

            int e = 0;
            int stop_date = 0;

            HOKEN_IF(HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 2772, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0))); //965:2772
            // HO_FLAG is read right after the HOKEN_IF. When it is true, the method closes that
            // HOKEN_IF before returning, so each HOKEN_IF opened here is matched by a HOKEN_END_IF
            // on both exit paths.
            if (HO_FLAG())
            {
                HOKEN_END_IF();
                return;
            }
            HOKEN_END_IF();

            int k_t = 0;
            int tai = 0;
            int it_k = 0;
            int ki_tai = 0;
            int kaisu_t = 0;

            // tai comes back through the out parameter and is read later, at the HOKEN_ELSE_IF and
            // at the day-count guard. ki_tai is zeroed just after, so both branches below start
            // from 0.
            cm_CkRihaKouRoukanjya(rec, logic, HO_FLAG(), out tai);

            ki_tai = 0;

            HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec));

            GET_ROUSAI_JUSYIN_KAISUU(out it_k, out k_t, out kaisu_t, out e, SBLBase.HokenDefined.FALSE, SBLBase.HokenDefined.FALSE);

            // C# runs this check whether or not the rousai branch applies, and the check can
            // update ki_tai by ref. A result of 0 is the case that sets tai to TRUE.
            HOKEN_IF(cm_CheckOverHatsuByouIn3Month(rec, logic, HO_FLAG(), kaisu_t, e, ref ki_tai) == 0);
            SET_NUM(ref tai, SBLBase.HokenDefined.TRUE);
            HOKEN_END_IF();

            // tai is read at this point, after the SET_NUM call above has run, so any change that
            // call made to tai is seen here.
            HOKEN_ELSE_IF(tai == 0);
            cm_CkSoukiRihabiriKasan(rec, logic, HO_FLAG(), ref ki_tai);
            HOKEN_END_IF();

            int kakusan = 0;

            // kakusan starts at 0 and is set through SET_NUM to R_SAME_HOKEN3 for the case where
            // this 5907 search finds nothing. Either way, its value goes into the day count below.
            HOKEN_IF(HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 5907, 2, 0, 80, 0, 96, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 17, 17))); //183:5907
            SET_NUM(ref kakusan, SBLBase.HokenDefined.R_SAME_HOKEN3);
            HOKEN_END_IF();

            HOKEN_IF(CK_HOKEN_LOGIC_REC(rec, 10007) == 0 && tai == 0);
            // This fills total_days, ch_san, it_k and stop_date. It overwrites the it_k that
            // GET_ROUSAI_JUSYIN_KAISUU filled earlier.
            SBL_COUNT_SUM_LC_COMEH_DAYS(rec, new uint[] { logic, 0 }, 7, 2, 0, 80, 0, 208, kakusan, ki_tai, 0, out total_days, out ch_san, out it_k, out stop_date);
            //訪問看護療養費の提供日数の合計が月１０日以上の場合
            HOKEN_IF(total_days >= 10);
            // For example, 12 counted days pass the total_days >= 10 guard that leads here, while
            // 9 days fall outside it.
            GENNGAKU(0.7, 2);//70％

            int hekkin_rec1 = SBL_SEARCH_1_BY_CODE(rec, SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_ROUSAI_SISI, -1, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // Both searches must find a record: logic 1561 for the current record, and the
            // CM_ROUSAI_SISI addition code, whose record index is in hekkin_rec1.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1561, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)) && HOKEN_EXIST(hekkin_rec1)); //183:1561
            HOKEN_IF(hoken[hekkin_rec1].HOKEN_KEISAN_KEKKA());

            // If the calculation results of the current record and hekkin_rec1 are equal, 2.0 is
            // appended; if they differ, 1.5 is appended.
            HOKEN_IF(hoken[rec].HOKEN_KEISAN_KEKKA() == hoken[hekkin_rec1].HOKEN_KEISAN_KEKKA());
            APPENDBAIRITSUINSHOCHIMEI(hoken[rec].HOKEN_KEISAN_KEKKA(), 2.0);
            HOKEN_ELSE();
            APPENDBAIRITSUINSHOCHIMEI(hoken[rec].HOKEN_KEISAN_KEKKA(), 1.5);
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();

            // These two calls close the total_days guard and then the outer CK_HOKEN_LOGIC_REC
            // guard, leaving every HOKEN_IF in the method closed.
            HOKEN_END_IF();
            HOKEN_END_IF();
        }
    }
}
