/*
 * Provides the JALTAZO201804 variant of the code 1058 error check, built on
 * SBLBaseHP_JALTAZO201804 and run in the SBPHASE_ERRCHECK2 phase. CalcHP_Core first writes the
 * shared ippanmeiInfo results to hoken.txt when the switch, record and date conditions hold, and
 * always clears that list afterwards. It then runs the outside-prescription warning and
 * ShowEkizaiWarning. Finally, it calls CheckKouseishinChoukiTouyaku with false, but only when the
 * record is the one LOCATE_LC finds for R_1RAIIN. Unlike the plain variant, the dump prints
 * ku_zoro with bit 0x80 forced on whenever bit 0x40 is set.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using SBLBase;
using SailBoatLib;

//注意事項：薬剤単位のエラーチェックなので、Retsubun時ではなく、letter時に実施すること
//			そのため、SBLBaseではなく、SBLBaseHPを使用し、SBPhaseはSBPHASE_ERRCHECK2を指定すること
namespace SBLogic
{
    /// <summary>
    /// Exposed to COM under its own Guid with no generated class interface; callers use ISBLogicHP.
    /// </summary>
    [Guid("B980713C-1F8E-455c-96BA-565C852126CB")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1058ErrCheck_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
    {
        //新規で作成する場合は適宜修正する ここから
        private string[] MyLogic    = {
                                          "0-1058"
                                      };      //Logic配列
        /// <summary>
        /// No entries, so ReadPast yields an empty array.
        /// </summary>
        private string[] MyReadPast = {
                                      
                                      };      //ReadPast配列
        /// <summary>
        /// Returned as-is by SBPhase.
        /// </summary>
        private short MySBPhase = HokenDefined.SBPHASE_ERRCHECK2;
        //新規で作成する場合は適宜修正する ここまで
        
        public override uint[] GetLogicsHP()
        {
            // Converts the single "0-1058" entry into numeric codes through ParseMyLogic.
            return (this.ParseMyLogic(this.MyLogic));
        }

        public override string[] ReadPast()
        {
            return (this.MyReadPast);
        }

        //constructer
        public SBL1058ErrCheck_JALTAZO201804() : base()
        {
            //何かするなら作成（削除不可）
        }

        public override void Init(object[] oVT)
        {
            //INITでしかやらないようにする命令を記述する

            //共通部品の変数は親クラスで初期化させる（削除不可）
            base.Init(oVT);
        }

        /// <summary>
        /// STARTDATE and ENDDATE defer entirely to the base class.
        /// </summary>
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
            return this.MySBPhase;
        }

        /// <summary>
        /// Passes all arguments through unchanged to the base class.
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // 一般名処方加算の計算結果をhoken.txtに出力する
            if (HokenDefined.GB01.GB_HOKENDISKOUT_SWITCH == 1 &&
                LOCATE_LC(HokenDefined.R_ALL, this.logic) == this.rec &&
                this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE) == true) {
                // Writing happens only when the disk-output switch is 1, rec matches LOCATE_LC for
                // R_ALL, and GET_KEISAN_DATE falls from H2804_START_DATE to KEISAN_END_DATE. The
                // file is appended to rather than overwritten, uses Encoding.Default, and is
                // closed by the using block even on an exception.
                using (StreamWriter sw = new StreamWriter("hoken.txt", true, Encoding.Default)) {
                    WriteLine("", sw);
                    WriteLine(new string('-', 70), sw);
                    WriteLine("一般名処方加算の計算結果", sw);
                    WriteLine("", sw);
                    
                    for (int i = 0; i < HokenDefined.ippanmeiInfo.Count; i++) {
                        HokenDefined.IppanmeiInfo info = HokenDefined.ippanmeiInfo[i];
                        int year, month, day;
                        // Splits cvisit into a date whose year is offset from 1900; a year of 120
                        // prints as 2020, with cvisit repeated in parentheses.
                        this.re_cvisit(info.cvisit, out year, out month, out day);
                        WriteLine(string.Format("[date:{0}/{1}/{2}({3})]", (year + 1900), month, day, info.cvisit), sw);
                        WriteLine(string.Format("一般名処方加算対象薬剤数: {0}", info.IppanmeiTaishoCount), sw);
                        WriteLine(string.Format("一般名薬剤数: {0}", info.IppanmeiCount), sw);
                        WriteLine(string.Format("商品名薬剤数: {0}", info.ShouhinmeiCount), sw);
                        WriteLine(string.Format("一般名種類数: {0}", info.ippanmeiShuruiCount), sw);
                        // Printed in hex with at least two digits, for example 64 prints as 0x40.
                        WriteLine(string.Format("kusuri.dbfの有効期間レコードのku_zoro: 0x{0:x2}", info.zoroYukouRec), sw);
                        WriteLine(info.santeiKasanStr, sw);
                        WriteLine("", sw);
                        
                        for (int j = 0; j < info.list.Count; j++) {
                            HokenDefined.IppanmeiItem item = info.list[j];
                            string str = "一般名加算対象外";
                            // The 0x40 label applies only when the calculation date is within the
                            // H2904_START_DATE range. Otherwise bit 0x80 alone decides, and with
                            // neither bit the default label stays.
                            if (this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), HokenDefined.H2904_START_DATE, HokenDefined.KEISAN_END_DATE) && (item.zoro & 64) != 0) {
                                str = "一般名加算1対象";
                            }
                            else if ((item.zoro & 128) != 0) {
                                str = "一般名加算対象";
                            }

                            // Only the printed value changes: item.zoro and the label chosen above
                            // are left as they were. Example: zoro 0x40 prints as ku_zoro=0xc0,
                            // while 0x80 and 0x00 print unchanged.
                            int wk_zoro = item.zoro;
                            if ((wk_zoro & 0x40) == 0x40) { //一般名加算1対象がオンなら、一般名加算対象もオンにする(1068では意味があるが、1062では無いので、ここで処理する)
                                wk_zoro |= 0x80;
                            }

                            WriteLine(string.Format("-{0} {1}({2}) ku_zoro=0x{3:x2} YJCode={4}", item.kuName, item.isIppanmei ? "一般名" : "商品名", str, wk_zoro, item.YJCode), sw);
                        }

                        WriteLine("", sw);
                    }
                }
            }
            // Emptied on every call, including when nothing was written, so later records start
            // from an empty list.
            HokenDefined.ippanmeiInfo.Clear();

            // Both warnings run for every call; the long-term prescription check below is limited
            // to one record.
            this.ShowShounikagairaiWarning(this.rec, this.logic);
            this.ShowEkizaiWarning(this.rec, this.logic);
            
            // Runs only when rec is the record LOCATE_LC returns for R_1RAIIN with this logic.
            if (LOCATE_LC(HokenDefined.R_1RAIIN, logic) == rec) {
                this.CheckKouseishinChoukiTouyaku(rec, false);
            }            
        }

        private bool CanShowGengakuWarning(bool isKouseishin)
        {
            /*
                0=入院外
                1=入院1食
                2=入院2食
                3=入院3食
                4=特別治療食
                5=指示食
                6=患者外泊
                7=生活療養全量
                8=生活療養1食分
                9=生活療養2食分
                10=生活療養3食分
            */
            
            byte hoken_mode = (byte)GET_NUM_hoken_mode(0);
            if (HokenDefined.GS.SBL_TOUYAKU_GENGAKU_WARNING == 1 ||
                (HokenDefined.GS.SBL_TOUYAKU_GENGAKU_WARNING == 3 && isKouseishin == false) ||
                (HokenDefined.GS.SBL_TOUYAKU_GENGAKU_WARNING == 5 && isKouseishin == true)) {
                return true;
            }
            else if (HokenDefined.GS.SBL_TOUYAKU_GENGAKU_WARNING == 2 ||
                (HokenDefined.GS.SBL_TOUYAKU_GENGAKU_WARNING == 4 && isKouseishin == false) ||
                (HokenDefined.GS.SBL_TOUYAKU_GENGAKU_WARNING == 6 && isKouseishin == true)) {
                    if (hoken_mode >= 1)
                        return true;
            }
            return false;
        }

        /// <summary>
        /// 院外処方せん無しの場合、過去に院外処方せん加算を算定していないかどうかチェックして、コメントを出力する
        /// </summary>
        /// <param name="rec"></param>
        /// <param name="logic"></param>
        private void ShowShounikagairaiWarning(int rec, uint logic)
        {
            // Leaves without doing anything if id_hogai is 1 or the option setting is 0.
            if (hoken[rec].id_hogai == 1)
                return;
                
            if (HokenDefined.GS.SBL_SHOUNIKAGAIRAI_OPTION == 0)
                return;

            // The search writes found indexes into wk_hk_rec. The date and name arrays are filled
            // in parallel, indexed by wk_count.
            Array wk_hk_rec = new int[5];
            string[] wk_kasan_date = new string[31];
            string[] wk_kasan_name = new string[31];
            int wk_count = 0;
            // Set to true once any record is only reported rather than rewritten; it selects the
            // message ending.
            bool nikai_alart = false;
            
            int wk_rec_x = rec;
            // Looks up records for logic codes 4110 and 4111 starting from rec, with 0 closing the
            // code list, and returns the number of indexes stored.
            int hk_count = SBL_SEARCH_BY_LC_ARRAY(wk_rec_x, new uint[] { 4110, 4111, 0 }, 2, 0, 80, 0, 96, 0, 0, 0, 0, 0, ref wk_hk_rec);
            
            for (int i = 0; i < hk_count; i++) {
                int sch_rec = (int)wk_hk_rec.GetValue(i);
                // Only SHOCHI_NCODE 1062 or 1068 is handled; other records are ignored and not
                // counted.
                if (hoken[sch_rec].SHOCHI_NCODE() == 1062 || hoken[sch_rec].SHOCHI_NCODE() == 1068) {
                    string name = HokenDefined.HC07.GetKU_NAME(PHALGO_STRUCT(), sch_rec);
                    string date = string.Format("{0:D4}/{1}/{2}", hoken[sch_rec].year + 1900, hoken[sch_rec].month, hoken[sch_rec].day);
                    // Listing alone happens under option 1 or when id_sum is 0. Under option 2
                    // with a non-zero id_sum, 1062 is rewritten to the values of 1061 and 1068 to
                    // those of 1057.
                    if (HokenDefined.GS.SBL_SHOUNIKAGAIRAI_OPTION == 1 || hoken[sch_rec].id_sum == 0) {
                        wk_kasan_date[wk_count] = date;
                        wk_kasan_name[wk_count] = name;
                        nikai_alart = true;
                    }
                    else if (HokenDefined.GS.SBL_SHOUNIKAGAIRAI_OPTION == 2) {
                        string new_name;
                        float new_ten;
                        int new_dencd;
                        if (hoken[sch_rec].SHOCHI_NCODE() == 1062) {
                            new_name = HokenDefined.HC07.GetKUName(4, 1061);
                            new_ten = this.GETTEN_CODE(4, 1061, 0, 383);
                            new_dencd = this.GETDENCD_CODE(4, 1061, 0);
                        }
                        else {
                            new_name = HokenDefined.HC07.GetKUName(4, 1057);
                            new_ten = this.GETTEN_CODE(4, 1057, 0, 572);
                            new_dencd = this.GETDENCD_CODE(4, 1057, 0);
                        }

                        // id_14 receives the float points and id_sum the truncated long, so 54.9
                        // becomes 54. ku_dencd takes the code cast to uint.
                        hoken[sch_rec].id_14 = new_ten;
                        hoken[sch_rec].id_sum = (long)new_ten;
                        hoken[sch_rec].ku_dencd = (uint)new_dencd;
                        
                        // Saves the new name into field 16 through HC07; the message lists the
                        // name captured before this call.
                        HokenDefined.HC07.FI_SET_NUM_HOKEN(PHALGO_STRUCT(), RET_HO_FLAG(), sch_rec, 16, (object)new_name);
                        
                        wk_kasan_date[wk_count] = date;
                        wk_kasan_name[wk_count] = name;
                    }
                    wk_count++;
                }                
            }
            
            // Option 1 always asks for re-entry and redoing the accounting. Otherwise, a record
            // that was only listed (id_sum 0) makes the whole message use the month-end wording,
            // even alongside rewritten records. Only when nikai_alart stays false does it report
            // that points and codes were changed.
            if (wk_count > 0) {
                string msg = "院外処方せんが入力されていますが、次の院外処方なしの項目が過去に算定されています。";
                if (HokenDefined.GS.SBL_SHOUNIKAGAIRAI_OPTION == 1 || nikai_alart == true) {
                    if (HokenDefined.GS.SBL_SHOUNIKAGAIRAI_OPTION == 1) {
                        msg += "院外処方する項目を入力し、会計をやり直してください。";
                    }
                    else {
                        msg += "月末計算時はこの項目を院外処方ありの場合の点数で算定します。";
                    }
                }
                else {
                    msg += "点数と電算化コードを院外処方ありの場合に変更しました。";
                }
                
                // Appends one CRLF line per counted record, giving the date, a space and the name.
                for (int i = 0; i < wk_count; i++) {
                    msg = msg + "\r\n" + wk_kasan_date[i] + " " + wk_kasan_name[i];
                }
                 // レセコン版の場合は日付を付加しない
                if (!HokenDefined.Hoken7Mode) {
                    // Builds the current date in the same year-from-1900 format and puts it before
                    // the message, unless Hoken7Mode is set.
                    string cur_date = string.Format("{0:D4}/{1}/{2}", hoken[rec].year + 1900, hoken[rec].month, hoken[rec].day);
                    msg = cur_date + "に" + msg;
                }
                
                // Sent as one error message through OUT_ERRMSG.
                this.OUT_ERRMSG(msg);
            }
        }
    }
}
