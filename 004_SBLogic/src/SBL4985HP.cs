/*
 * Builds a service code and a point total for the current record from its care level, adjusts both
 * according to related entries, and then records the result. CalcHP defers to the base.
 * CalcHP_Core works on the base's rec, logic and hoken: the level yields code 4101 plus an offset,
 * and a points value from KAIGO_GETTEN. Five lookups are then tested in a fixed order, and the
 * first one present picks a reduction whose form changes at H1710_START_DATE. A non-zero total is
 * stored with 230000 added to the code; a zero total may raise a warning and ends in
 * SBL_JYOUTAI_KETUSTEI with HO_MUKOU.
 */
using SailBoatLib;
using SBLBase;
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("88184dec-5914-4684-a287-5c5c1005365c")]
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL4985HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-4985" };
        private string[] MyReadPast = new string[] { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL4985HP() : base()
        {
        }

        public override UInt32[] GetLogicsHP()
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
            int hKouki = 0;
            int hSeikyu = 0;
            int hCheck = 0;
            int hKokuhoSatei = 0;
            // kobetu starts at -1 where the other lookups start at 0, but its search assignment
            // replaces that value before HOKEN_EXIST reads it.
            int kobetu = -1;
            int YoukaigoKubun = 0;
            int totalten = 0;
            int serv_ku = 0;

            int keep_ten = 0;
            double shichari = 0d;
            double shichari_2 = 0d;
            double gokei_ten = 0d;
            string tmpstr = null;

            // The care level picks both the last two digits of the service code and the point pair
            // handed to KAIGO_GETTEN. If no branch below applies, serv_ku stays 4101 and totalten
            // stays 0.
            YoukaigoKubun = GET_YOUKAIGO_KUBUN(rec);

            // 「G014」(業務)の記録 
            serv_ku = 4101;

            // 合計点数
            totalten = 0;

            // 要介護度区分 + 要介護度別合計点数取得
            HOKEN_IF(YoukaigoKubun == HokenDefined.YOUKAIGO_SHIEN);
            {
                // C# always enters a braced block after a HOKEN_IF or HOKEN_ELSE_IF call. Only
                // those helpers and the ADD and SET_NUM calls inside can make a branch selective,
                // so a plain statement added inside such a block would run in every case. The
                // support level adds 1, giving 4102.
                ADD(ref serv_ku, 1);
                // Each level hands KAIGO_GETTEN two -1 arguments and its own point pair, and both
                // values in the pair rise with the level.
                SET_NUM(ref totalten, KAIGO_GETTEN((-1), (-1), 973, 944));
            }
            HOKEN_ELSE_IF(YoukaigoKubun == HokenDefined.YOUKAIGO_1);
            {
                // Levels 1 to 5 add 11, 21, 31, 41 and 51, giving 4112 to 4152: the tens digit
                // follows the level and the last digit is 2 in each case.
                ADD(ref serv_ku, 11);
                SET_NUM(ref totalten, KAIGO_GETTEN((-1), (-1), 1016, 1116));
            }
            HOKEN_ELSE_IF(YoukaigoKubun == HokenDefined.YOUKAIGO_2);
            {
                ADD(ref serv_ku, 21);
                SET_NUM(ref totalten, KAIGO_GETTEN((-1), (-1), 1087, 1213));
            }
            HOKEN_ELSE_IF(YoukaigoKubun == HokenDefined.YOUKAIGO_3);
            {
                ADD(ref serv_ku, 31);
                SET_NUM(ref totalten, KAIGO_GETTEN((-1), (-1), 1157, 1280));
            }
            HOKEN_ELSE_IF(YoukaigoKubun == HokenDefined.YOUKAIGO_4);
            {
                ADD(ref serv_ku, 41);
                SET_NUM(ref totalten, KAIGO_GETTEN((-1), (-1), 1228, 1348));
            }
            HOKEN_ELSE_IF(YoukaigoKubun == HokenDefined.YOUKAIGO_5);
            {
                ADD(ref serv_ku, 51);
                SET_NUM(ref totalten, KAIGO_GETTEN((-1), (-1), 1298, 1415));
            }
            HOKEN_END_IF();

            // Integer division truncates before the value is widened to double. For 4132, shichari
            // is 4132 / 100 * 100 = 4100, shichari_2 is 32 and gokei_ten is 2.
            SET_NUM(ref shichari, serv_ku / 100 * 100); //四捨五入の為
            SET_NUM(ref shichari_2, serv_ku % 100); //四捨五入の為
            // gokei_ten is taken once from the code before any rewrite and is not recomputed.
            // Every later "gokei_ten >= 5" test therefore reads this digit, not the rewritten
            // code's digit.
            SET_NUM(ref gokei_ten, serv_ku % 10);

            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H15_START_DATE, HokenDefined.KEISAN_END_DATE));
            {
                // Looks up the related codes 5481 to 5485 with identical trailing arguments. The
                // HOKEN_EXIST chain tests them in the order hKouki, hSeikyu, hCheck, hKokuhoSatei,
                // kobetu, so the earliest one present decides the adjustment.
                hKouki = SBL_SEARCH_1_BY_LC(rec, 5481, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                hSeikyu = SBL_SEARCH_1_BY_LC(rec, 5482, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                hCheck = SBL_SEARCH_1_BY_LC(rec, 5483, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                hKokuhoSatei = SBL_SEARCH_1_BY_LC(rec, 5484, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                kobetu = SBL_SEARCH_1_BY_LC(rec, 5485, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

                //↓↓↓↓↓H17.10 ↓↓ 
                HOKEN_IF(HOKEN_EXIST(hKouki));
                {
                    // Each logic group swaps a fixed base for a new one and keeps the level
                    // digits. For example, logic 4418 with 4112 gives 4112 - 4100 + 8500 = 8512.
                    HOKEN_IF((logic == 4405) | (logic == 4406) | (logic == 4407));
                    {
                        SET_NUM(ref serv_ku, serv_ku - 2200 + 8000); //'介護予防通所リハビリテーション費（Ⅰ）（７０／１００）(Yobo 7%ol/)
                    }
                    HOKEN_ELSE_IF(logic == 4413 | logic == 4414);
                    {
                        SET_NUM(ref serv_ku, serv_ku - 3100 + 8300); //'介護予防短期入所療養介護費（ユニット型のものを除く）（７０／１００）(Yobo 9%ol KY)
                    }
                    HOKEN_ELSE_IF((logic == 4418) | (logic == 4419) | (logic == 4420));
                    {
                        SET_NUM(ref serv_ku, serv_ku - 4100 + 8500); //'介護予防通所介護費、（７０／１００）(Yobo  5%olT)
                    }
                    HOKEN_ELSE_IF(logic == 4423);
                    {
                        SET_NUM(ref serv_ku, serv_ku - 5100 + 8800); //'介護予防認知症対応型通所介護費（７０／１００）(Yobo 8% Kuth)
                    }

                    HOKEN_END_IF();

                    //7から8の計算に係数乗
                    HOKEN_IF(gokei_ten >= 5);
                    {
                        // Steps the rewritten code down by one when the earlier digit is 5 or
                        // more.
                        SET_NUM(ref serv_ku, serv_ku - 1);
                    }
                    HOKEN_END_IF();

                    // Scales the points to 70% before R4SHA5NYU, so a total of 1016 becomes
                    // R4SHA5NYU(711.2).
                    SET_NUM(ref totalten, R4SHA5NYU(totalten * 0.7));
                }
                HOKEN_ELSE_IF(HOKEN_EXIST(hSeikyu));
                {
                    //改定対応
                    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE));
                    {
                        //栄養総合評価加算
                        HOKEN_IF((logic == 4992) | (logic == 4994) | (logic == 4407) | (logic == 4982) | (logic == 4420) | (logic == 4987));
                        {
                            // From H1710_START_DATE onward this branch scales the points to 70%
                            // for the six listed logic codes and leaves serv_ku as the level set
                            // it. The older path below also rewrites the code.
                            SET_NUM(ref totalten, R4SHA5NYU(totalten * 0.7));
                        }
                        HOKEN_END_IF();
                    }
                    HOKEN_ELSE();
                    {
                        // Before H1710_START_DATE only logic 4407 and 4420 are adjusted. For
                        // example, 4420 with 4132 gives 4132 - 4300 + 9500 = 9332.
                        HOKEN_IF((logic == 4407) | (logic == 4420));
                        {
                            HOKEN_IF(logic == 4407);
                            {
                                SET_NUM(ref serv_ku, serv_ku - 2400 + 9000);
                                //'介護予防通所リハビリテーション費（Ⅰ）（７０／１００）
                                //'＋経口移行加算　９００　見守り機器 500
                            }
                            HOKEN_ELSE_IF(logic == 4420);
                            {
                                SET_NUM(ref serv_ku, serv_ku - 4300 + 9500);
                                //'介護予防通所介護費、（７０／１００）
                                //'＋経口移行加算　９００　見守り機器 500
                            }
                            HOKEN_END_IF();

                            //7から9の計算に係数乗
                            HOKEN_IF(gokei_ten >= 5);
                            {
                                SET_NUM(ref serv_ku, serv_ku - 1);
                            }
                            HOKEN_END_IF();

                            SET_NUM(ref totalten, R4SHA5NYU(totalten * 0.7));
                        }
                        HOKEN_END_IF();
                    }
                    HOKEN_END_IF();
                }
                HOKEN_ELSE_IF(HOKEN_EXIST(hCheck));
                {
                    //改定対応
                    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE));
                    {
                        //栄養総合評価加算
                        HOKEN_IF((logic == 4992) | (logic == 4994) | (logic == 4407) | (logic == 4982) | (logic == 4420) | (logic == 4987));
                        {
                            // This branch has the same shape as the hSeikyu branch, but at 90% and
                            // with bases 9100 and 9600; a total of 1087 becomes R4SHA5NYU(978.3).
                            SET_NUM(ref totalten, R4SHA5NYU(totalten * 0.9));
                        }
                        HOKEN_END_IF();
                    }
                    HOKEN_ELSE();
                    {
                        HOKEN_IF((logic == 4407) | (logic == 4420));
                        {
                            HOKEN_IF(logic == 4407);
                            {
                                SET_NUM(ref serv_ku, serv_ku - 2400 + 9100);
                                //'介護予防通所リハビリテーション費（Ⅰ）（９０／１００）
                                //'＋経口移行加算　９００　見守り機器 500
                            }
                            HOKEN_ELSE_IF(logic == 4420);
                            {
                                SET_NUM(ref serv_ku, serv_ku - 4300 + 9600);
                                //'介護予防通所介護費、（９０／１００）
                                //'＋経口移行加算　９００　見守り機器 500
                            }
                            HOKEN_END_IF();

                            //7から9の計算に係数乗
                            HOKEN_IF(gokei_ten >= 5);
                            {
                                SET_NUM(ref serv_ku, serv_ku - 1);
                            }
                            HOKEN_END_IF();

                            SET_NUM(ref totalten, R4SHA5NYU(totalten * 0.9));
                        }
                        HOKEN_END_IF();
                    }
                    HOKEN_END_IF();
                }
                HOKEN_ELSE_IF(HOKEN_EXIST(hKokuhoSatei));
                {
                    //改定対応
                    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE));
                    {
                        //５％減算 ５分以上
                        HOKEN_IF((logic == 4405) | (logic == 4406) | (logic == 4407) | (logic == 4608) | (logic == 4609) | (logic == 4982) | (logic == 4418) | (logic == 4419) | (logic == 4420) | (logic == 4985) | (logic == 4986) | (logic == 4987) | (logic == 4992) | (logic == 4994));
                        {
                            // In the newer period this branch subtracts a flat 12 points instead
                            // of scaling, for the fourteen listed logic codes. A total of 0 would
                            // become -12 and so pass the non-zero check below.
                            SET_NUM(ref totalten, totalten - 12);
                        }
                        HOKEN_END_IF();
                    }
                    HOKEN_ELSE();
                    {
                        HOKEN_IF((logic == 4405) | (logic == 4406) | (logic == 4407) | (logic == 4418) | (logic == 4419) | (logic == 4420));
                        {
                            HOKEN_IF((logic == 4405) | (logic == 4406) | (logic == 4407));
                            {
                                // Replaces the hundreds part with 9200, then adds 60 for each
                                // hundred of shichari above 2200. For 4112 this gives 9212 plus
                                // (4100 - 2200) / 100 * 60 = 1140, so 10352.
                                SET_NUM(ref serv_ku, serv_ku - shichari + 9200d);
                                ADD(ref serv_ku, (shichari - 2200) / 100.0 * 60d);
                            }
                            HOKEN_ELSE_IF(logic == 4418 | logic == 4419 | logic == 4420);
                            {
                                // Same pattern measured from 4100: with shichari 4100 the added
                                // term is 0, so 4132 becomes 9732.
                                SET_NUM(ref serv_ku, serv_ku - shichari + 9700d);
                                ADD(ref serv_ku, (shichari - 4100) / 100.0 * 60d);
                            }
                            HOKEN_END_IF();

                            //7から9の計算に係数乗
                            HOKEN_IF(gokei_ten >= 5);
                            {
                                SET_NUM(ref serv_ku, serv_ku - 1);
                            }

                            HOKEN_END_IF();

                            // The older period also subtracts the flat 12 points, after the code
                            // rewrite.
                            SET_NUM(ref totalten, totalten - 12);
                        }
                        HOKEN_END_IF();
                    }
                    HOKEN_END_IF();
                }
                HOKEN_ELSE_IF(HOKEN_EXIST(kobetu));
                {
                    //改定対応
                    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE));
                    {
                        //栄養総合評価加算
                        HOKEN_IF((logic == 4992) | (logic == 4994) | (logic == 4407) | (logic == 4982) | (logic == 4420) | (logic == 4987));
                        {
                            // The kobetu branch mirrors hCheck: 90% in the newer period, and bases
                            // 9400 and 9900 before it.
                            SET_NUM(ref totalten, R4SHA5NYU(totalten * 0.9));
                        }
                        HOKEN_END_IF();
                    }
                    HOKEN_ELSE();
                    {
                        HOKEN_IF((logic == 4407) | (logic == 4420));
                        {
                            HOKEN_IF(logic == 4407);
                            {
                                // For example, logic 4407 with 4142 gives 4142 - 2400 + 9400 =
                                // 11142.
                                SET_NUM(ref serv_ku, serv_ku - 2400 + 9400);
                                //'介護予防通所リハビリテーション費（Ⅰ）（９０／１００）
                                //'＋経口移行加算　９００　見守り機器 500
                            }
                            HOKEN_ELSE_IF(logic == 4420);
                            {
                                SET_NUM(ref serv_ku, serv_ku - 4300 + 9900);
                                //'介護予防通所介護費、（９０／１００）
                                //'＋経口移行加算　９００　見守り機器 500
                            }
                            HOKEN_END_IF();

                            //7から9の計算に係数乗
                            HOKEN_IF(gokei_ten >= 5);
                            {
                                SET_NUM(ref serv_ku, serv_ku - 1);
                            }
                            HOKEN_END_IF();

                            SET_NUM(ref totalten, R4SHA5NYU(totalten * 0.9));
                        }
                        HOKEN_END_IF();
                    }
                    HOKEN_END_IF();
                }
                HOKEN_END_IF();
                //↑↑↑↑↑/H17.10 ↑↑ 
            }
            HOKEN_END_IF();

            // ↓処遇改善加算分
            ADD(ref totalten, keep_ten);

            // 記録の中身をチェック
            HOKEN_IF(totalten != 0);
            {
                // For a non-zero total, 230000 is added to the code (9332 becomes 239332) and
                // stored for rec. SBL_SANTEI_CK then receives the adjusted totalten rather than
                // the record's master points.
                ADD(ref serv_ku, 230000);
                SET_HOKEN_KU_DENCD(rec, serv_ku);
                SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1, logic, totalten);
            }
            HOKEN_ELSE();
            {
                //７４歳特例対象者減算（一体的サービス）
                if (HokenDefined.Hoken7Mode)
                {
                    // Hoken7Mode is a plain C# if, unlike the HOKEN_* calls. The && terms stop at
                    // the first false one, and MI_SBL_GET_RONRI_KEKKA runs only when HO_FLAG() is
                    // true; a false flag counts as 0. The warning needs HOKEN_GAI() of 0, that
                    // result of 0, and a hoken mode of 1 after the byte cast.
                    HOKEN_IF((hoken[rec].HOKEN_GAI() == 0) && ((HO_FLAG() ? ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) : 0) == 0) && ((byte)GET_NUM_hoken_mode(0) == 1));
                    {
                        SET_NUM(ref tmpstr, HokenDefined.halgo20_tmpstr4b);
                        OUT_WARNINGMSG(tmpstr);
                    }
                    HOKEN_END_IF();
                }
                // Runs for a zero total whether or not the warning was issued, passing HO_MUKOU
                // for this record and logic code.
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            }
            HOKEN_END_IF();
        }
    }
}
