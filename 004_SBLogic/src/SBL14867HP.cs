/*
 * Computes the charged points for logics 14867 and 14882 from the record's master points. A day
 * count is decided first; it can be replaced when admission is before 2014-04-01 or when a
 * matching prescription entry gives a start date. A location code is built and applied, then two
 * base reductions run before the charge and its add-on checks. HOKEN_IF, HOKEN_ELSE and
 * HOKEN_END_IF are plain method calls, so every C# statement between them runs. They are nested
 * like if/else blocks: the outermost opens with the day-count test and closes with the
 * invalidating HOKEN_ELSE.
 */
using System;
using System.Windows.Forms;


using SBLBase;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("AC82C236-8C92-4548-9D43-F4327815FF32")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14867HP : SBLBaseHP, ISBLogicHP
	{
		#region ========================= HP ログックID、必須 ========================================
		/// <summary>
		/// Two logic IDs share this rule; the current logic decides which add-on logic is searched
		/// below.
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


        public SBL14867HP()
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
		override public long STARTDATE()
        {
            return base.STARTDATE();
		}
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

            // Logic 14882 searches 6346 in place of 6343; any other logic keeps 6343.
            uint[] logicKasanA = { 6343 };
            if (logic == 14882){
                logicKasanA[0] = 6346;
            }

            // Years are stored as offsets from 1900, and only the low five bits of the day byte
            // are kept, giving 0–31. new DateTime throws if the values do not form a real date.
            DateTime wNyukinbi = new DateTime(hoken[rec].nyuin_year + 1900, (int)hoken[rec].nyuin_month, (hoken[rec].newin_day & (byte)0x1f));
            DateTime border20140401 = new DateTime(2014, 4, 1);
            // For admissions before the border, the count restarts there. An applied date of
            // 2014-04-10 gives 9 days plus 1, which is 10.
            if (wNyukinbi < border20140401)
            {
                DateTime wTekiyobi = new DateTime(hoken[rec].year + 1900, (int)hoken[rec].month, (int)hoken[rec].day);
                TimeSpan wts = wTekiyobi - border20140401;
                m_nis = wts.Days + 1;
            }


            // A found entry yields a start date that replaces either earlier count.
            int idxSyokujyu = SearchShushokuInShohou(rec, 1);
            if (HOKEN_EXIST(idxSyokujyu))
            {
                // Filled as year, month, day in that order; the year is used without the 1900
                // offset.
                int[] second_kansou = new int[3];
                CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_2MONTH, idxSyokujyu, ref second_kansou);

                // Month and day must both be nonzero, or else the count from above stands.
                if (second_kansou[1] != 0 && second_kansou[2] != 0)
                {
                DateTime wTekiyobi = new DateTime(hoken[rec].year + 1900, (int)hoken[rec].month, (int)hoken[rec].day);
                DateTime wkansounyuùbi = new DateTime(second_kansou[0], second_kansou[1], second_kansou[2]);

                TimeSpan wts = wTekiyobi - wkansounyuùbi;
                m_nis = wts.Days + 1;
                }
            }

            // C# evaluates the && first, so the add-on search runs only when m_nis is 60 or less.
            HOKEN_IF((m_nis <= 60) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, logicKasanA[0], 6))); //・HP　介護保険の有無　
            // wNo is a sum of flags: 1 for a hit on logic 981 and 2 for logic 6306, so both
            // together give 3. That code picks both the location points and the SETDENCD_LOC code.
            wIdx = SBL_SEARCH_1_BY_LC(rec, 981, 4);           //・HP地域包括支援センター 
            HOKEN_IF(HOKEN_EXIST(wIdx));                      //・HP地域包括支援センター
            SET_NUM(ref wNo, 1);                              //・HP地域包括支援センター
            HOKEN_END_IF();                                   //・HP地域包括支援センター

            wIdx = SBL_SEARCH_1_BY_LC(rec, 6306, 6);          //・HP精神病棟以外の病棟に入院
            HOKEN_IF(HOKEN_EXIST(wIdx));        //・HP精神病棟以外の病棟に入院
            SET_NUM(ref wNo, wNo + 2);                        //・HP精神病棟以外の病棟に入院
            HOKEN_END_IF();                                   //・HP精神病棟以外の病棟に入院
                                                              //--------------------------
            HOKEN_IF(wNo > 0);
            // wNo selects the location entry, and the current tentmp is passed with it. The
            // reductions that follow each take the updated value by ref.
            SET_NUM(ref tentmp, GETTEN_LOC(rec, wNo, tentmp)); //・HP減算の法則 
                                                                  //--------------------------
            SETDENCD_LOC(rec, wNo);
            //--------------------------
            HOKEN_END_IF();

            // ●計算2019改定対応 
            cm_H14TokuteiNyuinGensan(rec, ref tentmp);
			// 病床別
			cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref tentmp , tentmp ) ;

            //●精度管理対応：２期計算で管理料等カウント時の加算が計算できない
            SBL_SANTEI(rec, rec, logic, tentmp, 1);

            // The three add-on calls follow only when cm_Gaihaku returns false. cm_Gaihaku
            // receives the points that were just charged.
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
