/*
 * Supplies a fee-calculation logic to its base class and overrides the core calculation step. Its
 * logic list, past-reference items and phase come from fields. Init, the date bounds and CalcHP
 * are passed straight to the base. CalcHP_Core reads the record's master point value and passes a
 * working copy through reduction routines by reference. It hands the reduced value to
 * SBL_SANTEI_CK, applies a date-gated sequence setting, then calls a series of add-on routines,
 * some only when cm_Gaihaku returns false.
 */
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1318HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
    {
        #region ローカル変数等
        /// <summary>
        /// Each entry has the form "0-code"; ParseMyLogic turns these five entries into the uint
        /// array that GetLogicsHP returns.
        /// </summary>
        string[] MyLogic = {
		"0-1318","0-1343","0-1344","0-1319","0-1320"
	};

        /// <summary>
        /// Past-reference entries, returned by ReadPast exactly as written; each is a
        /// comma-separated string of nine fields.
        /// </summary>
        string[] MyReadPast ={
			"1318,入,0,1,1339,0,0,0,1","1343,入,0,1,1339,0,0,0,1",
			"1344,入,0,1,1339,0,0,0,1","1319,入,0,1,1339,0,0,0,1","1320,日,0,1,1320,0,0,0,1"
		};

        short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;
        #endregion

        #region コンストラクタ
        public SBL1318HP_JALTAZO201804()
        {
        }

        #endregion

        #region コードで実装 ISBLogicHP メンバ

        /// <summary>
        /// 論理リストを返します。
        /// </summary>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 過去算定参照項目リストを返します。
        /// </summary>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 変数配列に基づいて内部変数を初期化します。
        /// </summary>
        public override void Init(object[] oVT)
        {

            base.Init(oVT);
        }

        /// <summary>
        /// 診療報酬算定の適用開始日を返します。
        /// </summary>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// 診療報酬算定の適用終了日を返します。
        /// </summary>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// 算定する診療報酬点数フェーズの指定を返します。
        /// </summary>
        public override short SBPhase()
        {
            return MySBPhase;
        }


        /// <summary>
        /// 診療報酬の算定を実行します。
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            int TEN = 0;
            int TEN_buf = 0;

            // TEN keeps the unreduced master value while TEN_buf is the working copy that the
            // reduction calls change through ref.
            TEN_buf = hoken[rec].MASTER_TEN();
            TEN = TEN_buf;


            // TEN_buf must still equal TEN before this call, because the condition below detects a
            // change by comparing the two.
            SBL_NYUIN_GENGAKU(rec, ref TEN_buf, HokenDefined.TRUE, HokenDefined.TRUE, HokenDefined.FALSE, HokenDefined.FALSE);


            // TEN takes the reduced value only when the global flag is 1 and the call above
            // changed TEN_buf; otherwise TEN stays at the master value.
            HOKEN_IF((HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && (TEN != TEN_buf)));
            SET_NUM(ref TEN, TEN_buf);
            HOKEN_END_IF();




            // 特定入院減算
            cm_H14TokuteiNyuinGensan(rec, ref TEN_buf);

            // The reduced TEN_buf and a fresh MASTER_TEN() read are both passed, so the callee
            // sees the adjusted and the unadjusted value.
            cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref TEN_buf, hoken[rec].MASTER_TEN());

            // 入院基本料減算
            H30_NYUUIN_GENSAN(rec, HO_FLAG(), ref TEN_buf, hoken[rec].MASTER_TEN());

            // Receives TEN_buf after every reduction step above.
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, TEN_buf);

            /* H２４回改定対応 */
            int Index = SBL_SEARCH_1_BY_LC(rec, 6327, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            // The HOKEN_IF and HOKEN_END_IF calls pair up and nest, so the Index check and
            // SET_HOKEN_SEQ3 sit inside this date-range check.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.H2604_START_DATE));

            HOKEN_IF(HOKEN_EXIST(Index));
            SET_HOKEN_SEQ3(rec, 21);
            HOKEN_END_IF();

            HOKEN_END_IF();
            /* H２４回改定 end */

            // 外泊かの判定
            HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), TEN));

            // 臨床研修加算
            cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());

            // 離島加算
            cm_Ritou_Kasan(rec, logic, HO_FLAG());

            HOKEN_END_IF();

            // がん診療連携拠点病院加算
            cm_GanShinryoRenkeiKyotenByoin_kasan(rec, logic, HO_FLAG());

            // 栄養管理実施加算
            cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());

            // 医療安全対策加算
            cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());

            // 褥瘡患者管理加算
            cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());

            // 褥瘡ハイリスク患者ケア加算
            cm_JyokusouHiRiskKanjaCare_kasan(rec, logic, HO_FLAG());

            // 超急性期脳卒中加算
            cm_ChouKyuseikiNousocchuu_Kasan(rec, logic, HO_FLAG());

            // 妊産婦緊急搬送入院加算
            cm_NinsanpuKinkyuHansoNyuin_Kasan(rec, logic, HO_FLAG());

            // 医師事務作業補助体制加算
            cm_IshiJimuSagyouHojoTaisei_Kasan(rec, logic, HO_FLAG());

            // 救急搬送患者地域連携紹介加算
            cm_KyukyuHansouShoukai_Kasan(rec, logic, HO_FLAG());

            // 救急搬送患者地域連携受入加算
            cm_KyukyuHansouUkeire_Kasan(rec, logic, HO_FLAG());

            return;
        }
        #endregion
    }
}
