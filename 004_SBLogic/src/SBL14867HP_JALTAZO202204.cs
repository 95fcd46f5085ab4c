/*
 * Computes the charged points for logics 14867 and 14882 from the record's master points. First it
 * fixes a day count and gates the rule on it. Then a location code is formed from searches for
 * logics 981, 6306 and 6459, and points are looked up for it. Up to four more percentage cuts
 * follow, each on a separate search with R_MUKOU_MUSHI_REC. The base reductions then run in fixed
 * order before the charge and the add-on calls. The HOKEN_* calls are ordinary methods nested like
 * if/else, so every C# statement between them runs, and the outermost pair ends in the
 * invalidating HOKEN_ELSE.
 */
using System;
using System.Windows.Forms;


using SBLBase;

namespace SBLogic
{
	public class SBL14867HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204, ISBLogicHP
	{
		#region ========================= HP ログックID、必須 ========================================
		/// <summary>
		/// Both IDs share this rule; the current logic only picks which add-on logic is searched.
		/// </summary>
		string[] MyLogic = { "0-14867", "0-14882" };
		#endregion
		#region ========================= HP 戻り日指定のレセプトがあるログックIDを配列で指定、任意 ========================
		string[] MyReadPast = { 
							};
		#endregion
		#region ========================= HP FORM表示タイプ、特定健診・後期高齢以外は、既定値 ====================
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		#endregion


        public SBL14867HP_JALTAZO202204()
		{
		}
		override public uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        override public string[] ReadPast()
        {
            return MyReadPast;
        }
        override public void Init(object[] oVT)
        {
            base.Init(oVT);
        }
		/// <summary>
		/// STARTDATE is inherited unchanged; only ENDDATE is forwarded here.
		/// </summary>
		override public long ENDDATE()
        {
            return base.ENDDATE();
		}
		override public short SBPhase()//FORM表示タイプを返す
    	{
			return MySBPhase;
		}
		override public void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
			return;
		}
		protected override void CalcHP_Core()
		{
            int tentmp = MASTER_TEN(rec);
            int wNo = 0;
            int wIdx = -1;

            int m_ns, m_ty, m_nis;//入院回数
            COUNT_NYUIN_KIKAN_NISUU(out m_ns, out m_ty, out m_nis);

            // The default is 6343, and the current logic 14882 replaces it with 6346.
            uint[] logicKasanA = { 6343 };
            if (logic == 14882){
                logicKasanA[0] = 6346;
            }

            // The year is stored relative to 1900, and the day keeps its low five bits. new
            // DateTime throws on values that do not form a date.
            DateTime wNyukinbi = new DateTime(hoken[rec].nyuin_year + 1900, (int)hoken[rec].nyuin_month, (hoken[rec].newin_day & (byte)0x1f));
            DateTime border20140401 = new DateTime(2014, 4, 1);
            // An admission before the border counts from the border instead. An applied date of
            // 2014-04-30 gives 29 days plus 1, which is 30.
            if (wNyukinbi < border20140401)
            {
                DateTime wTekiyobi = new DateTime(hoken[rec].year + 1900, (int)hoken[rec].month, (int)hoken[rec].day);
                TimeSpan wts = wTekiyobi - border20140401;
                m_nis = wts.Days + 1;
            }


            // A matching prescription entry provides a start date that overrides the counts above.
            int idxSyokujyu = SearchShushokuInShohou(rec, 1);
            if (HOKEN_EXIST(idxSyokujyu))
            {
                // Receives year, month and day; the year is used as a full year.
                int[] second_kansou = new int[3];
                CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_2MONTH, idxSyokujyu, ref second_kansou);

                // The count changes only when both month and day are nonzero.
                if (second_kansou[1] != 0 && second_kansou[2] != 0)
                {
                DateTime wTekiyobi = new DateTime(hoken[rec].year + 1900, (int)hoken[rec].month, (int)hoken[rec].day);
                DateTime wkansounyuùbi = new DateTime(second_kansou[0], second_kansou[1], second_kansou[2]);

                TimeSpan wts = wTekiyobi - wkansounyuùbi;
                m_nis = wts.Days + 1;
                }
            }

