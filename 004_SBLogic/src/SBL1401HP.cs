/*
 * Computes a points value for logic 1401 and then either passes it on through an add-on check or
 * marks a related record invalid. ReadPast supplies three entries that name codes 1083, 1401 and
 * 2302, and 2302 is searched for again in CalcHP_Core. The points start from GETTEN variant 1.
 * Depending on which of 7002, 6049 and 7003 exist and on the calculation date, they are replaced
 * by variant 3 or reduced by variant 2. A hit on 2830 sets them to zero. Everything from the first
 * HOKEN_IF runs under one outer condition that is closed by the last HOKEN_END_IF.
 */
using SBLBase;
using SailBoatLib;
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("b0fba2ba-3d23-4e81-9ec7-899c95d3bbe9")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1401HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = new string[]{
                "0-1401"
            };
        string[] MyReadPast = new string[]{
                "1401,月,0,1,1083,0,0,0,1",
                "1401,月,0,1,1401,0,0,0,1",
                "1401,月,0,1,2302,0,0,0,1"
            };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1401HP()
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

        public override void Init(Object[] oVT)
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
            return (MySBPhase);
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        //●前段階予約があるため外部に公開しないように
        protected override void CalcHP_Core()
        {
            int kensu = 0;
            int kensu2 = 0;
            int hutei_rec = 0;
            int sho_nissu_correct = 0;
            int before_upper_kasan_rec = 0;

            // The outer branch is taken when the calculation date lies in the H1804 range or when
            // no valid 6031 record is found. It stays open until the final HOKEN_END_IF, so the
            // searches and the add-on decision below belong to it.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.KEISAN_END_DATE) || HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 6031, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
                // sho_nissu_correct holds the working points value for the rest of the method. It
                // starts from the variant 1 value with TEN_KEN_HAN_KETUEKI.
                SET_NUM(ref sho_nissu_correct, (int)GETTEN(rec, 1401, 72, 1001, 1, HokenDefined.TEN_KEN_HAN_KETUEKI()));

                // C# precedence groups this as (7002 and 6049 both found) or 7003 found, so 7003
                // alone is enough.
                HOKEN_IF( HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7002, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6049, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
                        || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7003, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) );
                    // From the H10 start date on, the value is replaced by variant 3. Before that
                    // date it is reduced by variant 2, so for example 100 minus 20 leaves 80.
                    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H10_START_DATE, HokenDefined.KEISAN_END_DATE));
                        SET_NUM(ref sho_nissu_correct, (double)GETTEN(rec, 1401, 72, 1001, 3, HokenDefined.TEN_KEN_HAN_JYUTEN()));
                    HOKEN_ELSE();
                        SET_NUM(ref sho_nissu_correct, sho_nissu_correct - (int)GETTEN(rec, 1401, 72, 1001, 2, HokenDefined.TEN_KEN_HAN_DEF()));
                    HOKEN_END_IF();
                HOKEN_END_IF();
                // This check runs after the adjustment above, so a 2830 hit zeroes the value
                // whichever branch was taken.
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 2830, 2, 0, 80, 0, 96, 0, 0, 0, 0, 0)));
                    //補食の小児特別指導加算を請求していたら小児特定療養費を無効にする // 18/04
                    SET_NUM(ref sho_nissu_correct, 0);//	
                HOKEN_END_IF();

            // The 2302 result and the two 5907 results differ only in their last two arguments
            // (1,1 and 57,57). All three are used only by the decision that follows.
            before_upper_kasan_rec = SBL_SEARCH_1_BY_LC(rec, 2302, 2, 0, 80, 0, 96, 0, 0, 0, 0, 0);
            kensu = SBL_SEARCH_1_BY_LC(rec, 5907, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 1, 1);
            kensu2 = SBL_SEARCH_1_BY_LC(rec, 5907, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 57, 57);

            //小児食止めようの医薬品算定で、加算を入れるが、請求入りばエラー対象と可 20140418
            HOKEN_IF( SBLBase.HokenDefined.kasan_handan && sho_nissu_correct != 0 && HOKEN_NOT_EXIST(before_upper_kasan_rec)
                    && (!HOKEN_EXIST(kensu) || hoken[kensu].MASTER_TEN()!=1) && HOKEN_NOT_EXIST(kensu2) );

                ((IMCINF04)HokenDefined.HC04).MI_CHECKANDMAKE_HOKEN_CHIGAI_MUSHI_2(PHALGO_STRUCT(), rec, logic, RET_HO_FLAG(), HokenDefined.R_CAL_1M | HokenDefined.R_MUKOU_MUSHI_REC, HokenDefined.KENTAIHANDAN, 1001, ((IMCINF07)HokenDefined.HC07).GetKUName((short)HokenDefined.KENTAIHANDAN, 1001), sho_nissu_correct);
            // This branch is reached when the add-on call is skipped and a 5907 record with 57,57
            // exists. The add-on condition requires a non-zero value and no 2302 record. It
            // indexes hoken[kensu] only after HOKEN_EXIST(kensu), because the || short-circuits.
            HOKEN_ELSE_IF(HOKEN_EXIST(kensu2));
                // The 1001 record found under KENTAIHANDAN is the same code that the add-on call
                // above would create.
                hutei_rec = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.KENTAIHANDAN, 1001, -1, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                HOKEN_IF(HOKEN_EXIST(hutei_rec));
                    SBL_JYOUTAI_KETUSTEI(hutei_rec, logic, SBLBase.HokenDefined.HO_MUKOU);
                HOKEN_END_IF();
            HOKEN_END_IF();
            // Closes the outer date/6031 condition opened at the start of the method.
            HOKEN_END_IF();
        }

    }
}
