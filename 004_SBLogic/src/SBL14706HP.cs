/*
 * Checks and scores codes 14706 and 14707 under a waiting-period rule. CalcHP_Core takes the visit
 * date from comeh_no and searches for 5523; in Hoken7Mode with no match, it sets up a numeric
 * entry through SET_SUUJI_SHUSHOKU. It reads the period from CHECK_KIKANNAI_GETKIKAN and zeroes
 * wNum when the visit falls before the first of the seventh month after the period start. A
 * positive wNum goes to SBL_SANTEI_CK and SBL_MUKOU_KO_LC_REIGAI with per-code arguments; zero
 * sets HO_MUKOU.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	[ Guid("8A9E72AD-69D9-45d0-BC27-7A4897735B0D"),ClassInterface(ClassInterfaceType.None),AutomationProxy(false)]
	public class SBL14706HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		string[] MyLogic = {"0-14706", "0-14707"};
		/// <summary>
		/// The five entries tie 14706, 14707 and 5523 together, the same 5523 that CalcHP_Core
		/// searches for.
		/// </summary>
		string[] MyReadPast = {"14706,月,0,1,14706,0,0,0,1", "14706,月,0,1,14707,0,0,0,1", "14707,月,0,1,14706,0,0,0,1", "14706,月,0,1,5523,0,0,0,1", "14707,月,0,1,5523,0,0,0,1"};
		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT; 

		public SBL14706HP()
		{
		}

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

        public override void CalcHP(int AlgoHandle,int AlgoRec,int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle,AlgoRec,Algologic,Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            int hoshu = 0;
            int[] lkikan = new int[3];
            int[] sy = new int[3];
            int wNum = 0, wkasan = 0;
            System.DateTime KikanKaishi, KikanSyuryo1, KikanSyuryo2;
            TimeSpan InDays = default(TimeSpan);
            string msg = null;

            // wNum starts at the record's MASTER_TEN, and the period check is the only place that
            // sets it to 0, so it carries the points used below.
            SET_NUM(ref wNum,hoken[rec].MASTER_TEN());

            GetYMDFromCvisit(hoken[rec].comeh_no, out sy[0], out sy[1], out sy[2]);

            KikanSyuryo2 = new System.DateTime(sy[0],sy[1],sy[2]);

            // hoshu holds the search result or, in Hoken7Mode with no match, the value from
            // wkasan; CHECK_KIKANNAI_GETKIKAN reads the period through it.
            hoshu = SBL_SEARCH_1_BY_LC(rec,5523,2,0,80,0,96,HokenDefined.R_MUKOU_MUSHI_REC,0,0,0,0);

            if (HokenDefined.Hoken7Mode)
            {
                HOKEN_IF(HOKEN_NOT_EXIST(hoshu));
                {
                    KASAN_AND_SETLOC(HokenDefined.ID_SUUJI_SHUSHOKU, 7, 0,ref wkasan);
                    if (HO_FLAG())
                    {
                        rec = REC();
                    }
                    SET_SUUJI_SHUSHOKU(wkasan, HokenDefined.TANNI_JIKOKU, "裁判所による通院決定日を入力してください");
                    //テンを持たないので、整数のテーブルへ格納
                    SET_NUM(ref hoshu, wkasan);
                }
                HOKEN_END_IF();
            }

            CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_ALL_B, hoshu, ref lkikan);

            try
            {
                // If lkikan does not hold a valid year, month and day, this constructor throws and
                // the empty catch skips the period check, leaving wNum unchanged.
                KikanKaishi = new DateTime(lkikan[0], lkikan[1], lkikan[2]);
                DateTime dtKikanSyuryo1 = KikanKaishi.AddMonths(7);
                // Builds the 1st of the month seven months after the start. A start on any day of
                // month M gives the 1st of M+7, so a visit on the last day of M+6 gives negative
                // Days and clears wNum, while a visit on the 1st of M+7 gives zero and keeps it.
                KikanSyuryo1 = new DateTime(dtKikanSyuryo1.Year, KikanKaishi.AddMonths(7).Month, 1);
                InDays = (KikanSyuryo2 - KikanSyuryo1);
                HOKEN_IF(InDays.Days < 0);
                {
                    SET_NUM(ref wNum, 0);
                    if (HokenDefined.Hoken7Mode)
                    {
                        SET_NUM(ref msg, (HokenDefined.GS.SBL_NUM_MESSAGEBOX ? "SBLogic:14706:01 " : "") + "急性憎悪包括管理料は中期又は後期通院対象者通院医学管理料を算定する、通院決定日から6月を経過する日の翌月以降でないと算定できません");
                        OUT_WARNINGMSG(msg);
                    }
                }
                HOKEN_END_IF();
            }
            catch (Exception)
            {
            }

            //点数
            HOKEN_IF(wNum > 0);
            {
                HOKEN_IF(logic == 14706);
                {
                    SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 1, logic, wNum);
                }
                //重複チェック
                {
                    int ptrIndex = rec;
                    uint localLogic = logic;
                    int loccolumn = 992;
                    uint[] array = new uint[2] {logic,0};

                    // Column 992 and the array holding this logic followed by 0 go in with the
                    // same numeric arguments as the SBL_SANTEI_CK call for 14706; the 14707 block
                    // repeats this with its own arguments.
                    SBL_MUKOU_KO_LC_REIGAI(ptrIndex, localLogic, (uint)loccolumn, array,2, 0, 80, 0, 96, 0);
                }
                HOKEN_ELSE_IF(logic == 14707);
                {
                    SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, wNum);
                }
                //重複チェック
                {
                    int ptrIndex = rec;
                    uint localLogic = logic;
                    int loccolumn = 992;
                    uint[] array = new uint[2] {logic,0};

                    SBL_MUKOU_KO_LC_REIGAI(ptrIndex, localLogic, (uint)loccolumn, array, 4, 0, 0, 0, 0, 0);
                } 
                HOKEN_END_IF();                
            }
            HOKEN_ELSE();
            {
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            }
            HOKEN_END_IF();
        }
	}
	}