            // With the && evaluated in C#, the add-on search is skipped when m_nis exceeds 60.
            HOKEN_IF((m_nis <= 60) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, logicKasanA[0], 6))); //・HP　介護保険の有無　
            // wNo gets 1 for a hit on logic 981 and adds 2 for logic 6306. The lookup that follows
            // these pairs is not guarded by HOKEN_IF, so code 0 is looked up too.
            wIdx = SBL_SEARCH_1_BY_LC(rec, 981, 4);           //・HP地域包括支援センター 
            HOKEN_IF(HOKEN_EXIST(wIdx));                      //・HP地域包括支援センター
            SET_NUM(ref wNo, 1);                              //・HP地域包括支援センター
            HOKEN_END_IF();                                   //・HP地域包括支援センター

            wIdx = SBL_SEARCH_1_BY_LC(rec, 6306, 6);          //・HP精神病棟以外の病棟に入院
            HOKEN_IF(HOKEN_EXIST(wIdx));        //・HP精神病棟以外の病棟に入院
            SET_NUM(ref wNo, wNo + 2);                        //・HP精神病棟以外の病棟に入院
            HOKEN_END_IF();                                   //・HP精神病棟以外の病棟に入院
                                                              //--------------------------
            SET_NUM(ref tentmp, GETTEN_LOC(rec, wNo, tentmp)); //・HP減算の法則 
                                                                  //--------------------------
            SETDENCD_LOC(rec, wNo);
            //--------------------------
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6459, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC))); //・HP病棟の単位で報告していない場合
            // A hit on logic 6459 adds 4 to the code, so code 2 becomes 6.
            SET_NUM(ref wNo, wNo + 4);                        //・HP病棟の単位で報告していない場合
            // Scales by 0.85 and passes the result through R4SHA5NYU before the lookup. For
            // example, 1000 points go in as 850.0.
            SET_NUM(ref tentmp, GETTEN_LOC(rec, wNo, R4SHA5NYU(tentmp * 0.85))); //・HP病棟の単位で報告していない場合
            // SETDENCD_LOC runs again with the raised code; the later cuts leave the code
            // unchanged.
            SETDENCD_LOC(rec, wNo);                           //・HP病棟の単位で報告していない場合
            HOKEN_END_IF();                                   //・HP病棟の単位で報告していない場合

            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6468, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC))); //・HP年間データ未提出Ⅰ群減算
            // Multiplies by 0.95 with wNo unchanged. Following the example above, 850 enters as
            // 807.5 before R4SHA5NYU.
            SET_NUM(ref tentmp, GETTEN_LOC(rec, wNo, R4SHA5NYU(tentmp * 0.95)));  //・HP年間データ未提出Ⅱ群減算
            HOKEN_END_IF();                                   //・HP年間データ未提出Ⅱ群減算

            // This cut and the two after it each multiply by 0.9 and stack. With all three
            // present, 1000 becomes 900.0, then 810.0, then 729.0, each value passed through
            // R4SHA5NYU and GETTEN_LOC.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6469, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC))); //・HP年間データで栄養スクリーニング加算の算定回数が少ない
            SET_NUM(ref tentmp, GETTEN_LOC(rec, wNo, R4SHA5NYU(tentmp * 0.9)));   //・HP年間データで栄養スクリーニング加算の算定回数が少ない
            HOKEN_END_IF();                                   //・HP年間データで栄養スクリーニング加算の算定回数が少ない

            // Works on whatever value the cuts above left; each cut has its own search.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6470, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC))); //・HP年間データで口腔スクリーニング加算の算定回数が少ない
            SET_NUM(ref tentmp, GETTEN_LOC(rec, wNo, R4SHA5NYU(tentmp * 0.9)));//・HP年間データで口腔スクリーニング加算の算定回数が少ない
            HOKEN_END_IF();                                   //・HP年間データで口腔スクリーニング加算の算定回数が少ない

            // The last of the stacked cuts; its result feeds the base reductions that follow.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6471, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC))); //・HP年間データで褥瘡スクリーニング加算の算定回数が少ない
            SET_NUM(ref tentmp, GETTEN_LOC(rec, wNo, R4SHA5NYU(tentmp * 0.9)));//・HP年間データで褥瘡スクリーニング加算の算定回数が少ない
            HOKEN_END_IF();                                   //・HP年間データで褥瘡スクリーニング加算の算定回数が少ない


            // ●計算2019改定対応 
            cm_H14TokuteiNyuinGensan(rec, ref tentmp);
			// 病床別
			cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref tentmp , tentmp ) ;

            // ●2020改定対応
            H30_NYUUIN_GENSAN(rec, HO_FLAG(), ref tentmp, tentmp);

            // 特定集中治療室管理を算定したことがある場合、統合して永続的に50点減算
            SBL_2018_NYUIN_TOKUTEIBIGENZAN(rec, ref tentmp, 14867);

            //●精度管理対応：２期計算で管理料等カウント時の加算が計算できない
            SBL_SANTEI(rec, rec, logic, tentmp, 1);

            // The value charged and handed to cm_Gaihaku has passed through every cut above, then
            // H30_NYUUIN_GENSAN and SBL_2018_NYUIN_TOKUTEIBIGENZAN, with 14867 fixed for both
            // logics. The add-on calls run only when cm_Gaihaku returns false.
            HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), tentmp));
            //--------------------------
            cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());
            //--------------------------
            cm_Ritou_Kasan(rec, logic, HO_FLAG());
            //--------------------------
            cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());
            HOKEN_END_IF();
            //--------------------------	
            HOKEN_ELSE();
				                                             //--------------------------
                SBL_JYOUTAI_KETUSTEI(rec, logic, (int)HokenDefined.HO_MUKOU); //・無効
				                                             //--------------------------
            HOKEN_END_IF(); 
		}
    }
}
