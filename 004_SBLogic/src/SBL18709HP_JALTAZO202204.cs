/*
 * Sorts the current record for logic 0-18709 into kubun 0, 1 or 2 by how many days its date lies
 * after a start date kept in an ID_SUUJI_SHUSHOKU record. That record is created and labelled 開始日
 * when it is missing, provided bit 0 of id_hogai is clear. The kubun selects the points through
 * GETTEN_CODE and is also stored with SETDENCD_LOC. After that, a logic 16764 record found from
 * the current record is calculated at its own MASTER_TEN within the first six days, or set to
 * HO_MUKOU after that.
 */
namespace SBLogic
{
    using System;
    using SailBoatLib;
    using SBLBase;

	public class SBL18709HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204, ISBLogicHP
    {
        /// <summary>自ロジック番号</summary>
        string[] MyLogic = new string[] { "0-18709" };
        /// <summary>自ロジック読み込み対象日付</summary>
        string[] MyReadPast = new string[] { };

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL18709HP_JALTAZO202204()
        {
        }

        public override short SBPhase()
        {
            return MySBPhase;
        }
 
        public override uint[] GetLogicsHP() {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast() {
            return MyReadPast;
        }

        protected override void CalcHP_Core()
        {
            int targRec = REC();		//対象データ
            uint myLogic = GetChildLogic();         //子ロジック(数式項目・枝番付き)

            int SuujiShushokuID = SBL_SEARCH_1_BY_CODE(targRec, HokenDefined.ID_SUUJI_SHUSHOKU, 0, 0,
                6, 0, 0, 0,
                0, HokenDefined.R_MUKOU_MUSHI_REC, 0,
                0, 0, 0);

            // The start-date record is added only when none exists and bit 0 of id_hogai is zero;
            // an odd id_hogai leaves it missing.
            if (HOKEN_NOT_EXIST(SuujiShushokuID))
            {
                if ((hoken[targRec].id_hogai & 1) == 0)
                {
                    KASAN_AND_SETLOC_LOGIC(HokenDefined.ID_SUUJI_SHUSHOKU, 0, 0, ref SuujiShushokuID, (int)myLogic);
                    // When HO_FLAG() is true the current position is read again from REC(), so
                    // targRec stays valid for the later steps.
                    if (HO_FLAG() == true)
                    {
                        targRec = REC();
                    }
                    SET_SUUJI_SHUSHOKU(SuujiShushokuID, HokenDefined.TANNI_JIKOKU, "開始日");
                }
            }

            // 文章要件の判定
            // 診療開始日から６日以内
            bool within6D = true;
            // ７日以上経過していないか
            bool notPassedD7D = true;
            // １４日以上経過していないか
            bool notPassedD14D = true;

            // 診療開始日を取得する
            #region 診療開始日の取得タスク

           if (HOKEN_EXIST(SuujiShushokuID))
            {
                try
                {
                    int[] shoriYMD = new int[3];

                    // CHECK_KIKANNAI_GETKIKAN fills shoriYMD as year, month and day, and that
                    // start date is turned into the DateTime below.
                    CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_ALL_B, SuujiShushokuID, ref shoriYMD);

                    System.DateTime shoriDate = new DateTime(shoriYMD[0], shoriYMD[1], shoriYMD[2]);

                    // 診療開始日の６日後
                    System.DateTime shinryoStartPlus6D = shoriDate.AddDays(6);
                    // 診療開始日の１３日後
                    System.DateTime shinryoStartPlus13D = shoriDate.AddDays(13);

                    // 処理対象日
                    DateTime checkDate = new DateTime(
                        (int)this.hoken[targRec].year + 1900,
                        (int)this.hoken[targRec].month,
                        (int)this.hoken[targRec].day);

                    // within6D stays true when the check date is on or before the sixth day
                    // after the start date.
                    if (checkDate > shinryoStartPlus6D)
                    {
                        within6D = false;
                    }

                    // This uses the same six-day bound as within6D, so the two flags always end up
                    // equal.
                    if (checkDate > shinryoStartPlus6D)
                    {
                        notPassedD7D = false;
                    }

                    // Any exception, for example when DateTime rejects the values read above,
                    // leaves all three flags true and so gives kubun 0.
                    if (checkDate > shinryoStartPlus13D)
                    {
                        notPassedD14D = false;
                    }
                }
                catch
                {
                    // 何もしない
                }
             }
            #endregion 診療開始日の取得タスク

            // Example: with a start on day 1 and a check on day 8, day 8 is later than day 7, so
            // notPassedD7D is false. It is not later than day 14, so notPassedD14D stays true and
            // kubun becomes 1. A check on day 15 gives kubun 2.
            int kubun = 0;
            if (notPassedD7D)
            {   // ７日以上経過していないか
                kubun = 0;
            }
            else if (notPassedD14D)
            {   // １４日以上経過していないか
                kubun = 1;
            }
            else
            {
                kubun = 2;
            }

            // The calculation runs even when no start-date record exists; in that case the flags
            // keep their defaults and kubun is 0.
            SBL_SANTEI(targRec, targRec, myLogic, (int)GETTEN_CODE(
                hoken[targRec].SHOCHI_ID3(), hoken[targRec].SHOCHI_NCODE(), kubun, 0.0),
                (int)1);

            // The same kubun is stored on the record, so the stored value always matches the one
            // used for the point lookup.
            SETDENCD_LOC(targRec, kubun);

            // 100点算定で別に「補」レセがあって  かつ   別に「補」レセが算定対象としているもの
            uint hogaiExistTargetBetsuLogic = 16764;      //JLAC10: [在医総管]共同利用型医療機器を用いた遠隔画像診断に係る画像認識処理
            int hogaiExistTargetBetsuLogicRec = SBL_SEARCH_1_BY_LC((int)targRec,
                hogaiExistTargetBetsuLogic,
                6, 0, 0, 0,
                0, 0, 0,
                0, 0, 0);

            // The 16764 record is handled only when it exists. Within six days it is calculated,
            // and from day 7 on it is marked HO_MUKOU instead.
            if (HOKEN_EXIST(hogaiExistTargetBetsuLogicRec))
            {
                if (within6D)
                {   // 卸値をもとに算定
                    SBL_SANTEI(hogaiExistTargetBetsuLogicRec, targRec, hogaiExistTargetBetsuLogic,
                        MASTER_TEN(hogaiExistTargetBetsuLogicRec), (int)1);
                }
                else
                {
                    SBL_JYOUTAI_KETUSTEI(hogaiExistTargetBetsuLogicRec, hogaiExistTargetBetsuLogic, HokenDefined.HO_MUKOU);
                }
            }
        }
    }
}
