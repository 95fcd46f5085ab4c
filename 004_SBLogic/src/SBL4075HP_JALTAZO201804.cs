/*
 * Computes inpatient points for logics 0-4075, 0-4076 and 0-18039 on SBLBaseHP_JALTAZO201804.
 * CalcHP_Core takes the master points through three by-ref reductions, ending with
 * H30_NYUUIN_GENSAN, and checks the result with SBL_SANTEI_CK. It calls SET_HOKEN_SEQ3 with 21
 * under a date and 6327 search test. When cm_Gaihaku returns false, it runs the add-on series,
 * with an extra add-on for 18039.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4075HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
    {
        /// <summary>
        /// All three identifiers map to this one class through ParseMyLogic; only the logic ==
        /// 18039 test below tells them apart.
        /// </summary>
        string[] MyLogic = new string[] { "0-4075", "0-4076", "0-18039" };
        string[] MyReadPast = { };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL4075HP_JALTAZO201804() { }

        /// <summary>
        /// このロジックのroppi識別名を返す。
        /// </summary>
        /// <returns>このロジックのroppi識別名</returns>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        public override short SBPhase()
        {
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            int X = 0;
            int koumoku_ten = 0;

            /********** 「入院時」の基準 **********/
            koumoku_ten = hoken[rec].MASTER_TEN(); //VISIONの点数

            // Snapshot of the master points taken before SBL_NYUIN_GENGAKU can change koumoku_ten.
            // If that call turns 1000 into 850, X stays 1000 and the comparison below sees a
            // difference.
            X = koumoku_ten; // これはSET_NUM()用変数
            SBL_NYUIN_GENGAKU(rec, ref koumoku_ten, TRUE, TRUE, FALSE, FALSE); // 「入院時」始め

            // Requires both GS.SBL_NYUIN_GAIHAKU equal to 1 and a changed value. With an unchanged
            // value, X passes to cm_Gaihaku as the master points.
            HOKEN_IF(GS.SBL_NYUIN_GAIHAKU == 1 && (X != koumoku_ten));
            SET_NUM(ref X, koumoku_ten); // 「入院外泊」による減額点数をセット
            HOKEN_END_IF();

            // Three reductions run in sequence on the same by-ref koumoku_ten. The last two also
            // receive hoken[rec].MASTER_TEN(), so each sees the output of the one before.
            cm_H14TokuteiNyuinGensan(rec, ref koumoku_ten);   // H14特定入院料等減額
            cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref koumoku_ten, hoken[rec].MASTER_TEN());  // H14特定入院料等病棟等減額
            H30_NYUUIN_GENSAN(rec, HO_FLAG(), ref koumoku_ten, hoken[rec].MASTER_TEN());

            // Receives koumoku_ten only after every reduction above, so moving this call earlier
            // would check a different value.
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, koumoku_ten);  // 算定チェック

            int result = SBL_SEARCH_1_BY_LC(rec, 6327, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0); // H24改定関係テーブル
            // The 6327 search above runs in every case. The sequence call inside needs both the
            // date-range check on GET_KEISAN_DATE() and HOKEN_EXIST(result) to hold.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.H2604_START_DATE));
            HOKEN_IF(HOKEN_EXIST(result));
            SET_HOKEN_SEQ3(rec, 21);
            HOKEN_END_IF();
            HOKEN_END_IF();

            // Every add-on call through the closing HOKEN_END_IF sits inside this block, which
            // depends on cm_Gaihaku, given X, returning false.
            HOKEN_IF(cm_Gaihaku(rec, logic, HO_FLAG(), X) == false);
            cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());   // 臨床研修病院入院診療加算
            cm_Ritou_Kasan(rec, logic, HO_FLAG());   // 離島加算
            cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());  // 栄養管理実施加算
            cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());  // 医療安全対策加算
            cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());  // 褥瘡患者管理加算
            cm_JyokusouHiRiskKanjaCare_kasan(rec, logic, HO_FLAG());  // 褥瘡ハイリスク患者ケア加算
            cm_ChouKyuseikiNousocchuu_Kasan(rec, logic, HO_FLAG());  // 長期規制脳卒中患者リハビリ入院指導管理加算
            cm_NinsanpuKinkyuHansoNyuin_Kasan(rec, logic, HO_FLAG());  // 妊産婦緊急搬送入院加算
            cm_IshiJimuSagyouHojoTaisei_Kasan(rec, logic, HO_FLAG());  // 医師事務作業補助体制加算
            cm_KyukyuHansouShoukai_Kasan(rec, logic, HO_FLAG());  // 救急搬送診療体制加算【入院】
            // Only logic 18039 reaches cm_KyukyuHansouUkeire_Kasan, nested inside the cm_Gaihaku
            // block.
            HOKEN_IF(logic == 18039);
            cm_KyukyuHansouUkeire_Kasan(rec, logic, HO_FLAG());   // 救急搬送患者受入加算
            HOKEN_END_IF();
            HOKEN_END_IF();
        }
    }
}
