/*
 * Computes inpatient points for logics 0-4075, 0-4076 and 0-18039. CalcHP_Core starts from the
 * master points, runs them through by-ref reduction calls and hands the result to SBL_SANTEI_CK.
 * It calls SET_HOKEN_SEQ3 with 21 when a date range and a 6327 search both hold. When cm_Gaihaku
 * returns false, it applies a fixed series of add-on calls, with one more add-on only for logic
 * 18039.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("1101554c-d058-4d6a-89d9-9bdeba509a4b")]
    [AutomationProxy(false)]
    public class SBL4075HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-4075", "0-4076", "0-18039" };
        string[] MyReadPast = { };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL4075HP() { }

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

            // X keeps the unreduced master value so the check below can tell whether
            // SBL_NYUIN_GENGAKU changed koumoku_ten. For example, 1000 reduced to 850 makes them
            // differ, while an untouched 1000 leaves them equal.
            X = koumoku_ten; // これはSET_NUM()用変数
            SBL_NYUIN_GENGAKU(rec, ref koumoku_ten, TRUE, TRUE, FALSE, FALSE); // 「入院時」始め

            // Runs only when GS.SBL_NYUIN_GAIHAKU is 1 and the value changed; otherwise X still
            // holds the master points when it reaches cm_Gaihaku below.
            HOKEN_IF(GS.SBL_NYUIN_GAIHAKU == 1 && (X != koumoku_ten));
            SET_NUM(ref X, koumoku_ten); // 「入院外泊」による減額点数をセット
            HOKEN_END_IF();

            // Both reductions take koumoku_ten by ref, and the second also receives the master
            // points. Their order, and their place before SBL_SANTEI_CK, decide the value that
            // gets checked.
            cm_H14TokuteiNyuinGensan(rec, ref koumoku_ten);   // H14特定入院料等減額
            cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref koumoku_ten, hoken[rec].MASTER_TEN());  // H14特定入院料等病棟等減額

            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, koumoku_ten);  // 算定チェック

            int result = SBL_SEARCH_1_BY_LC(rec, 6327, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0); // H24改定関係テーブル
            // result is computed above in every case. SET_HOKEN_SEQ3(rec, 21) is reached only when
            // the calculation date passes the H2404_START_DATE to H2604_START_DATE check and the
            // search found an entry.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.H2604_START_DATE));
            HOKEN_IF(HOKEN_EXIST(result));
            SET_HOKEN_SEQ3(rec, 21);
            HOKEN_END_IF();
            HOKEN_END_IF();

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
            // Of the three logics, only 18039 adds cm_KyukyuHansouUkeire_Kasan; 4075 and 4076 stop
            // at the add-ons above.
            HOKEN_IF(logic == 18039);
            cm_KyukyuHansouUkeire_Kasan(rec, logic, HO_FLAG());   // 救急搬送患者受入加算
            HOKEN_END_IF();
            HOKEN_END_IF();
        }
    }
}
