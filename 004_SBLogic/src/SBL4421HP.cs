/*
 * Prices one facility stay code for the current record. A code starting at 4400 and a point amount
 * are set by care level. Inside the H15_START_DATE range, the first of five facility searches
 * (5481 to 5485) that hits in the HOKEN_IF/HOKEN_ELSE_IF chain can rewrite the code and reduce the
 * amount: ×0.7 or ×0.9 through R4SHA5NYU, or −12. A non-zero amount is stored under code now_ten +
 * 230000 via SET_HOKEN_KU_DENCD and SBL_SANTEI_CK. A zero amount can raise a full-amount warning
 * and ends with SBL_JYOUTAI_KETUSTEI and HO_MUKOU.
 */
using System;
using SailBoatLib;
using System.Windows.Forms;
using strDefine = SBLBase.HokenDefined;

namespace SBLogic
{
    [System.Runtime.InteropServices.Guid("719d2a76-50d7-443c-9978-225da5c31a84")]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SBL4421HP: SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        string[] MyLogic = {"0-4421"};
        string[] MyReadPast = {};
        short MySBPhase = strDefine.SBPHASE_DEFAULT;

        /// <summary>    
        /// SBL4421のコンストラクタ成分    
        /// </summary>    
        /// <param></param>    
        public SBL4421HP()
        {

        }
        /// <summary>    
        /// SBL4421の業務論理    
        /// </summary>    
        /// <param name="AlgoHandle">ハンドル</param>    
        /// <param name="AlgoRec">レコード</param>    
        /// <param name="Algologic">論理</param>    
        /// <param name="Algo_Hoken_if_buf">保険のマルチ等参照(メソッドの引数等で設定されているものは不要)</param>    
        /// <returns></returns>    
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
            return this.MySBPhase;
        }
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        protected override void CalcHP_Core()
        {
            int dogyou = 0;
            int toushi = 0;
            int toushi_oya = 0;
            int hanshin = -1;
            int now_ten = 0;
            int ten_buf = 0;
            int jyu_tensu = 0;
            int youshi_flg = 0;
            double jyu_tensu_100 = 0;
            double jyu_tensu_10 = 0;
            double jyu_tensu_1 = 0;
            string HowToCalc = null;

            int kaigoKubun = 0;
            // kaigoKubun selects one of the six branches below. If it matches none of them,
            // now_ten stays 4400 and ten_buf stays 0, which leads to the zero-amount path at the
            // end.
            kaigoKubun = GET_YOUKAIGO_KUBUN(rec);
            now_ten = 4400;
            ten_buf = 0;
            // Each level adds a step to now_ten and sets its base amount in ten_buf. For example,
            // YOUKAIGO_1 gives now_ten 4411 and ten_buf 1210, and YOUKAIGO_5 gives 4451 and 1366.
            HOKEN_IF(kaigoKubun == strDefine.YOUKAIGO_SHIEN);	//要支援
            ADD(ref now_ten, 1);
            SET_NUM(ref ten_buf, 1186);
            HOKEN_ELSE_IF(kaigoKubun == strDefine.YOUKAIGO_1);	//要介護1
            ADD(ref now_ten, 11);
            SET_NUM(ref ten_buf, 1210);
            HOKEN_ELSE_IF(kaigoKubun == strDefine.YOUKAIGO_2);	//要介護2
            ADD(ref now_ten, 21);
            SET_NUM(ref ten_buf, 1249);
            HOKEN_ELSE_IF(kaigoKubun == strDefine.YOUKAIGO_3);	//要介護3
            ADD(ref now_ten, 31);
            SET_NUM(ref ten_buf, 1288);
            HOKEN_ELSE_IF(kaigoKubun == strDefine.YOUKAIGO_4);	//要介護4
            ADD(ref now_ten, 41);
            SET_NUM(ref ten_buf, 1327);
            HOKEN_ELSE_IF(kaigoKubun == strDefine.YOUKAIGO_5);	//要介護5
            ADD(ref now_ten, 51);
            SET_NUM(ref ten_buf, 1366);
            HOKEN_END_IF();

            // The digit split is taken before any facility rewrite, so later branches still see
            // the care-level code. With now_ten 4411, integer division gives jyu_tensu_100 of
            // 4400, jyu_tensu_10 is 11 and jyu_tensu_1 is 1.
            SET_NUM(ref jyu_tensu_100, now_ten / 100 * 100);
            SET_NUM(ref jyu_tensu_10, now_ten % 100);
            SET_NUM(ref jyu_tensu_1, now_ten % 10);

            // The five SBL_SEARCH_1_BY_LC calls after this check are ordinary C# statements, so
            // they run on every call. The order of the later HOKEN_ELSE_IF chain, not the search
            // order, decides which hit is used.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), strDefine.H15_START_DATE, strDefine.KEISAN_END_DATE));
            //介護老人福祉施設セットのヒットを先に見る。
            //施設（第１）
            toushi = SBL_SEARCH_1_BY_LC(rec, 5481, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            //施設（第２）
            dogyou = SBL_SEARCH_1_BY_LC(rec, 5482, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            //施設（第３）
            toushi_oya = SBL_SEARCH_1_BY_LC(rec, 5483, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            //施設（第４）
            youshi_flg = SBL_SEARCH_1_BY_LC(rec, 5484, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            //施設（第５）
            hanshin = SBL_SEARCH_1_BY_LC(rec, 5485, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            // toushi is tested first. For logic 4405–4407 the code becomes now_ten − 2200 + 8000,
            // so 4411 turns into 10211. The other logic groups use their own offset and base in
            // the same way.
            HOKEN_IF(HOKEN_EXIST(toushi));
            HOKEN_IF((logic == 4405) || (logic == 4406) || (logic == 4407));
            SET_NUM(ref now_ten, now_ten - 2200 + 8000);
            HOKEN_ELSE_IF((logic == 4413) || (logic == 4414));
            SET_NUM(ref now_ten, now_ten - 3100 + 8300);
            HOKEN_ELSE_IF((logic == 4418) || (logic == 4419) || (logic == 4420));
            SET_NUM(ref now_ten, now_ten - 4100 + 8500);
            HOKEN_ELSE_IF(logic == 4423);
            SET_NUM(ref now_ten, now_ten - 5100 + 8800);
            HOKEN_END_IF();
            // jyu_tensu_1 is the last digit of the code before the rewrite, so one point is taken
            // off only when that digit is 5 or more. With the care-level steps above it is 1, or 0
            // if no level matched.
            HOKEN_IF(jyu_tensu_1 >= 5);
            SET_NUM(ref now_ten, now_ten - 1);  //端数
            HOKEN_END_IF();
            // The amount is scaled to 70% before R4SHA5NYU. For YOUKAIGO_SHIEN, 1186 × 0.7 is
            // about 830.2.
            SET_NUM(ref ten_buf, R4SHA5NYU(ten_buf * 0.7));
            HOKEN_ELSE_IF(HOKEN_EXIST(dogyou));
            // Inside the H1710_START_DATE range, the code is left as it is and only the listed
            // logic codes get the 70% amount. In the HOKEN_ELSE part, logic 4407 and 4420 also get
            // a rewritten code.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), strDefine.H1710_START_DATE, strDefine.KEISAN_END_DATE));
            //要介護認定以前は加算があると算定しない。
            HOKEN_IF(logic == 4992 || logic == 4994 ||
                     logic == 4407 || logic == 4982 ||
                     logic == 4420 || logic == 4987);
            SET_NUM(ref ten_buf, R4SHA5NYU(ten_buf * 0.7));
            HOKEN_END_IF();
            HOKEN_ELSE();
            HOKEN_IF((logic == 4407) || (logic == 4420));
            HOKEN_IF(logic == 4407);
            // For 4407 the code becomes now_ten − 2400 + 9000, so 4411 turns into 11011.
            SET_NUM(ref now_ten, now_ten - 2400 + 9000);
            HOKEN_ELSE_IF(logic == 4420);
            SET_NUM(ref now_ten, now_ten - 4300 + 9500);
            HOKEN_END_IF();
            HOKEN_IF(jyu_tensu_1 >= 5);
            SET_NUM(ref now_ten, now_ten - 1);  //端数
            HOKEN_END_IF();
            SET_NUM(ref ten_buf, R4SHA5NYU(ten_buf * 0.7));
            HOKEN_END_IF();
            HOKEN_END_IF();
            // toushi_oya follows the dogyou pattern, with 9100/9600 as bases and a 90% amount
            // instead of 70%.
            HOKEN_ELSE_IF(HOKEN_EXIST(toushi_oya));
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), strDefine.H1710_START_DATE, strDefine.KEISAN_END_DATE));
            //要介護認定以前は加算があると算定しない。
            HOKEN_IF(logic == 4992 || logic == 4994 ||
                     logic == 4407 || logic == 4982 ||
                     logic == 4420 || logic == 4987);
            SET_NUM(ref ten_buf, R4SHA5NYU(ten_buf * 0.9));
            HOKEN_END_IF();
            HOKEN_ELSE();
            HOKEN_IF((logic == 4407) || (logic == 4420));
            HOKEN_IF(logic == 4407);
            SET_NUM(ref now_ten, now_ten - 2400 + 9100);
            HOKEN_ELSE_IF(logic == 4420);
            SET_NUM(ref now_ten, now_ten - 4300 + 9600);
            HOKEN_END_IF();
            HOKEN_IF(jyu_tensu_1 >= 5);
            SET_NUM(ref now_ten, now_ten - 1);  //端数
            HOKEN_END_IF();
            SET_NUM(ref ten_buf, R4SHA5NYU(ten_buf * 0.9));
            HOKEN_END_IF();
            HOKEN_END_IF();
            // youshi_flg subtracts a flat 12 points instead of scaling, and its list of logic
            // codes is longer than in the other branches.
            HOKEN_ELSE_IF(HOKEN_EXIST(youshi_flg));
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), strDefine.H1710_START_DATE, strDefine.KEISAN_END_DATE));
            //要介護認定以前は加算があると算定しない。
            HOKEN_IF(logic == 4405 || logic == 4406 ||
                     logic == 4407 || logic == 4608 ||
                     logic == 4609 || logic == 4982 ||
                     logic == 4418 || logic == 4419 ||
                     logic == 4420 || logic == 4985 ||
                     logic == 4986 || logic == 4987 ||
                     logic == 4992 || logic == 4994);
            SET_NUM(ref ten_buf, ten_buf - 12);
            HOKEN_END_IF();
            HOKEN_ELSE();
            HOKEN_IF((logic == 4405) || (logic == 4406) || (logic == 4407) || (logic == 4418) || (logic == 4419) || (logic == 4420));
            HOKEN_IF((logic == 4405) || (logic == 4406) || (logic == 4407));
            // The hundreds part is replaced, and 60 is added per hundred above 2200. With now_ten
            // 4411 and jyu_tensu_100 4400 the result is 4411 − 4400 + 9200 + 22 × 60 = 10531.
            // Because jyu_tensu_100 is a double, this arithmetic is floating-point.
            SET_NUM(ref now_ten, now_ten - jyu_tensu_100 + 9200);
            ADD(ref now_ten, ((jyu_tensu_100 - 2200) / 100) * 60);
            HOKEN_ELSE_IF((logic == 4418) || (logic == 4419) || (logic == 4420));
            // The 4418–4420 group uses base 9700 and counts hundreds above 4100. For 4411 that
            // gives 11 + 9700 + 3 × 60 = 9891.
            SET_NUM(ref now_ten, now_ten - jyu_tensu_100 + 9700);
            ADD(ref now_ten, ((jyu_tensu_100 - 4100) / 100) * 60);
            HOKEN_END_IF();
            HOKEN_IF(jyu_tensu_1 >= 5);
            SET_NUM(ref now_ten, now_ten - 1);  //端数
            HOKEN_END_IF();
            SET_NUM(ref ten_buf, ten_buf - 12);
            HOKEN_END_IF();
            HOKEN_END_IF();
            // hanshin is the last facility tested and mirrors toushi_oya, with 9400/9900 as bases.
            HOKEN_ELSE_IF(HOKEN_EXIST(hanshin));
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), strDefine.H1710_START_DATE, strDefine.KEISAN_END_DATE));
            //要介護認定以前は加算があると算定しない。
            HOKEN_IF(logic == 4992 || logic == 4994 ||
                     logic == 4407 || logic == 4982 ||
                     logic == 4420 || logic == 4987);
            SET_NUM(ref ten_buf, R4SHA5NYU(ten_buf * 0.9));
            HOKEN_END_IF();
            HOKEN_ELSE();
            HOKEN_IF((logic == 4407) || (logic == 4420));
            HOKEN_IF(logic == 4407);
            SET_NUM(ref now_ten, now_ten - 2400 + 9400);
            HOKEN_ELSE_IF(logic == 4420);
            SET_NUM(ref now_ten, now_ten - 4300 + 9900);
            HOKEN_END_IF();
            HOKEN_IF(jyu_tensu_1 >= 5);
            SET_NUM(ref now_ten, now_ten - 1);  //端数
            HOKEN_END_IF();
            SET_NUM(ref ten_buf, R4SHA5NYU(ten_buf * 0.9));
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();
            ADD(ref ten_buf, jyu_tensu);

            // A non-zero amount books the record. now_ten plus 230000 becomes its code, so an
            // unrewritten 4411 becomes 234411, and ten_buf is stored through SBL_SANTEI_CK.
            HOKEN_IF(ten_buf != 0);
            ADD(ref now_ten, 230000);
            SET_HOKEN_KU_DENCD(rec, now_ten);	//新保険者
            SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1, logic, ten_buf);	//保険算定保存
            HOKEN_ELSE();


            // This is a plain C# if, so Hoken7Mode alone decides whether the block runs, whatever
            // the enclosing HOKEN_ELSE state is.
            if (strDefine.Hoken7Mode)
            {
                // zengaku needs three things: HOKEN_GAI() equal to 0; either HO_FLAG() false or a
                // zero result from MI_SBL_GET_RONRI_KEKKA for this record and logic; and hoken
                // mode entry 0 equal to 1 as a byte. Because && short-circuits,
                // MI_SBL_GET_RONRI_KEKKA is called only when the first test passes and HO_FLAG()
                // is true.
                bool zengaku = hoken[rec].HOKEN_GAI() == 0
                    && (!HO_FLAG() || ((ISBLFunction)strDefine.SBLF).MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) == 0)
                    && (byte)GET_NUM_hoken_mode(0) == 1;
                HOKEN_IF(zengaku);
                // halgo20_tmpstr4b is this module's message; SBL4432HP uses halgo20_tmpstr4c in
                // the same place.
                SET_NUM(ref HowToCalc, strDefine.halgo20_tmpstr4b);	//1:全額算定のときに出力する文字列の定数
                OUT_WARNINGMSG(HowToCalc);
                HOKEN_END_IF();
            }

            // The zero-amount path ends by passing HO_MUKOU for this record and logic to
            // SBL_JYOUTAI_KETUSTEI.
            SBL_JYOUTAI_KETUSTEI(rec, logic, strDefine.HO_MUKOU);
            HOKEN_END_IF();

        }
    }
}
