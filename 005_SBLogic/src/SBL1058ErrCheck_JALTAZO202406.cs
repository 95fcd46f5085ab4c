/*
 * Runs in the second error-check phase for logic 1058. When the disk-output switch is on, it
 * appends a text dump to hoken.txt showing whether the prescription fee is reduced and what the
 * generic-name addition worked out to. After that it clears the base type's static
 * ippanmeiInfo202404 list, checks for past items that conflict with an outside prescription, and
 * runs further warnings. CalcHP only forwards to the base class, and CalcHP_Core holds the work.
 * The list is cleared on every run, even with the switch off, so its entries never carry over past
 * this logic.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
using System.IO;


namespace SBLogic
{
    /// <summary>
    /// Registered for logic 1058 only. ReadPast hands back an empty list, and SBPhase reports the
    /// second error-check phase.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]

    public class SBL1058ErrCheck_JALTAZO202406:SBLBaseHP_JALTAZO202406, ISBLogicHP
    {
		#region ReadSetting
		/// <summary>
		/// Logic code text that GetLogicsHP converts through ParseMyLogic.
		/// </summary>
		string[] MyLogic =  { "0-1058"};
		string[] MyReadPast = { };
		/// <summary>
		/// Returned by SBPhase. This is the error-check phase, unlike the default phase the other
		/// classes here return.
		/// </summary>
		short MySBPhase = HokenDefined.SBPHASE_ERRCHECK2;
		
		#endregion

		#region  constructor  
        public SBL1058ErrCheck_JALTAZO202406()
        {


        }
        #endregion

        #region Methods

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
        }// init





        public override short SBPhase()
        {
            return MySBPhase;
        }

        #endregion

        #region  CalcHP
        /// <summary>
        /// Forwards all four handles to the base class unchanged; the logic-specific work is in
        /// CalcHP_Core.
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);  // 下請け関数
            return;
        }


        protected override void CalcHP_Core()
        {

            // The dump needs three things: the switch set to 1, this record being the one
            // LOCATE_LC reports for this logic over R_ALL, and a calculation date inside the H2804
            // range. Other records of the same logic write nothing.
            if (HokenDefined.GB01.GB_HOKENDISKOUT_SWITCH == 1)
            {
                if (LOCATE_LC(HokenDefined.R_ALL, logic) == rec
                    && CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
                                          HokenDefined.H2804_START_DATE,
                                          HokenDefined.KEISAN_END_DATE) == true)
                {
                    // Opens hoken.txt relative to the working directory in append mode with
                    // Encoding.Default, so each run adds to the end of the file. The using block
                    // closes the file even if a write throws.
                    using (StreamWriter sw = new StreamWriter("hoken.txt", true, Encoding.Default))
                    {

                        // Section header: a blank line, a 70-dash rule, then the title.
                        WriteLine("", sw);
                        WriteLine(new string('-', 70), sw);
                        WriteLine("処方箋料の減算の有無", sw);
                        for (int i = 0; i < HokenDefined.ippanmeiInfo.Count; i++)
                        {
                            HokenDefined.IppanmeiInfo info = HokenDefined.ippanmeiInfo[i];
                            // Entries with an empty list are skipped, because the search below
                            // starts from the first item's location.
                            if (info.list.Count > 0)
                            {
                                // Looks for the 1058 record tied to the visit's first item.
                                // HOKEN_EXIST guards everything after, so a visit without that
                                // record writes nothing, not even a date line.
                                int rec1058 = SBL_SEARCH_1_BY_LC(info.list[0].loc, 1058, 5);
                                if (HOKEN_EXIST(rec1058))
                                {
                                    int chiikihoukatsu = SBL_SEARCH_1_BY_LC(rec1058, 16708, 5);
                                    // When no 16708 record is found by logic code, a search by
                                    // code is tried instead. A hit from either search changes the
                                    // no-reduction wording below.
                                    if (HOKEN_NOT_EXIST(chiikihoukatsu))
                                    {
                                        chiikihoukatsu = SBL_SEARCH_1_BY_CODE(rec1058, HokenDefined.SAISHINMIN,
                                            HokenDefined.NCODE_CHIIKIHOUKATU_SHINRYOU_KASAN, -1, 5);
                                    }
                                    int y, m, d;
                                    // re_cvisit yields y, m and d from info.cvisit. The printed
                                    // year adds YEAR1900 to y, and the raw cvisit value follows in
                                    // parentheses.
                                    re_cvisit(info.cvisit, out y, out m, out d);
                                    WriteLine(
                                        string.Format(
                                            "[date:{0}/{1}/{2}({3})]",
                                            y + HokenDefined.YEAR1900,
                                            m, d, info.cvisit
                                        )
                                        , sw
                                    );
                                    // The seq of the 1058 record picks the line, as the printed
                                    // text shows: 0, 2 and 6 mean no reduction, 1 the seven-drug
                                    // reduction, 7 and 5 the two psychotropic reductions. Any
                                    // other value leaves only the date line.
                                    switch (hoken[rec1058].seq)
                                    {
                                        case 0:
                                        case 2:
                                        case 6:
                                            // With a hit from either search above, the
                                            // no-reduction line also says the seven-drug reduction
                                            // is waived because of the addition.
                                            if (HOKEN_EXIST(chiikihoukatsu))
                                            {
                                                WriteLine("減算なし(地域包括診療加算のため7剤減算なし)", sw);
                                            }
                                            else
                                            {
                                                WriteLine("減算なし", sw);
                                            }
                                            break;
                                        case 1:
                                            WriteLine("7剤減算", sw);
                                            break;
                                        case 7:
                                            WriteLine("向精神薬長期処方減算", sw);
                                            break;
                                        case 5:
                                            WriteLine("向精神薬多剤投与減算", sw);
                                            break;
                                    }
                                }
                            }
                        }
                        // 一般名加算情報を出力
                        WriteLine("", sw);
                        WriteLine(new string('-', 70), sw);
                        // Second section: one block per entry in ippanmeiInfo202404. Each block
                        // holds the date, four counts, the ku_zoro of the validity record, the
                        // addition text, then one line per drug.
                        WriteLine("一般名処方加算の計算結果", sw);
                        WriteLine("", sw);
                        for (int i = 0; i < ippanmeiInfo202404.Count; i++)
                        {
                            SBLBaseHP_JALTAZO202406.IppanmeiInfo202404 info = ippanmeiInfo202404[i];
                            int y, m, d;
                            re_cvisit(info.cvisit, out y, out m, out d);
                            WriteLine(
                              string.Format(
                                  "[date:{0}/{1}/{2}({3})]",
                                  y + HokenDefined.YEAR1900,
                                  m, d, info.cvisit),
                              sw);
                            WriteLine(string.Format("一般名処方加算対象薬剤数: {0}", info.IppanmeiTaishoCount), sw);
                            WriteLine(string.Format("一般名薬剤数: {0}", info.IppanmeiCount), sw);
                            WriteLine(string.Format("商品名薬剤数: {0}", info.ShouhinmeiCount), sw);
                            WriteLine(string.Format("一般名種類数: {0}", info.ippanmeiShuruiCount), sw);
                            // {0:x2} prints lowercase hex padded to two digits; for example 5
                            // becomes 05 and 200 becomes c8.
                            WriteLine(string.Format("kusuri.dbfの有効期間レコードのku_zoro: 0x{0:x2}", info.zoroYukouRec), sw);
                            WriteLine(info.santeiKasanStr, sw);
                            WriteLine("", sw);
                            for (int j = 0; j < info.list.Count; j++)
                            {
                                var s = info.list[j];
                                string kasan = "一般名加算対象外";
                                // Bit 0x40 counts only when the calculation date is in the H2904
                                // range; otherwise, or when that bit is clear, bit 0x80 decides. A
                                // drug with only 0x40 set, outside that range, therefore prints as
                                // not eligible.
                                if (CHECK_KEISAN_HANNI(
                                            GET_KEISAN_DATE(),
                                            HokenDefined.H2904_START_DATE,
                                            HokenDefined.KEISAN_END_DATE) == true
                                    && (s.zoro & 0x40) != 0)
                                {
                                    kasan = "一般名加算1対象";
                                }
                                else if ((s.zoro & 0x80) != 0)
                                {
                                    kasan = "一般名加算対象";
                                }
                                // The printed ku_zoro is a copy with 0x80 forced on whenever 0x40
                                // is set, so a value of 0x40 prints as 0xc0. s.zoro itself is not
                                // changed.
                                int kuZoro = s.zoro;
                                if ((kuZoro & 0x40) == 0x40)
                                {
                                    kuZoro |= 0x80;
                                }

                                // Each drug line shows the name, whether it was entered by generic
                                // or product name, the label chosen above, the adjusted ku_zoro,
                                // ku_maker and YJCode.
                                WriteLine(
                                    string.Format(
                                        "-{0} {1}({2}) ku_zoro=0x{3:x2} ku_maker={4} YJCode={5}",
                                        s.kuName,
                                        s.isIppanmei ? "一般名" : "商品名",
                                        kasan,
                                        kuZoro, s.ku_maker, s.YJCode),
                                    sw);
                            }
                            WriteLine("", sw);
                        }
                    }
                }
            }
            // 一般名加算情報をクリアする
            SBLBaseHP_JALTAZO202406.ippanmeiInfo202404.Clear();
            // 院外処方確認メッセージ
            ShowShounikagairaiWarning(rec, logic);

            // Runs on every call, after the list has been cleared and the outside-prescription
            // check has run, whatever the disk-output switch was.
            ShowEkizaiWarning(rec, logic);

            // Only the record that LOCATE_LC reports for this logic over R_1RAIIN runs the
            // long-term psychotropic check; other records of the same logic skip it.
            if (LOCATE_LC(HokenDefined.R_1RAIIN, logic) == rec)
            {
                CheckKouseishinChoukiTouyaku(rec, false);
            }
        }

        private bool CanShowGengakuWarning(bool isKouseishin)
        {
            byte hoken_mode = (byte)GET_NUM_hoken_mode(0);
            if (HokenDefined.GS.SBL_TOUYAKU_GENGAKU_WARNING == 1
                || (HokenDefined.GS.SBL_TOUYAKU_GENGAKU_WARNING == 3 && isKouseishin == false)
                || (HokenDefined.GS.SBL_TOUYAKU_GENGAKU_WARNING == 5 && isKouseishin == true))
            {
                return true;
            }
            else if (HokenDefined.GS.SBL_TOUYAKU_GENGAKU_WARNING == 2
                || (HokenDefined.GS.SBL_TOUYAKU_GENGAKU_WARNING == 4 && isKouseishin == false)
                || (HokenDefined.GS.SBL_TOUYAKU_GENGAKU_WARNING == 6 && isKouseishin == true))
            {
                if (hoken_mode != 0)
                {
                    return true;
                }
            }
            return false;
        } 

        #endregion
        #region Private Method
        /// <summary>
        /// 院外処方確認メッセージ
        /// 院外処方料を算定しているのに、院内処方ありの電算化コードと点数になっている場合
        /// </summary>
        private void ShowShounikagairaiWarning(int rec, uint logic)
        {

            // Records whose id_hogai is 1 skip the whole check.
            if (hoken[rec].id_hogai == 1)
            {
                return;
            }

            // 「確認しない」が設定されている
            if (HokenDefined.GS.SBL_SHOUNIKAGAIRAI_OPTION == 0)
            {
                return;
            }

            // rec_array receives the record indexes from the search. date and ku_nm each hold one
            // message line per reported item, indexed by iCount.
            Array rec_array = new int[5];
            string[] date = new string[31];
            string[] ku_nm = new string[31];
            int iCount = 0;
            // Set when any reported record is left unchanged, either because option 1 only warns
            // or because its id_sum is 0. It later picks the message wording.
            bool b_yakuzaishitsushaki1day = false;

            // 院外処方なしの項目がないか
            int temp_rec = rec;
            // Collects records under logic codes 4110 and 4111 (the code list ends with 0) into
            // rec_array and returns how many were found.
            int iRec_cnt = SBL_SEARCH_BY_LC_ARRAY(temp_rec, new uint[] { 4110, 4111, 0 }, 2,
                                                  0, 80, 0, 96,
                                                  0, 0, 0, 0, 0, ref rec_array);
            string kuName;
            string dateStr;
            string newKuName;
            float id14;
            int iDencd;
            for (int i = 0; i < iRec_cnt; i++)
            {
                int rec_day = (int)(rec_array.GetValue(i));
                // Only items 1062 and 1068 are reported. Each one adds a message line, whichever
                // option branch handles it.
                if (hoken[rec_day].SHOCHI_NCODE() == 1062 || hoken[rec_day].SHOCHI_NCODE() == 1068)
                {
                    kuName = HokenDefined.HC07.GetKU_NAME(PHALGO_STRUCT(), rec_day);
                    dateStr = string.Format("{0:D4}/{1}/{2}",
                                                          hoken[rec_day].year + HokenDefined.YEAR1900,
                                                          hoken[rec_day].month,
                                                          hoken[rec_day].day);

                    // Option 1 never rewrites. A record whose id_sum is 0 is also left unchanged
                    // under option 2, and it sets the flag.
                    if (HokenDefined.GS.SBL_SHOUNIKAGAIRAI_OPTION == 1 || hoken[rec_day].id_sum == 0)
                    {
                        // 算定なしを保持する
                        date[iCount] = dateStr;
                        ku_nm[iCount] = kuName;
                        b_yakuzaishitsushaki1day = true;
                    }
                    else if (HokenDefined.GS.SBL_SHOUNIKAGAIRAI_OPTION == 2)
                    {
                        // Option 2 rewrites the record in place. Item 1062 takes the name, points
                        // and code of item 1061; item 1068 takes those of item 1057.
                        if (hoken[rec_day].SHOCHI_NCODE() == 1062)
                        {
                            newKuName = ((IMCINF07)HokenDefined.HC07).GetKUName(4, 1061);
                            id14 = GETTEN_CODE(4, 1061, 0, 383);
                            iDencd = GETDENCD_CODE(4, 1061, 0);
                        }
                        else
                        {
                            newKuName = ((IMCINF07)HokenDefined.HC07).GetKUName(4, 1057);
                            id14 = GETTEN_CODE(4, 1057, 0, 572);
                            iDencd = GETDENCD_CODE(4, 1057, 0);
                        }

                        hoken[rec_day].id_14 = id14;
                        // id_sum takes the points truncated toward zero, so 12.7 becomes 12, while
                        // id_14 keeps the float value.
                        hoken[rec_day].id_sum = (long)id14;
                        hoken[rec_day].ku_dencd = (uint)iDencd;
                        // 項目名称を院外処方ありの場合に変更
                        HokenDefined.HC07.FI_SET_NUM_HOKEN(PHALGO_STRUCT(), RET_HO_FLAG(), rec_day, 16, newKuName);
                        // The message line keeps the name and date read before the rewrite.
                        date[iCount] = dateStr;
                        ku_nm[iCount] = kuName;
                    }
                    iCount++;
                }
            }

            if (iCount > 0)
            {
                string s = "院外処方せんが入力されていますが、次の院外処方なしの項目が過去に算定されています。";
                // Option 1 asks for re-entry and recalculation. Under option 2, if any record was
                // left unchanged because its id_sum was 0, the whole message uses the month-end
                // wording even when other records were rewritten. Otherwise it reports that points
                // and codes were changed.
                if (HokenDefined.GS.SBL_SHOUNIKAGAIRAI_OPTION == 1
                    || b_yakuzaishitsushaki1day == true)
                {
                    if (HokenDefined.GS.SBL_SHOUNIKAGAIRAI_OPTION == 1)
                    {
                        s += "院外処方する項目を入力し、会計をやり直してください。";
                    }
                    else
                    {
                        s += "月末計算時はこの項目を院外処方ありの場合の点数で算定します。";
                    }
                }
                else
                {
                    s += "点数と電算化コードを院外処方ありの場合に変更しました。";
                }
                // Each item is appended as CRLF, the date, a space and the old name, in search
                // order.
                for (int i = 0; i < iCount; i++)
                {
                    s = s + "\r\n" + date[i] + " " + ku_nm[i];
                }

                // Outside Hoken7Mode the message is prefixed with the current record's date
                // followed by に.
                if (!HokenDefined.Hoken7Mode)
                {
                    string rtn_date = string.Format("{0:D4}/{1}/{2}",
                                                      hoken[rec].year + HokenDefined.YEAR1900,
                                                      hoken[rec].month,
                                                      hoken[rec].day);
                    s = rtn_date + "に" + s;
                }
                OUT_ERRMSG(s);
            }
        }
        #endregion
    }
}
