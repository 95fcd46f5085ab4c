/*
 * Books the amount for logic 14421 on the current record, then possible age-based add-ons.
 * CalcHP_Core builds a photography figure in inssin and a diagnosis figure in ybyouka, and zeroes
 * ybyouka when the contrast-search pattern matches. It books the sum with SBL_SANTEI, halving both
 * parts when the 5027 search passes HOKEN_EXIST. When RecSatueisu is non-zero, it picks
 * multipliers by calculation date and adds a KASAN amount through one of three HOKEN_IF arms
 * chosen by IsSHINSEIJI and NENREI.
 */
using System;
using System.EnterpriseServices;
using System.Runtime.InteropServices;

using SBLBase;

// ***********************************************
// ｻﾌﾞﾙｰﾁﾝ名	:SBL14421C
// 作　成　日	:2012/09/28
// 概　　　要	:種別特例 - 種別特例(前期高齢の一部)
// -----------------------------------------------
namespace SBLogic
{
    [Guid("EC60DE08-5CE0-41ca-B2D0-48ED0D216EF9")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14421HP : SBLBaseHP, ISBLogicHP
    {
        // 調査済ロジック
        private String[] MyLogic = {"0-14421"};

        // 先取り禁止指定
        private String[] MyReadPast = { };

        // レセプト種別限定フラグ
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        // コンストラクタ
        public SBL14421HP()
        {
        }

        // ﾛｼﾞｯｸｽｹｼﾞｭｰﾔ参照用ｶﾞｲﾄﾞ設定関数
        public override uint[] GetLogicsHP()
        {
            return this.ParseMyLogic(this.MyLogic);
        }

        // ﾛｼﾞｯｸｽｹｼﾞｭｰﾔ参照用ｶﾞｲﾄﾞ設定関数
        public override String[] ReadPast()
        {
            return this.MyReadPast;
        }

        // 初期化
        public override void Init(object[] oVT)
        {
            // 初期処理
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
        // 適用期間
        public override short SBPhase()
        {
            return this.MySBPhase;
        }
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec/*親レセプト*/, Algologic, Algo_Hoken_if_buf);
        }
        protected override void CalcHP_Core()
        {
            // This count from COUNT_SATUEI_KAISU is passed straight to HOKEN_IF later and gates
            // the whole add-on section.
            int RecSatueisu = 0;
            int Targl1 = 0;
            int Targl2 = 0;
            int Targl3 = 0;
            int Targl4 = 0;
            // Targl5 starts at -1 unlike the others, but its search overwrites it before any read.
            int Targl5 = -1;
            int Margin = 0;
            int KasanSu = 0;

            // SBL_SANTEI reads inssin first, and inssin is only later halved again for the
            // add-ons, so swapping those two blocks would change the booked figures.
            double inssin = 0.0;
            double ybyouka = 0.0;
            // mar1 to mar3 are multipliers. In the out-of-range branch, mar3 and KasanSu are never
            // assigned and keep 0.0 and 0.
            double mar1 = 0.0;
            double mar2 = 0.0;
            double mar3 = 0.0;

            // デジタル撮影の判定
            RecSatueisu = this.COUNT_SATUEI_KAISU(rec);

            // 入院撮影加算前
            HOKEN_IF(this.IsDigitalSatsuei(rec));
            // Both arms pass IsDigitalSatsuei(rec) to TEN_NYUUBOUSATUEI and differ only in the
            // fifth GETTEN argument, 1 here and 0 below. As plain C# calls, both SET_NUM lines run
            // in sequence.
            SET_NUM(ref inssin, GETTEN(rec, 14421, 88, 1137, 1, HokenDefined.TEN_NYUUBOUSATUEI(this.IsDigitalSatsuei(rec)))); 	// 入院撮影加算前デジタル点数（処置の実施状況により90点／100点／110点で判定）
            HOKEN_ELSE();
                SET_NUM(ref inssin, GETTEN(rec, 14421, 88, 1137, 0, HokenDefined.TEN_NYUUBOUSATUEI(this.IsDigitalSatsuei(rec)))); 	// 入院撮影加算前アナログ点数（処置の実施状況により90点／100点／110点で判定）
            HOKEN_END_IF();

            // 入院診断加算前
            ybyouka = GETTEN(rec, 14421, 87, 1050, 0, HokenDefined.TEN_NYUUBOUSINDAN()); 	                            // 入院診断加算前加算
            HOKEN_IF(HOKEN_EXIST(LOCATE_LC(HokenDefined.R_1SHOHOU, 5897)));
                // This subtracts half of a second GETTEN call with the same arguments: if both
                // return 100, ybyouka goes from 100 to 50. The 2f makes the division floating
                // point.
                SET_NUM(ref ybyouka, ybyouka - GETTEN(rec, 14421, 87, 1050, 0, HokenDefined.TEN_NYUUBOUSINDAN()) / 2f);       // 入院診断加算前加算
            HOKEN_END_IF();

            // 造影剤があるか
            Targl1 = SBL_SEARCH_1_BY_LC(rec, 14312, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);           // 特定造影剤1
            Targl2 = SBL_SEARCH_1_BY_LC(rec, 4042, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);           // 造影剤1
            Targl3 = SBL_SEARCH_1_BY_LC(rec, 5894, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);           // 造影剤1固有名詞
            Targl4 = SBL_SEARCH_1_BY_LC(rec, 4041, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);           // 造影剤2
            Targl5 = SBL_SEARCH_1_BY_LC(rec, 5893, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);           // 造影剤2固有名詞

            // 区分６が特定造影剤1　＆＆　区分23が造影剤及び固有名詞、のいずれにも該当して
            //  				かつ　区分４　区分５のいずれかまたは両方でも該当（特定造影剤２）
            //	場合　入院基本料の病棟診断加算前の診断の加算の点数は「０」点とする。

            HOKEN_IF(((this.HOKEN_EXIST(Targl1)) || (this.HOKEN_EXIST(Targl2) && this.HOKEN_EXIST(Targl3))) && (!this.HOKEN_EXIST(Targl4) || !this.HOKEN_EXIST(Targl5)));
                // ybyouka is zeroed when Targl1 passes HOKEN_EXIST, or Targl2 and Targl3 both do,
                // provided Targl4 and Targl5 do not both pass. For example, Targl1 passing with
                // Targl4 and Targl5 both passing keeps ybyouka.
                SET_NUM(ref ybyouka, 0);
            HOKEN_END_IF();											// 造影に該当

            // 初期入院データチェック
            HOKEN_IF(this.HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5027, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0))); // 初期入院データチェック
                // Each part is halved and passed through R4SHA5NYU before the two are added, so
                // the result can differ from applying R4SHA5NYU once to the halved sum.
                this.SBL_SANTEI(rec, rec, logic, this.R4SHA5NYU(inssin / 2) + this.R4SHA5NYU(ybyouka / 2), 1);  //同日算定
            HOKEN_ELSE();
                this.SBL_SANTEI(rec, rec, logic, this.R4SHA5NYU(inssin) + this.R4SHA5NYU(ybyouka), 1);  //同日算定
            HOKEN_END_IF();

