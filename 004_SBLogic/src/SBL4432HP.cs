/*
 * Prices a facility stay code for the current record in three stages. First, the care level sets
 * now_ten (2300 plus 10–50, plus 1) and a base amount through KAIGO_GETTEN. Area searches
 * 7117–7121 then add a last-digit step and either a late extra in jyu_tensu or a direct change to
 * ten_buf. Next, inside the H15_START_DATE range, the first hit among six facility searches can
 * rewrite the code and reduce ten_buf. Finally, a second set of searches books each matching
 * record at its own master value, jyu_tensu is added, and a positive amount is stored under code
 * now_ten + 530000; otherwise the record ends with HO_MUKOU.
 */
using System;
using SailBoatLib;
using System.Windows.Forms;
using strDefine = SBLBase.HokenDefined;

namespace SBLogic
{
    [System.Runtime.InteropServices.Guid("c3025d77-a8f0-4090-80f6-46e3e950ae71")]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SBL4432HP: SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        string[] MyLogic = {"0-4432"};
        string[] MyReadPast = {};
        short MySBPhase = strDefine.SBPHASE_DEFAULT;

        /// <summary>    
        /// SBL4432のコンストラクタ成分    
        /// </summary>    
        /// <param></param>    
        public SBL4432HP()
        {

        }
        /// <summary>    
        /// SBL4432の業務論理    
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
            int tokutei = 0;
            int master_ten = 0;

            // kaigoKubun selects one of five levels. YOUKAIGO_SHIEN has no branch here, so a
            // record at that level keeps now_ten 2300 and ten_buf 0 from this step.
            kaigoKubun = GET_YOUKAIGO_KUBUN(rec);
            now_ten = 2300;
            ten_buf = 0;
            HOKEN_IF(kaigoKubun == strDefine.YOUKAIGO_1);	//要介護1
            ADD(ref now_ten, 10);
            // KAIGO_GETTEN picks one entry of the four-entry table for the level. Each level has
            // its own table; for YOUKAIGO_1 it is 1079/760/611/611.
            SET_NUM(ref ten_buf, KAIGO_GETTEN(new int[] { 1079, 760, 611, 611 }));
            HOKEN_ELSE_IF(kaigoKubun == strDefine.YOUKAIGO_2);	//要介護2
            ADD(ref now_ten, 20);
            SET_NUM(ref ten_buf, KAIGO_GETTEN(new int[] { 1120, 869, 720, 720 }));
            HOKEN_ELSE_IF(kaigoKubun == strDefine.YOUKAIGO_3);	//要介護3
            ADD(ref now_ten, 30);
            SET_NUM(ref ten_buf, KAIGO_GETTEN(new int[] { 1162, 1029, 880, 880 }));
            HOKEN_ELSE_IF(kaigoKubun == strDefine.YOUKAIGO_4);	//要介護4
            ADD(ref now_ten, 40);
            SET_NUM(ref ten_buf, KAIGO_GETTEN(new int[] { 1203, 1185, 1036, 1036 }));
            HOKEN_ELSE_IF(kaigoKubun == strDefine.YOUKAIGO_5);	//要介護5
            ADD(ref now_ten, 50);
            SET_NUM(ref ten_buf, KAIGO_GETTEN(new int[] { 1245, 1227, 1078, 1078 }));
            HOKEN_END_IF();

            // The extra 1 is added for every level, so YOUKAIGO_1 reaches 2311 before the area
            // searches.
            ADD(ref now_ten, 1);		//介護老人福祉施設の単位 
            // The area searches are arguments to HOKEN_IF/HOKEN_ELSE_IF, so C# evaluates each of
            // them on every call, and the chain order decides which hit applies. For YOUKAIGO_1,
            // 7117 brings now_ten to 2312 and sets the late extra jyu_tensu to 23.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7117, 6, 0, 0, 0, 0, strDefine.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            //広域が１０円加算（複数保険のため）
            ADD(ref now_ten, 1);
            SET_NUM(ref jyu_tensu, 23);
            HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7118, 6, 0, 0, 0, 0, strDefine.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            //野田（柏市）が２０円加算（複数保険のため）
            ADD(ref now_ten, 2);
            SET_NUM(ref jyu_tensu, 14);
            // The && short-circuits, so the 7119 search runs only when CHECK_KEISAN_HANNI over 0
            // to H15_START_DATE returns true. This branch puts 5 straight into ten_buf, so unlike
            // jyu_tensu it is scaled by the facility reductions below.
            HOKEN_ELSE_IF((CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, strDefine.H15_START_DATE)) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7119, 6, 0, 0, 0, 0, strDefine.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            //松戸が３０円加算（複数保険のため）
            ADD(ref now_ten, 3);
            ADD(ref ten_buf, 5);
            HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7120, 6, 0, 0, 0, 0, strDefine.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            //市川市が４０円加算（複数保険のため）
            ADD(ref now_ten, 4);
            SET_NUM(ref jyu_tensu, 7);
            HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7121, 6, 0, 0, 0, 0, strDefine.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            //成田が５０円加算
            ADD(ref now_ten, 5);
            // The −25 is also applied before the reductions. A small or zero ten_buf can therefore
            // end at zero or below, which the final ten_buf > 0 test sends to the not-billed path.
            ADD(ref ten_buf, (-25));	//減額されないため25点戻す
            HOKEN_END_IF();

