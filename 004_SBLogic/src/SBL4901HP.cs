/*
 * Handles logic 4901, drawing on past receipts of logics 5450, 5452, 5500, 5907 and 5374. It
 * returns early when no logic-2778 record is found. It then derives tai and ki_tai through the
 * rousai checks or cm_CkSoukiRihabiriKasan, sets kakusan from a search for logic 5907, and counts
 * days with SBL_COUNT_SUM_LC_COMEH_DAYS. It calls GENNGAKU(0.7, 2), marked 70%, when
 * CK_HOKEN_LOGIC_REC for 10007 returns 0, tai is 0 and the count reaches 10.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;

namespace SBLogic
{
    [Guid("f2d412a4-ef3c-472e-8762-624cbc2b15c4")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL4901HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{

        //定義されているロジック
        private string[] MyLogic = new string[] { "0-4901" };
        //参照する過去レセ
        private string[] MyReadPast = new string[]
        {
            "4901,月,0,1,5450,0,0,0,1",
            "4901,月,0,1,5452,0,0,0,1",
            "4901,月,0,1,5500,0,0,0,1",
            "4901,月,0,1,5907,0,0,0,1",
            "4901,月,0,1,5374,0,0,0,1",
        };
        //レセプトに定義されている請求年月の情報
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;
        // Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL4901HP()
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

            int total_days = 0;
            float ch_san = 0;

            int e = 0;
            int stop_date = 0;

            HOKEN_IF(HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 2778, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0))); //965:2778
            // When HO_FLAG is true right after this HOKEN_IF, the method closes the HOKEN_IF
            // before it returns. This keeps every HOKEN_IF matched on the early exit as well as on
            // the normal path.
            if (HO_FLAG())
            {
                HOKEN_END_IF();
                return;
            }
            HOKEN_END_IF();
            /********************************
             *  「退院時共同指導料」                                                      
             ********************************/

            #region 退院時共同指導料
            int k_t = 0;
            int tai = 0;
            int it_k = 0;
            int ki_tai = 0;
            int kaisu_t = 0;


            // tai is filled through the out parameter and is read again at the HOKEN_ELSE_IF and
            // at the day-count guard. ki_tai is zeroed right after, so both branches start from 0.
            cm_CkRihaKouRoukanjya(rec, logic, HO_FLAG(), out tai);

            ki_tai = 0;

            HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec));

            GET_ROUSAI_JUSYIN_KAISUU(out it_k, out k_t, out kaisu_t, out e, SBLBase.HokenDefined.FALSE, SBLBase.HokenDefined.FALSE);

            // C# runs this check whether or not the rousai branch applies, and the check may
            // change ki_tai by ref. A result of 0 is the case that sets tai to TRUE through
            // SET_NUM.
            HOKEN_IF(cm_CheckOverHatsuByouIn3Month(rec, logic, HO_FLAG(), kaisu_t, e, ref ki_tai) == 0);
            SET_NUM(ref tai, SBLBase.HokenDefined.TRUE);
            HOKEN_END_IF();

            // tai is evaluated here, after the SET_NUM call above, so this condition sees any
            // change that call made.
            HOKEN_ELSE_IF(tai == 0);
            cm_CkSoukiRihabiriKasan(rec, logic, HO_FLAG(), ref ki_tai);
            HOKEN_END_IF();
            #endregion


            /********************************
            * リハビリテーション拡算                                                   
            ********************************/
            #region リハビリテーション拡算

            int kakusan = 0;

            // The search uses the same fixed arguments as the other 5907 lookups in this code,
            // with R_MUKOU_MUSHI_REC cast to int and 17, 17 at the end.
            HOKEN_IF(HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 5907, 2, 0, 80, 0, 96, (int)SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 17, 17))); //183:5907
            //過去レセの「同一建物居住者」に、「拡算」の記録がない場合
            SET_NUM(ref kakusan, SBLBase.HokenDefined.R_SAME_HOKEN3);
            HOKEN_END_IF();

            #endregion


            #region 訪看10日以上
            HOKEN_IF(CK_HOKEN_LOGIC_REC(rec, 10007) == 0 && tai == 0);
            // This fills total_days, ch_san, it_k and stop_date, and overwrites the it_k set
            // earlier by GET_ROUSAI_JUSYIN_KAISUU. kakusan and ki_tai from the steps above are
            // passed in.
            SBL_COUNT_SUM_LC_COMEH_DAYS(rec, new uint[] { logic, 0 }, 7, 2, 0, 80, 0, 208, kakusan, ki_tai, 0, out total_days, out ch_san, out it_k, out stop_date);
            //訪問看護療養費の提供日数の合計が月１０日以上の場合
            HOKEN_IF(total_days >= 10);
            // For example, a count of 10 meets the total_days >= 10 guard that leads here, while 9
            // does not.
            GENNGAKU(0.7, 2);//70％

            #endregion

            // These two calls close the total_days guard and then the CK_HOKEN_LOGIC_REC guard, in
            // that order.
            HOKEN_END_IF();
            HOKEN_END_IF();

        }
    }
}