            // 撮影回数加算の処理
            HOKEN_IF(RecSatueisu);
                // 初期入院データチェック
                HOKEN_IF(this.HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5027, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0))); // 初期入院データチェック
                    // This second halving affects only the add-on base. SBL_SANTEI above has
                    // already used its own halves, and the 5027 search is run again here.
                    SET_NUM(ref inssin, inssin / 2);
                HOKEN_END_IF();

                // 決められた期間以外は減算しない(A点パターンと同じ)
                HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE));
                    // 診療年月日が、平成28年4月1日～平成29年３月31日までのレセプトを算定する場合
                        SET_NUM(ref mar1, 1.8);     // 痙攣性筋緊張状態等                                    180％
                        SET_NUM(ref mar2, 1.5);     // １トラ以外の急性拡張性心不全                           150％
                        SET_NUM(ref mar3, 1.3);     // 片麻痺のもの（ベッドから離床しないもの）等　　　　　　 130％
                        SET_NUM(ref Margin, 3);	    // 乳児入院基本料加算：入院時年齢３歳未満のもの
                        SET_NUM(ref KasanSu, 6);    // 重症児（１）加算や準超重症児（２）の注７加算
                HOKEN_ELSE();
                        SET_NUM(ref mar1, 1.3);     // 痙攣性筋緊張状態等                                    130％
                        SET_NUM(ref mar2, 1.15);    // １トラ以外の急性拡張性心不全                           115％
                        // Margin is 3 in both branches, so only the multipliers and the KasanSu
                        // limit change with the date.
                        SET_NUM(ref Margin, 3);	    // 乳児入院基本料加算：入院時年齢３歳未満のもの                                                           
                HOKEN_END_IF();

                // 入院診断加算対象レセ判定
                HOKEN_IF(this.hoken[rec].IsSHINSEIJI());
                    // 入院時小児
                        this.KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_SATUEI_SINSEI, this.R4SHA5NYU(inssin * mar1) - this.R4SHA5NYU(inssin));
                        // Each add-on is R4SHA5NYU of the scaled base minus R4SHA5NYU of the base.
                        // With inssin 100 and mar1 1.8, the two arguments are about 180 and 100.
                        if (this.HO_FLAG())
                        {
                            // rec may be replaced here. Since C# evaluates the HOKEN_ELSE_IF
                            // arguments after this line, hoken[rec].NENREI() there reads the new
                            // record.
                            rec = this.REC();
                        }
                HOKEN_ELSE_IF(this.hoken[rec].NENREI() < Margin);
                    // 入院台帳年齢３歳未満
                        this.KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_SATUEI_NYUYOU, this.R4SHA5NYU(inssin * mar2) - this.R4SHA5NYU(inssin));
                        if (this.HO_FLAG())
                        {
                            rec = this.REC();
                        }
                HOKEN_ELSE_IF(this.hoken[rec].NENREI() < KasanSu);
                    // 入院台帳年齢６歳未満
                        this.KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_SATUEI_YOUJI, this.R4SHA5NYU(inssin * mar3) - this.R4SHA5NYU(inssin));
                        if (this.HO_FLAG())
                        {
                            rec = this.REC();
                        }
                HOKEN_END_IF();
            // This closes the RecSatueisu block. The nested HOKEN_IF, HOKEN_ELSE_IF and
            // HOKEN_END_IF calls must stay balanced inside it.
            HOKEN_END_IF();
        }
    }
}