            // The split is taken before any facility rewrite. With now_ten 2316 (YOUKAIGO_1 plus
            // the 7121 step), jyu_tensu_100 is 2300, jyu_tensu_10 is 16 and jyu_tensu_1 is 6. A
            // last digit of 6 makes the one-point 端数 step in the branches below apply.
            SET_NUM(ref jyu_tensu_100, now_ten / 100 * 100);
            SET_NUM(ref jyu_tensu_10, now_ten % 100);
            SET_NUM(ref jyu_tensu_1, now_ten % 10);



            // Six facility searches run after this check as plain C# statements. tokutei joins the
            // five used in SBL4421HP and is tested last in the chain.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), strDefine.H15_START_DATE, strDefine.KEISAN_END_DATE));
            //介護老人福祉施設セットのヒットを先に見る。
            //施設（第１）
            toushi = SBL_SEARCH_1_BY_LC(rec, 5489, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            //施設（第２）
            dogyou = SBL_SEARCH_1_BY_LC(rec, 5490, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            //施設（第３）
            toushi_oya = SBL_SEARCH_1_BY_LC(rec, 5491, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            //施設（第４）
            youshi_flg = SBL_SEARCH_1_BY_LC(rec, 5492, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            //施設（第５）
            hanshin = SBL_SEARCH_1_BY_LC(rec, 5493, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            //特定入所者（掛け持ちなし）
            tokutei = SBL_SEARCH_1_BY_LC(rec, 5494, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);


            // For logic 4431–4433 the hundreds part is replaced by 8000, and 50 is added per
            // hundred above 2200. 2311 becomes 2311 − 2300 − 10 + 8000 + 1 × 50 = 8051.
            HOKEN_IF(HOKEN_EXIST(toushi));
            HOKEN_IF((logic == 4431) || (logic == 4432) || (logic == 4433));
            //総合事業対象分のため法別制限はなし
            SET_NUM(ref now_ten, now_ten - jyu_tensu_100 - 10 + 8000);
            ADD(ref now_ten, ((jyu_tensu_100 - 2200) / 100) * 50);
            HOKEN_ELSE_IF((logic == 4447) || (logic == 4448));
            // This expression is all int, so /10 truncates. The later branches that subtract the
            // double jyu_tensu_100 divide in floating point instead.
            SET_NUM(ref now_ten, (now_ten - 3100) / 10 + 8200);
            HOKEN_ELSE_IF((logic == 4460) || (logic == 4461) || (logic == 4462));
            SET_NUM(ref now_ten, (now_ten - 4100) / 10 + 8300);
            HOKEN_END_IF();
            HOKEN_IF(jyu_tensu_1 >= 5);
            SET_NUM(ref now_ten, now_ten - 1);  //端数
            HOKEN_END_IF();
            SET_NUM(ref ten_buf, R4SHA5NYU(ten_buf * 0.7));

            HOKEN_ELSE_IF(HOKEN_EXIST(dogyou));
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), strDefine.H1710_START_DATE, strDefine.KEISAN_END_DATE));
            //要介護認定以前は加算があると算定しない。
            HOKEN_IF(logic == 4989 || logic == 4991 ||
                     logic == 4433 || logic == 4602 ||
                     logic == 4462 || logic == 4607);
            // As in SBL4421HP, inside the H1710_START_DATE range only the listed logic codes get
            // the reduced amount, and the code is left unchanged.
            SET_NUM(ref ten_buf, R4SHA5NYU(ten_buf * 0.7));
            HOKEN_END_IF();
            HOKEN_ELSE();
            HOKEN_IF((logic == 4433) || (logic == 4462));
            HOKEN_IF(logic == 4433);
            // The integer /10 drops the last digit, so adding jyu_tensu_1 afterwards puts the
            // original last digit back into the new code.
            SET_NUM(ref now_ten, ((now_ten - 2410) / 10) * 5 + 9000);
            ADD(ref now_ten, jyu_tensu_1);
            HOKEN_ELSE_IF(logic == 4462);
            SET_NUM(ref now_ten, ((now_ten - 4300) / 10) + 9500);
            HOKEN_END_IF();
            HOKEN_IF(jyu_tensu_1 >= 5);
            SET_NUM(ref now_ten, now_ten - 1);  //端数
            HOKEN_END_IF();
            SET_NUM(ref ten_buf, R4SHA5NYU(ten_buf * 0.7));
            HOKEN_END_IF();
            HOKEN_END_IF();

            HOKEN_ELSE_IF(HOKEN_EXIST(toushi_oya));
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), strDefine.H1710_START_DATE, strDefine.KEISAN_END_DATE));
            //要介護認定以前は加算があると算定しない。
            HOKEN_IF(logic == 4989 || logic == 4991 ||
                     logic == 4431 || logic == 4980 ||
                     logic == 4432 || logic == 4981 ||
                     logic == 4433 || logic == 4602 ||
                     logic == 4460 || logic == 4605 ||
                     logic == 4461 || logic == 4606 ||
                     logic == 4462 || logic == 4607);
            SET_NUM(ref ten_buf, R4SHA5NYU(ten_buf * 0.7));
            HOKEN_END_IF();
            HOKEN_ELSE();
            HOKEN_IF((logic == 4431) || (logic == 4432) || (logic == 4433) || (logic == 4460) || (logic == 4461) || (logic == 4462));
            // jyu_tensu_100 is a double, so the division in the next step is floating-point. With
            // now_ten 2311, (2311 − 2300 − 10) / 10 × 5 gives 0.5 where int division would give 0.
            // The hundreds term then adds 25 per hundred above 2200, and jyu_tensu_1 is added
            // back.
            HOKEN_IF((logic == 4431) || (logic == 4432) || (logic == 4433));
            //総合事業対象分のため法別制限はあり
            SET_NUM(ref now_ten, ((now_ten - jyu_tensu_100 - 10) / 10 * 5 + 9100));
            ADD(ref now_ten, ((jyu_tensu_100 - 2200) / 100) * 25);
            ADD(ref now_ten, jyu_tensu_1);
            HOKEN_ELSE_IF((logic == 4460) || (logic == 4461) || (logic == 4462));
            // The 4460–4462 group keeps the tens-and-units part divided by 10, again in floating
            // point, with base 9600 and 5 per hundred above 4100.
            SET_NUM(ref now_ten, ((now_ten - jyu_tensu_100) / 10) + 9600);
            ADD(ref now_ten, ((jyu_tensu_100 - 4100) / 100) * 5);
            HOKEN_END_IF();
            HOKEN_IF(jyu_tensu_1 >= 5);
            SET_NUM(ref now_ten, now_ten - 1);  //端数
            HOKEN_END_IF();
            SET_NUM(ref ten_buf, R4SHA5NYU(ten_buf * 0.7));
            HOKEN_END_IF();
            HOKEN_END_IF();
            // youshi_flg mirrors dogyou here, with bases 9200/9700 and a 90% amount. In SBL4421HP
            // this slot subtracts 12 instead.
            HOKEN_ELSE_IF(HOKEN_EXIST(youshi_flg));
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), strDefine.H1710_START_DATE, strDefine.KEISAN_END_DATE));
            //要介護認定以前は加算があると算定しない。
            HOKEN_IF(logic == 4989 || logic == 4991 ||
                     logic == 4433 || logic == 4602 ||
                     logic == 4462 || logic == 4607);
            SET_NUM(ref ten_buf, R4SHA5NYU(ten_buf * 0.9));
            HOKEN_END_IF();
            HOKEN_ELSE();
            HOKEN_IF((logic == 4433) || (logic == 4462));
            HOKEN_IF(logic == 4433);
            SET_NUM(ref now_ten, ((now_ten - 2410) / 10) * 5 + 9200);
            ADD(ref now_ten, jyu_tensu_1);
            HOKEN_ELSE_IF(logic == 4462);
            SET_NUM(ref now_ten, ((now_ten - 4300) / 10) + 9700);
            HOKEN_END_IF();
            HOKEN_IF(jyu_tensu_1 >= 5);
            SET_NUM(ref now_ten, now_ten - 1);  //端数
            HOKEN_END_IF();
            SET_NUM(ref ten_buf, R4SHA5NYU(ten_buf * 0.9));
            HOKEN_END_IF();
            HOKEN_END_IF();
            // hanshin uses the flat −12 reduction and the long logic list, with bases 9300/9800.
            HOKEN_ELSE_IF(HOKEN_EXIST(hanshin));
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), strDefine.H1710_START_DATE, strDefine.KEISAN_END_DATE));
            //要介護認定以前は加算があると算定しない。
            HOKEN_IF(logic == 4989 || logic == 4991 ||
                     logic == 4431 || logic == 4980 ||
                     logic == 4432 || logic == 4981 ||
                     logic == 4433 || logic == 4602 ||
                     logic == 4460 || logic == 4605 ||
                     logic == 4461 || logic == 4606 ||
                     logic == 4462 || logic == 4607);
            SET_NUM(ref ten_buf, ten_buf - 12);
            HOKEN_END_IF();
            HOKEN_ELSE();
            HOKEN_IF((logic == 4431) || (logic == 4432) || (logic == 4433) || (logic == 4460) || (logic == 4461) || (logic == 4462));
            HOKEN_IF((logic == 4431) || (logic == 4432) || (logic == 4433));
            SET_NUM(ref now_ten, ((now_ten - jyu_tensu_100 - 10) / 10 * 5 + 9300));
            ADD(ref now_ten, ((jyu_tensu_100 - 2200) / 100) * 25);
            ADD(ref now_ten, jyu_tensu_1);
            HOKEN_ELSE_IF((logic == 4460) || (logic == 4461) || (logic == 4462));
            SET_NUM(ref now_ten, ((now_ten - jyu_tensu_100) / 10) + 9800);
            ADD(ref now_ten, ((jyu_tensu_100 - 4100) / 100) * 5);
            HOKEN_END_IF();
            HOKEN_IF(jyu_tensu_1 >= 5);
            SET_NUM(ref now_ten, now_ten - 1);  //端数
            HOKEN_END_IF();
            SET_NUM(ref ten_buf, ten_buf - 12);
            HOKEN_END_IF();
            HOKEN_END_IF();
            // tokutei comes last in the chain and mirrors youshi_flg, with bases 9400/9900 and
            // 90%.
            HOKEN_ELSE_IF(HOKEN_EXIST(tokutei));
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), strDefine.H1710_START_DATE, strDefine.KEISAN_END_DATE));
            //要介護認定以前は加算があると算定しない。
            HOKEN_IF(logic == 4989 || logic == 4991 ||
                     logic == 4433 || logic == 4602 ||
                     logic == 4462 || logic == 4607);
            SET_NUM(ref ten_buf, R4SHA5NYU(ten_buf * 0.9));
            HOKEN_END_IF();
            HOKEN_ELSE();
            HOKEN_IF((logic == 4433) || (logic == 4462));
            HOKEN_IF(logic == 4433);
            SET_NUM(ref now_ten, ((now_ten - 2410) / 10) * 5 + 9400);
            ADD(ref now_ten, jyu_tensu_1);
            HOKEN_ELSE_IF(logic == 4462);
            SET_NUM(ref now_ten, ((now_ten - 4300) / 10) + 9900);
            HOKEN_END_IF();
            HOKEN_IF(jyu_tensu_1 >= 5);
            SET_NUM(ref now_ten, now_ten - 1);  //端数
            HOKEN_END_IF();
            SET_NUM(ref ten_buf, R4SHA5NYU(ten_buf * 0.9));
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();
            //要支援
            //施設（第１）
            toushi = SBL_SEARCH_1_BY_LC(rec, 5695, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            //施設（第２）
            dogyou = SBL_SEARCH_1_BY_LC(rec, 5696, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            //施設（第３）
            toushi_oya = SBL_SEARCH_1_BY_LC(rec, 5697, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            //施設（第４）
            youshi_flg = SBL_SEARCH_1_BY_LC(rec, 4437, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            //施設（第５）
            hanshin = SBL_SEARCH_1_BY_LC(rec, 14551, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // The five variables are reused for a second set of searches (5695, 5696, 5697, 4437,
            // 14551), which runs outside the date-range block. toushi, dogyou and toushi_oya form
            // one HOKEN_IF/HOKEN_ELSE_IF chain, while youshi_flg and hanshin each have their own
            // HOKEN_IF.
            HOKEN_IF(HOKEN_EXIST(toushi));
            // Each hit is booked on its own record with a fixed code and the absolute MASTER_TEN,
            // and its id_sum is set to the negated value, so id_sum ends at zero or below. A
            // master value of −120 or 120 books 120 and sets id_sum to −120.
            SET_NUM(ref master_ten, System.Math.Abs(MASTER_TEN(toushi)));
            SET_HOKEN_KU_DENCD(toushi, 532601);
            SBL_SANTEI(toushi, rec, 5695, master_ten, 1);	//保険算定保存
            hoken[toushi].id_sum = -master_ten;

            // dogyou and toushi_oya also require GET_KEISAN_DATE() to be below a fixed cutoff, and
            // each has its own cutoff.
            HOKEN_ELSE_IF(HOKEN_EXIST(dogyou) && GET_KEISAN_DATE() < 20080401);
            SET_NUM(ref master_ten, System.Math.Abs(MASTER_TEN(dogyou)));
            SET_HOKEN_KU_DENCD(dogyou, 532602);
            SBL_SANTEI(dogyou, rec, 5696, master_ten, 1);	//保険算定保存
            hoken[dogyou].id_sum = -master_ten;

            HOKEN_ELSE_IF(HOKEN_EXIST(toushi_oya) && GET_KEISAN_DATE() < 20070401);
            SET_NUM(ref master_ten, System.Math.Abs(MASTER_TEN(toushi_oya)));
            SET_HOKEN_KU_DENCD(toushi_oya, 532603);
            SBL_SANTEI(toushi_oya, rec, 5697, master_ten, 1);	//保険算定保存
            hoken[toushi_oya].id_sum = -master_ten;

            HOKEN_END_IF();

            HOKEN_IF(HOKEN_EXIST(youshi_flg));
            SET_NUM(ref master_ten, System.Math.Abs(MASTER_TEN(youshi_flg)));
            SET_HOKEN_KU_DENCD(youshi_flg, 532700);
            SBL_SANTEI(youshi_flg, rec, 4437, master_ten, 1);	//保険算定保存
            hoken[youshi_flg].id_sum = -master_ten;
            HOKEN_END_IF();

            HOKEN_IF(HOKEN_EXIST(hanshin));
            SET_NUM(ref master_ten, System.Math.Abs(MASTER_TEN(hanshin)));
            SET_HOKEN_KU_DENCD(hanshin, 532834);
            SBL_SANTEI(hanshin, rec, 14551, master_ten, 1);	//保険算定保存
            hoken[hanshin].id_sum = -master_ten;
            HOKEN_END_IF();

            //広域・野田・松戸・市川・成田はここで特別点を加算する
            ADD(ref ten_buf, jyu_tensu);

            // A total of zero or less means nothing is billed: the optional full-amount warning goes
            // out and the record is marked invalid with HO_MUKOU.
            HOKEN_IF(ten_buf > 0);
            // The final code is now_ten plus 530000, so an unrewritten 2312 gives 532312.
            ADD(ref now_ten, 530000);
            SET_HOKEN_KU_DENCD(rec, now_ten);	//新保険者
            SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1, logic, ten_buf);	//保険算定保存
            HOKEN_ELSE();


            // This is a plain C# if, so Hoken7Mode alone decides whether the block runs, and
            // zengaku is built the same way as in SBL4421HP.
            if (strDefine.Hoken7Mode)
            {
                bool zengaku = hoken[rec].HOKEN_GAI() == 0
                    && (!HO_FLAG() || ((ISBLFunction)strDefine.SBLF).MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) == 0)
                    && (byte)GET_NUM_hoken_mode(0) == 1;
                HOKEN_IF(zengaku);
                SET_NUM(ref HowToCalc, strDefine.halgo20_tmpstr4c);	//1:全額算定のときに出力する文字列の定数
                OUT_WARNINGMSG(HowToCalc);
                HOKEN_END_IF();
            }

            // Passes HO_MUKOU for this record and logic to SBL_JYOUTAI_KETUSTEI, whether or not
            // the warning was sent.
            SBL_JYOUTAI_KETUSTEI(rec, logic, strDefine.HO_MUKOU);
            HOKEN_END_IF();

        }
    }
}
