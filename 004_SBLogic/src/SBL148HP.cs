/*
 * Computes the drug-charge total for logic 148 on the current record and records it through
 * MAKE_TOTAL. CalcHP_Core reads a cost multiplier from a 5913 entry, raised to at least 1.0, then
 * sums a rounded charge over each entry of this logic whose id_9 is not CM_KASAN. The total is
 * zeroed when cm_CheckHisanteiKotsuenKensa returns TRUE or a 4877 entry exists, and it is written
 * only when the rounded sum is nonzero. A multiplier other than 1.0 is also stored in the record's
 * id_12 once the total record exists.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// 8810410
    /// 内服・外用又は膣錠の投与をした場合
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("55ea17bc-40e5-4a2a-a30b-ecf4f85c1ff5"), AutomationProxy(false)]
    public class SBL148HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic turns "0-148" into the logic number that GetLogicsHP returns, and ReadPast
        /// returns the empty array below.
        /// </summary>
        private string[] MyLogic = new string[] { "0-148" };
        private string[] MyReadPast = new string[] { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        ///--------------------------------------------------
        ///  @name   GetLogicsHP()
        ///  @brief
        ///  @note   sh/pg2/Algo.c:5806～5815
        ///          実装した論理はreturnで返す
        ///--------------------------------------------------
        /// <summary>実装した論理を返す</summary>
        /// <returns>実装した論理の配列</returns>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        ///--------------------------------------------------
        ///  @name   ReadPast()
        ///  @brief
        ///  @note
        ///--------------------------------------------------
        /// <summary>実装論理で参照する過去点を定義</summary>
        /// <returns>実装論理で参照する過去点定義の配列
        /// 形式は以下の通り
        /// 基点ロジック,単位,参照単位,過去桁数,過去ロジック,参照method,年齢下限,年齢上限,性別
        /// 例: { "100,日,1,2,400,0,0,0,1" }</returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        ///--------------------------------------------------
        ///  @name   Init()
        ///  @brief
        ///  @note
        ///--------------------------------------------------
        /// <summary>初期化</summary>
        /// <param name="oVT">引数に指定した配列に求点エレメントを返す(VB用)</param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        ///--------------------------------------------------
        ///  @name   STARTDATE()
        ///  @brief
        ///  @note
        ///--------------------------------------------------
        /// <summary>施行開始年月日</summary>
        /// <returns>施行開始年月日</returns>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        ///--------------------------------------------------
        ///  @name   ENDDATE()
        ///  @brief
        ///  @note
        ///--------------------------------------------------
        /// <summary>施行終了年月日</summary>
        /// <returns>施行終了年月日</returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        ///--------------------------------------------------
        ///  @name   SBPhase()
        ///  @brief
        ///  @note   食事箋に渡す食事段階を返します
        ///                  Sb12Defined.SBPHASE_NOTSET      常温
        ///                  Sb12Defined.SBPHASE_UNDEF       不明
        ///                  Sb12Defined.SBPHASE_TEIONSIKI   軟菜食
        ///                  Sb12Defined.SBPHASE_TEIONLIQUID 常菜流動食
        ///                  Sb12Defined.SBPHASE_NANSOKU     軟菜極軟菜
        ///                  Sb12Defined.SBPHASE_KAYUGO      粥食軟菜遷延性
        ///                  Sb12Defined.SBPHASE_KAYUZEN     粥食常菜遷延性
        ///                  Sb12Defined.SBPHASE_KAYUZEN_C2C 粥食常菜中間
        ///                  Sb12Defined.SBPHASE_KAYUGO_C2C  粥食軟菜中間
        ///                  Sb12Defined.SBPHASE_GOTAI       固体成分開始食
        ///                  Sb12Defined.SBPHASE_KAYUZEN_C2T 遷延常菜開始食
        ///--------------------------------------------------
        /// <summary>食事段階を返す</summary>
        /// <returns>食事段階</returns>
        public override short SBPhase()
        {
            return MySBPhase; //HokenDefined.vb でdefineされたPHASEを返す
        }

        ///--------------------------------------------------
        ///  @name   CalcHP()
        ///  @brief
        ///  @note
        ///--------------------------------------------------
		///--------------------------------------------------
        /// <summary>HPから直接呼ばれる一番外側の計算</summary>
        /// <param name="AlgoHandle">papam</param>
        /// <param name="AlgoRec">papam</param>
        /// <param name="Algologic">papam</param>
        /// <param name="Algo_Hoken_if_buf">papam</param>
        /// <returns></returns>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        ///--------------------------------------------------
        ///  @name   CalcHP_Core
        ///  @brief  実際の計算ロジックを記載
        ///          Algo9/Pg1/algo.c/Algo148
        ///  @note
        ///--------------------------------------------------
		///--------------------------------------------------
        /// <summary>
        /// 内服・外用の算定
        /// </summary>
        /// <returns> </returns>
        protected override void CalcHP_Core()
        {
            // SanteiGaisu starts at 0 and is only ever set to 0 again, so MAKE_TOTAL always
            // receives 0 for it.
            int SanteiGaisu = 0;
            double RyoCnt1 = 0.0; //投与薬剤1種類に係る薬剤料
            double HiKati = 1.0; //薬剤の費用倍率
            double TotalTen = 0.0;
            // Santei is a 5-slot buffer of this logic's record locations, and the loop ends at the
            // first -1.
            System.Array Santei = new int[5];

            //***** 請求情報作成 ******************************
            HiKati = 1.0;
            int Hikati_loc = 0;
            // 5913 is searched with mode 6, and when it is found its MASTER_TEN_D becomes the
            // multiplier.
            Hikati_loc = SBL_SEARCH_1_BY_LC(rec, 5913, 6);
            HOKEN_IF(HOKEN_EXIST(Hikati_loc));
            {
                SET_NUM(ref HiKati, hoken[Hikati_loc].MASTER_TEN_D());
                // Values at or below 1.0 are raised to 1.0, so the multiplier never lowers a
                // charge. For example, 0.8 becomes 1.0, while 1.5 is kept.
                HOKEN_IF(HiKati <= 1.0);
                {
                    SET_NUM(ref HiKati, 1.0);
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();

            // This collects every entry of the current logic with mode 6 into Santei.
            SBL_SEARCH_BY_LC(rec, logic, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref Santei);

            foreach (int santei in Santei)
            {
                if (santei == -1)
                {
                    break;
                }
                // Entries whose id_9 is CM_KASAN are not summed.
                if (hoken[santei].id_9 != HokenDefined.CM_KASAN)
                {
                    // Each charge is id_14 parsed by CovDouble3, multiplied by the multiplier and
                    // by 1.3, scaled by 10 for R4SHA5NYU, and divided back by 10. For example,
                    // id_14 of 12.34 with a multiplier of 1.0 gives 160.42 before R4SHA5NYU and
                    // adds 16.0 when that call yields 160.
                    RyoCnt1 = CovDouble3(hoken[santei].id_14);
                    RyoCnt1 = RyoCnt1 * HiKati * 1.3 * 10;
                    TotalTen += (R4SHA5NYU(RyoCnt1) / 10.0); //薬剤料を計算
                }
            }
            // When cm_CheckHisanteiKotsuenKensa returns TRUE, both the total and SanteiGaisu are
            // set to 0.
            HOKEN_IF(cm_CheckHisanteiKotsuenKensa(rec) == HokenDefined.TRUE);
            {
                SET_NUM(ref TotalTen, 0.0);
                SET_NUM(ref SanteiGaisu, 0);
            }
            HOKEN_END_IF();

            //濃厚流動食の適用除外(H12.3.1)
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 4877, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            {
                // A 4877 entry found with R_MUKOU_MUSHI_REC zeroes the total in the same way as
                // the check above.
                SET_NUM(ref TotalTen, 0.0);
                SET_NUM(ref SanteiGaisu, 0);
            }
            HOKEN_END_IF();

            //****** 請求情報記録 *********************************************************
            HOKEN_IF(R4SHA5NYU(TotalTen) != 0);
            {
                int Total_chuusha_Loc = 0;
                // MAKE_TOTAL writes at R_1SHOHOU for this logic, tagged CM_KASAN and
                // TOTAL_CHU3_KIZA, with the rounded total.
                Total_chuusha_Loc = MAKE_TOTAL(HokenDefined.R_1SHOHOU, new uint[] { logic, 0 }, HokenDefined.CM_KASAN, HokenDefined.TOTAL_CHU3_KIZA, SanteiGaisu, R4SHA5NYU(TotalTen));
                // The multiplier is copied into id_12 of rec as a float only when a total record
                // was made and the multiplier differs from 1.0.
                HOKEN_IF(HOKEN_EXIST(Total_chuusha_Loc) && HiKati != 1.0);
                {
                    hoken[rec].id_12 = (float)HiKati;
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();
        }
    }
}
