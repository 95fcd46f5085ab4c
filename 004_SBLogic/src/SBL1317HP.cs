/*
 * Calculates the point value for logics 1317 and 18044 on record rec: it sets a base point from
 * the admission day count and the calculation date, applies the inpatient reductions, registers
 * the result with SBL_SANTEI_CK and then runs the shared surcharge checks. MI_SBL_GET_NYUIN_PERIOD
 * supplies the day count that drives both the day bands in GetTenH2204 and the 18029 surcharge.
 * GetTenH2204 reads rec, logic and HO_FLAG from the instance, so it is meant to be called while
 * CalcHP_Core runs for a record. Branches are written as paired HOKEN_IF/HOKEN_ELSE/HOKEN_END_IF
 * calls rather than C# if blocks.
 */
using System;
using System.Runtime.InteropServices;

using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    /// <summary>
    /// 日本国(法律コード:704)のC#ロジック
    /// </summary>
    /// 
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("886D369E-C762-47ae-AE54-1AE7EFF08AF4")]
    [AutomationProxy(false)]
    public class SBL1317HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Logic IDs converted by ParseMyLogic in GetLogicsHP; GetTenH2204 branches on logic ==
        /// 1317 and logic == 18044 beyond day 7, so an ID added here without a branch there gets 0
        /// points after the seventh day.
        /// </summary>
        private string[] MyLogic = { "0-1317", "0-18044" };
        /// <summary>
        /// One entry per logic in MyLogic, identical apart from the leading logic number; keep the
        /// two arrays in step.
        /// </summary>
        private string[] MyReadPast = { 
            "1317,入,0,1,1339,0,0,0,1",
            "18044,入,0,1,1339,0,0,0,1"
        };
        /// <summary>
        /// Returned unchanged by SBPhase and left at the default phase.
        /// </summary>
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>
        /// このクラスはCOMオブジェクトなので、インスタンスは
        /// CreateInstance()メソッドで生成してください。
        /// </remarks>
        public SBL1317HP()
            : base()
        {
        }

        /// <summary>
        /// コンストラクタでセットした主入力 (仮想メソッド)
        /// </summary>
        /// <returns>主入力(複数ある場合は、値をアンド演算子で)</returns>
        /// <remarks>
        /// 項目IDはMLIDを使用する
        /// </remarks>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 判定開始イベント (仮想メソッド)
        /// </summary>
        /// <returns>なし</returns>
        /// <remarks>
        /// 判定開始前に実施しておきたい処理を作成する
        /// </remarks>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 初期化処理 (仮想メソッド)
        /// </summary>
        /// <param name="oVT">パラメータ</param>
        /// <returns>なし</returns>
        /// <remarks>
        ///  最初に一度だけ通る初期化処理であり、なんでもここに記述する
        /// </remarks>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// ロジック集計開始日 (仮想メソッド)
        /// </summary>
        /// <returns>集計開始日</returns>
        /// <remarks>
        ///  点数計算対象項目が発生する期間の開始日を返す事
        ///  項目発生期間を制限しない場合は、診療日の最小値(=1900/1/1)を返す事
        /// </remarks>
        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// ロジック集計終了日 (仮想メソッド)
        /// </summary>
        /// <returns>集計終了日</returns>
        /// <remarks>
        ///  点数計算対象項目が発生する期間の終了日を返す事
        ///  項目発生期間を制限しない場合は、診療日の最大値(=2030/1/1)を返す事
        /// </remarks>
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// ロジック使用フェーズ（仮想メソッド）
        /// </summary>
        /// <returns>ロジック使用フェーズ（SBPHASE_？）</returns>
        public override Int16 SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// ロジック事前計画イベント用メソッド (仮想メソッド)
        /// </summary>
        /// <returns>なし</returns>
        /// <param name="AlgoHandle">算定ハンドル</param>
        /// <param name="AlgoRec">計算対象レコード</param>
        /// <param name="Algologic">計算対象ロジック</param>
        /// <param name="Algo_Hoken_if_buf">IF判定用フラグ番号</param>
        /// <remarks>
        ///  呼び出し旧メソッドSBL_KEISAN及SBL_IF_KEISAN
        /// </remarks>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// ロジック事前計画イベントの本体 (仮想メソッド)
        /// </summary>
        /// <returns>なし</returns>
        /// <remarks>
        ///  ロジック毎の固有の処理を作成する
        ///  通常はT693_SENTEI_ROUTINEで設定したメソッドが呼ばれる
        /// </remarks>
        protected override void CalcHP_Core()
        {
            // HA_NYUUIN_KIKAN_NISUU receives the admission day count; HA_TEN holds the point
            // before reductions, HA_NYUIN_GK_TEN the reduced point, and HA_FLAG is reused as the
            // record number of several searches.
            Int32 HA_NYUUIN_KIKAN_NISUU = 0;
            Int32 HA_TEN = 0;
            Int32 nyuinDays = 0;
            Int32 nyuinMonths = 0;
            Int32	HA_FLAG = 0;
            Int32	HA_FLAG2 = 0;

            //入院料用変数
            Int32	HA_NYUIN_GK_TEN = 0;


            ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_NYUIN_PERIOD(PHALGO_STRUCT(), rec, out nyuinMonths, out nyuinDays, out HA_NYUUIN_KIKAN_NISUU);

            // From H10_START_DATE on, the master point is the starting value, and GetTenH2204
            // replaces it from H2204_START_DATE on; earlier dates take the HOKEN_ELSE block
            // further down.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H10_START_DATE, HokenDefined.KEISAN_END_DATE));

            {
                SET_NUM(ref HA_TEN, 0);

                SET_NUM(ref HA_TEN, hoken[rec].MASTER_TEN());

                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));


                // GetTenH2204 returns 0 when HO_FLAG() is false or the day count falls outside
                // every band, and a zero HA_TEN later sends rec to the HO_MUKOU branch.
                SET_NUM(ref HA_TEN, GetTenH2204(HA_NYUUIN_KIKAN_NISUU));
   
                HOKEN_END_IF();


                // For dates before H2204_START_DATE only: from H1804_START_DATE on, a 6133 record
                // raises the point by 1.05 and sets DENCD location 1; before it, the absence of
                // that record lowers the point by 0.95.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 20030401, HokenDefined.H2204_START_DATE));

                HA_FLAG = SBL_SEARCH_1_BY_LC(rec, 6133, 6);

                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.KEISAN_END_DATE));

                HOKEN_IF(HOKEN_EXIST(HA_FLAG));

                // Example: HA_TEN 1000 gives 1050.0, which R4SHA5NYU converts back to an integer
                // point before SET_NUM; with 0.95 the same base gives 950.0.
                SET_NUM(ref HA_TEN, R4SHA5NYU(HA_TEN * 1.05));

                SETDENCD_LOC(rec, 1);
   
                HOKEN_END_IF();

                HOKEN_ELSE();

                HOKEN_IF(HOKEN_NOT_EXIST(HA_FLAG));

                SET_NUM(ref HA_TEN, R4SHA5NYU(HA_TEN * 0.95));
   
                HOKEN_END_IF();

                HOKEN_END_IF();

                HOKEN_END_IF();


                // The 18029 surcharge is evaluated for every date in the outer range. It is
                // recorded on its own record only when a 6281 record also exists and the stay is
                // at most 14 days: 1 to 7 days use location 1 with 1500, 8 to 14 days location 2
                // with 1000, and the sequence is set to match.
                HA_FLAG = SBL_SEARCH_1_BY_LC(rec, 18029, 6);
                HA_FLAG2 = SBL_SEARCH_1_BY_LC(rec, 6281, 6);

                HOKEN_IF(HOKEN_EXIST(HA_FLAG));

                HOKEN_IF(HOKEN_EXIST(HA_FLAG2) && HA_NYUUIN_KIKAN_NISUU <= 14);

                HOKEN_IF(HA_NYUUIN_KIKAN_NISUU <= 7);

                SBL_SANTEI(HA_FLAG, rec, 18029, (int)GETTEN_LOC(HA_FLAG, 1, 1500));

                SET_HOKEN_SEQ2(HA_FLAG, 1);

                HOKEN_ELSE();

                SBL_SANTEI(HA_FLAG, rec, 18029, (int)GETTEN_LOC(HA_FLAG, 2, 1000));

                SET_HOKEN_SEQ2(HA_FLAG, 2);

                HOKEN_END_IF();

                HOKEN_ELSE();

                // When no 6281 record exists or the stay exceeds 14 days, the found 18029 record
                // is given state HO_MUKOU under 18028.
                SBL_JYOUTAI_KETUSTEI(HA_FLAG, 18028, HokenDefined.HO_MUKOU);

                HOKEN_END_IF();

                HOKEN_END_IF();

            }
            HOKEN_ELSE();

            {
                // Before H10_START_DATE: master point, scaled only when no 6133 record exists, by
                // 1.05 from H1804_START_DATE on and by 0.95 before it.
                SET_NUM(ref HA_TEN, hoken[rec].MASTER_TEN());

                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 20030401, HokenDefined.KEISAN_END_DATE));

                HA_FLAG = SBL_SEARCH_1_BY_LC(rec, 6133, 6);

                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.KEISAN_END_DATE));

                HOKEN_IF(HOKEN_NOT_EXIST(HA_FLAG));


                SET_NUM(ref HA_TEN, R4SHA5NYU(HA_TEN * 1.05));

                HOKEN_END_IF();

                HOKEN_ELSE();

                HOKEN_IF(HOKEN_NOT_EXIST(HA_FLAG));


                SET_NUM(ref HA_TEN, R4SHA5NYU(HA_TEN * 0.95));

                HOKEN_END_IF();

                HOKEN_END_IF();

                HOKEN_END_IF();

            }
            HOKEN_END_IF();

            //入院料算定済
            {
                // HA_NYUIN_GK_TEN starts as a copy of HA_TEN and is reduced by reference in the
                // calls below, while HA_TEN keeps the value before reduction for the tests and
                // arguments that follow.
                HA_NYUIN_GK_TEN = HA_TEN;
                SBL_NYUIN_GENGAKU(rec, ref HA_NYUIN_GK_TEN, HokenDefined.TRUE, HokenDefined.TRUE, HokenDefined.FALSE, HokenDefined.FALSE);

                // HA_TEN takes the reduced value only when the GS.SBL_NYUIN_GAIHAKU setting is 1
                // and SBL_NYUIN_GENGAKU actually changed the amount.
                HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && HA_TEN != HA_NYUIN_GK_TEN);

                SET_NUM(ref HA_TEN, HA_NYUIN_GK_TEN);

                HOKEN_END_IF();

                    //チェック用テーブル
                cm_H14TokuteiNyuinGensan(rec, ref HA_NYUIN_GK_TEN);

                // A non-zero HA_TEN lets the registration and surcharges run; zero leads to the
                // HOKEN_ELSE at the end, which gives rec state HO_MUKOU.
                HOKEN_IF(HA_TEN);

                cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref HA_NYUIN_GK_TEN, HA_TEN);
                // Registers the reduced HA_NYUIN_GK_TEN, not HA_TEN, so every reduction must run
                // before this call.
                SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, HA_NYUIN_GK_TEN);

                    //加算用データより算定
                HA_FLAG = SBL_SEARCH_1_BY_LC(rec, 6327, 5);   // 加算レコード

                // Between H2404_START_DATE and H2604_START_DATE, when a 6327 record exists: a rec
                // whose procedure code is 1016 or 1376 gets DENCD code 21 for up to 7 days or 22
                // beyond; any other rec has its seq raised by 20.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.H2604_START_DATE));	//H24.4.1～H26.4.1
                HOKEN_IF(HOKEN_EXIST(HA_FLAG));	//加算レコード有
                HOKEN_IF(hoken[rec].SHOCHI_NCODE() == 1016 || hoken[rec].SHOCHI_NCODE() == 1376);	//特定入院料
                HOKEN_IF(HA_NYUUIN_KIKAN_NISUU <= 7);	//入院期間7日以内
                SETDENCD_CODE(rec, 113, 1016, 21);	//特定入院料
                HOKEN_ELSE();	//入院期間7日より大きい
                SETDENCD_CODE(rec, 113, 1376, 22);	//特定入院料
                HOKEN_END_IF();	//入院期間7日より大きい、終了
                HOKEN_ELSE();	//特定入院料以外
                	//点数表番号20で設定
                SET_HOKEN_SEQ3(rec, hoken[rec].seq + 20);
                HOKEN_END_IF();	//特定入院料以外、終了
                HOKEN_END_IF();	//加算レコード有、終了
                HOKEN_END_IF();	//H24.4.1～H26.4.1、終了

                    //外泊期間中の入院基本料以外の項目加算に該当するかを調査し
                    //加算ON情報をロジックにセットする
                HOKEN_IF(!(cm_Gaihaku(rec, logic, HO_FLAG(), HA_TEN)));
                // The RinShouKenshuu and Ritou surcharges run only when cm_Gaihaku returns false
                // for HA_TEN; the calls after HOKEN_END_IF run whenever HA_TEN is non-zero.
                cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());
                cm_Ritou_Kasan(rec, logic, HO_FLAG());
                HOKEN_END_IF();
                cm_GanShinryoRenkeiKyotenByoin_kasan(rec, logic, HO_FLAG());
                cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());
                cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());
                cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());
                cm_JyokusouHiRiskKanjaCare_kasan(rec, logic, HO_FLAG());
                cm_ChouKyuseikiNousocchuu_Kasan(rec, logic, HO_FLAG());
                cm_NinsanpuKinkyuHansoNyuin_Kasan(rec, logic, HO_FLAG());
                cm_IshiJimuSagyouHojoTaisei_Kasan(rec, logic, HO_FLAG());
                cm_KyukyuHansouShoukai_Kasan(rec, logic, HO_FLAG());
                cm_KyukyuHansouUkeire_Kasan(rec, logic, HO_FLAG());
                HOKEN_ELSE();//入院料無
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);//合理性無し
                HOKEN_END_IF();
            }   
        }

        /// <summary>
        /// 特定入院料/特別入院基本料の点数取得(H22.4.1施行)
        /// </summary>
        /// <param name="NYUIN_KIKAN_NISUU">退院日の入院日数</param>
        /// <returns>特定入院料/特別入院基本料の点数</returns>
        /// <remarks>
        /// </remarks>
        public int GetTenH2204(int NYUIN_KIKAN_NISUU)
        {
            // Picks the point by day band. For 1 to 7 days every logic reads code 1016. Beyond
            // that, logic 1317 reads 1376 up to 14 days and logic 18044 reads 40192 with selector
            // 2 up to 60 days. Example: 10 days gives the 1376 point for 1317 and the 40192 point
            // for 18044; 20 days gives 0 for 1317, and 61 days gives 0 for 18044.
            int TEN = 0;

            //算定可能な入院料ロジックないので、とりあえず除外
            if (!HO_FLAG())
            {
                // Returns before any HOKEN_IF is opened, so no branch is left open.
                return 0;
            }

            HOKEN_IF(NYUIN_KIKAN_NISUU <= 7);//1～7

            //施設基準の点数取得
            //特定入院料1-7日
            SET_NUM(ref TEN, GETTEN_CODE(113, 1016, 0, HokenDefined.TEN_TOKUTEISYUCHU_KANRI_1_7()));

            //重複算定チェック
            HOKEN_IF(hoken[rec].SHOCHI_NCODE() == 1016 || hoken[rec].SHOCHI_NCODE() == 1376);

            // A rec that already carries procedure code 1016 or 1376 gets that code as its DENCD
            // code; otherwise it gets location 1 and sequence 1.
            SETDENCD_CODE(rec, 113, 1016, 0);

            HOKEN_ELSE();

            SETDENCD_LOC(rec, 1);

            SET_HOKEN_SEQ(rec, 1);

            HOKEN_END_IF();


            HOKEN_ELSE();//8日以上


            HOKEN_IF(logic == 1317);

            HOKEN_IF(NYUIN_KIKAN_NISUU <= 14);	//8～14


            //施設基準の点数取得
            //特定入院料8日から14日
            SET_NUM(ref TEN, GETTEN_CODE(113, 1376, 0, HokenDefined.TEN_TOKUTEISYUCHU_KANRI1_8_14()));

            //重複算定チェック
            HOKEN_IF(hoken[rec].SHOCHI_NCODE() == 1016 || hoken[rec].SHOCHI_NCODE() == 1376);

            SETDENCD_CODE(rec, 113, 1376, 0);

            HOKEN_ELSE();

            SETDENCD_LOC(rec, 2);

            SET_HOKEN_SEQ(rec, 2);


            HOKEN_END_IF();

            HOKEN_END_IF();

            // Any logic other than 1317 and 18044 matches neither branch beyond day 7 and returns
            // 0.
            HOKEN_ELSE_IF(logic == 18044);

            HOKEN_IF(NYUIN_KIKAN_NISUU <= 60); //8～60

            //施設基準の点数取得
            //特定入院料8日から60日
            SET_NUM(ref TEN, GETTEN_CODE(113, 40192, 2, HokenDefined.TEN_TOKUTEISYUCHU_KANRI2_8_60()));


            // Unlike the 1317 band, this band does not check the procedure code of rec and always
            // sets location 2 and sequence 2.
            SETDENCD_LOC(rec, 2);

            SET_HOKEN_SEQ(rec, 2);
            HOKEN_END_IF();

            HOKEN_END_IF();


            HOKEN_END_IF();

            // CalcHP_Core stores the returned value in HA_TEN through SET_NUM.
            return TEN;

        }

    }
}
