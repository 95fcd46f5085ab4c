/*
 * Computes the charged points for logics 14867 and 14882 from the record's master points. First it
 * settles a day count: from COUNT_NYUIN_KIKAN_NISUU, from the 2014-04-01 border, or from a
 * prescription date. Next it sets a location code from up to three searches and looks up points
 * for it. A 90 percent step applies when logic 6459 is found. Four base reductions follow in fixed
 * order, each updating tentmp. The record is then charged and the add-on calls run, unless the
 * outer HOKEN_ELSE marks it invalid. The HOKEN_* calls are plain methods arranged like nested
 * if/else, so the C# between them always executes.
 */
using System;
using System.Windows.Forms;


using SBLBase;

namespace SBLogic
{
	public class SBL14867HP_JALTAZO202004 : SBLBaseHP_JALTAZO202004, ISBLogicHP
	{
		#region ========================= HP ログックID、必須 ========================================
		/// <summary>
		/// Both logic IDs follow this rule; the current logic only changes the add-on logic
		/// searched below.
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


        public SBL14867HP_JALTAZO202004()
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
		/// STARTDATE is not overridden here, so the inherited one applies; ENDDATE just forwards to
		/// the base.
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

            // Logic 14882 switches the searched add-on logic from 6343 to 6346.
            uint[] logicKasanA = { 6343 };
            if (logic == 14882){
                logicKasanA[0] = 6346;
            }

            // The year adds back its 1900 offset, and the day byte keeps only bits 0–4. new
            // DateTime throws if the combination is not a real date.
            DateTime wNyukinbi = new DateTime(hoken[rec].nyuin_year + 1900, (int)hoken[rec].nyuin_month, (hoken[rec].newin_day & (byte)0x1f));
            DateTime border20140401 = new DateTime(2014, 4, 1);
            // An admission before the border restarts the count there. An applied date of
            // 2014-05-01 gives 30 days plus 1, which is 31.
            if (wNyukinbi < border20140401)
            {
                DateTime wTekiyobi = new DateTime(hoken[rec].year + 1900, (int)hoken[rec].month, (int)hoken[rec].day);
                TimeSpan wts = wTekiyobi - border20140401;
                m_nis = wts.Days + 1;
            }


            // A found prescription entry supplies a start date that overrides the counts above.
            int idxSyokujyu = SearchShushokuInShohou(rec, 1);
            if (HOKEN_EXIST(idxSyokujyu))
            {
                int[] second_kansou = new int[3];
                CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_2MONTH, idxSyokujyu, ref second_kansou);

                // Both month and day must be nonzero; slot 0 is taken as a full year.
                if (second_kansou[1] != 0 && second_kansou[2] != 0)
                {
                DateTime wTekiyobi = new DateTime(hoken[rec].year + 1900, (int)hoken[rec].month, (int)hoken[rec].day);
                DateTime wkansounyuùbi = new DateTime(second_kansou[0], second_kansou[1], second_kansou[2]);

                TimeSpan wts = wTekiyobi - wkansounyuùbi;
                m_nis = wts.Days + 1;
                }
            }

            // The && short-circuits in C#, so the add-on search happens only when m_nis is 60 or
            // less.
            HOKEN_IF((m_nis <= 60) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, logicKasanA[0], 6))); //・HP　介護保険の有無　
            // wNo collects flags: 1 for a hit on logic 981 and 2 for logic 6306. The location
            // lookup after these pairs is not inside a HOKEN_IF, so it runs for any wNo, including
            // 0.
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
            // A hit on logic 6459, searched with R_MUKOU_MUSHI_REC, adds 4 to the code, so 3
            // becomes 7.
            SET_NUM(ref wNo, wNo + 4);                        //・HP病棟の単位で報告していない場合
            // The points are scaled to 90 percent and passed through R4SHA5NYU before GETTEN_LOC.
            // For example, 1000 points enter as 900.0 and are looked up under the new code.
            SET_NUM(ref tentmp, GETTEN_LOC(rec, wNo, R4SHA5NYU(tentmp * 0.9))); //・HP病棟の単位で報告していない場合
            // SETDENCD_LOC is called a second time here with the raised code.
            SETDENCD_LOC(rec, wNo);                           //・HP病棟の単位で報告していない場合
            HOKEN_END_IF();                                   //・HP病棟の単位で報告していない場合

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

            // tentmp has now passed through the location steps, the two cm_ calls,
            // H30_NYUUIN_GENSAN, and SBL_2018_NYUIN_TOKUTEIBIGENZAN with 14867 fixed. That value
            // was charged and is passed to cm_Gaihaku. The add-on calls run only when cm_Gaihaku
            // returns false.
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
