/*
 * Calculates the ward admission fee of logic 18183 on top of SBLBaseHP_JALTAZO201804. It starts
 * from MASTER_TEN(rec) and lowers the running value i by reference through SBL_NYUIN_GENGAKU, two
 * reduction helpers and H30_NYUUIN_GENSAN. It then claims i with SBL_SANTEI_CK at the insurance
 * location of rec. Within the H2404 to H2604 range, finding logic 6327 sets SEQ3 to 21. Add-on
 * helpers follow, and the training and remote-island add-ons are skipped when cm_Gaihaku returns
 * true. If the insurance location moved, the algorithm record is restored at the end.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// HP 精神科急性期治療病棟入院料
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL18183HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-18183" };			// 自論理式名
        /// <summary>
        /// This one ReadPast row is what ReadPast returns.
        /// </summary>
        string[] MyReadPast = new string[] { "18183,日,0,1,18183,0,0,0,1" };			// TRC API CALL PATH 設定
        short MySBPhase = SBPHASE_DEFAULT;			// SB FSPhase 番号

        public SBL18183HP_JALTAZO201804()
        {
        }

        ///<summary>基本論理番号配列取得処理</summary>
        /// <returns>基本論理番号配列</returns>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        ///<summary>ReadPast計算処理</summary>
        /// <returns>ReadPastコードの配列（件数　＝　行数）</returns>
        public override string[] ReadPast()
        {
            return (MyReadPast);
        }

        ///<summary>計算共通引数の初期化</summary>
        /// <param name="oVT">各論理初期化型</param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        ///<summary>計算の対象とする保険組合せの適用開始日取得関数</summary>
        /// <returns>適用開始日(YYYYMMDD)</returns>
        public override long STARTDATE()
        {
            return (base.STARTDATE());
        }

        ///<summary>計算の対象とする保険組合せの適用終了日取得関数</summary>
        /// <returns>適用終了日(YYYYMMDD)</returns>
        public override long ENDDATE()
        {
            return (base.ENDDATE());
        }

        ///<summary>SBL内部フェーズ番号取得処理</summary>
        /// <returns>SBL内部フェーズ番号</returns>
        public override short SBPhase()
        {
            return (MySBPhase);
        }

        /// <summary>計算処理</summary>
        /// <param name="AlgoHandle">計算データ全体のハンドル</param>
        /// <param name="AlgoRec">対象レセプトのハンドル</param>
        /// <param name="Algologic">自論理式のハンドル</param>
        /// <param name="Algo_Hoken_if_buf">算定ループ構文のスタック高(-1:非対象,0:if外を示す)</param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            /**
             * HP_CalcHP前の入力項目
             *  変数名                  型                  説明
             *  -------------------        ---------           ------------------
             *  AlgoHandle              int                 計算データ全体のハンドル
             *  AlgoRec                 int                 対象レセプトのハンドル
             *  Algologic               int                 自論理式のハンドル
             *  Algo_Hoken_if_buf       int                 算定ループ構文のスタック高(-1:非対象,0:if外を示す)
             * 
             *  dummy                   VARIANT             引数のダミー引数
             *
             *  HP_CalcHP_Core関数内の入力項目
             *  変数名                  型                  説明
             *  -------------------        ---------           ------------------
             *  rec                     int                 対象レセプトのハンドル
             *  logic                   UInt32              自論理式
             *  master                  CSdbOocBar          マスター情報
             *  entry                   CSdbHoken           処理リスト情報
             */
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            int gen_ten = 0;
            int i = 0;
            // i carries the points through every reduction step by reference. gen_ten starts equal
            // to it.
            i = MASTER_TEN(rec);//fixed by 20180710
            gen_ten = i;

            // This call may reduce i in place.
            SBL_NYUIN_GENGAKU(rec, ref i, TRUE, TRUE, FALSE, FALSE);

            // gen_ten follows the reduced i only when GS.SBL_NYUIN_GAIHAKU is 1 and the value
            // changed. Otherwise it keeps the master points for H30_NYUUIN_GENSAN below.
            HOKEN_IF(GS.SBL_NYUIN_GAIHAKU == 1 && !(gen_ten == i));
            SET_NUM(ref gen_ten, i);
            HOKEN_END_IF();

            cm_H14TokuteiNyuinGensan(rec, ref i);//fixed by 20180710
            // The by-value argument is i before this call, while the ref argument receives the new
            // value.
            cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref i, i);//fixed by 20201110
            // This extra reduction step receives gen_ten. gen_ten is either the master points or
            // the value after the first reduction, depending on the test above.
            H30_NYUUIN_GENSAN(rec, HO_FLAG(), ref i, gen_ten);
            // Subsequent claims and add-ons are placed at the insurance record of rec. The last
            // block undoes this if needed.
            SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));
            // The claimed value is i after all four reduction steps.
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, i);

            // The result is checked only inside the date-range block below.
            int M_ReghaNo = SBL_SEARCH_1_BY_LC(rec, 6327, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2404_START_DATE, H2604_START_DATE));
            HOKEN_IF(HOKEN_EXIST(M_ReghaNo));
            // This requires both the date between H2404_START_DATE and H2604_START_DATE and a hit
            // for logic 6327.
            SET_HOKEN_SEQ3(rec, 21);	//N: 入院料対象データフラグ
            HOKEN_END_IF();
            HOKEN_END_IF();

            //加減算関数
            cm_KyoudoKoudouShougai_Kasan(rec, logic, HO_FLAG());//fixed by 20180710
            cm_SesshokuShougai_Kasan(rec, logic, HO_FLAG());  //fixed by 20180710
            cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());// 医療安全対策加算
            cm_JyokusouHiRiskKanjaCare_kasan(rec, logic, HO_FLAG());// 褥瘡ハイリスク患者ケア加算//fixed by 20180710
            cm_KyukyuHansouUkeire_Kasan(rec, logic, HO_FLAG());// 救急搬送患者地域医療後方支援加算
            // A true result from cm_Gaihaku, which is given the reduced i, suppresses the clinical
            // training and remote-island add-ons.
            HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), i));// 外泊加算等
                cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());// 臨床研修加算
                cm_Ritou_Kasan(rec, logic, HO_FLAG());// 離島加算
            HOKEN_END_IF();

            //back_rec
            if (HOKEN_LOC() != GET_HOKEN_REC(rec))
            {
                SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                rec = REC();
            }
        }
    }
}
