/*
 * Calculates logics 4931 and 4932. For 4932, the result is set directly to HO_YUKOU when two found
 * records carry different ones of five listed logics and have different bui values. Otherwise it
 * makes the same base-class call that SBL4920HP uses. The check walks pairs of found records,
 * takes each one's listed logic from GetChouonpaLogic and its bui values from GetKoBui, then
 * compares the bui values with SBL_IsSameBui.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Data;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    /// <summary>
    /// SBL4931HP の概要の説明です。
    /// </summary>
    [Guid("dea304d9-31a4-4e80-b785-4434db2c82b0")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4931HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-4931", "0-4932" };
        string[] MyReadPast = new string[] { };//UPDATE_HANDAN
        short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// SBL4931HP の新しいインスタンスを初期化します。
        /// </summary>
        public SBL4931HP()
        {
        }

        #region ISBLogicHP メンバ

        #region ISBLogicHP メンバ

        public override uint[] GetLogicsHP()
        {
            return (ParseMyLogic(MyLogic));
        }
        public override string[] ReadPast()
        {
            return (MyReadPast);
        }

        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        public override long STARTDATE()
        {
            return (base.STARTDATE());
        }

        public override long ENDDATE()
        {
            return (base.ENDDATE());
        }

        public override short SBPhase()
        {
            return (MySBPhase);
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // Because of the &&, CheckBetsuKensaBetsuBui runs only for 4932; 4931 always takes the
            // else branch.
            if (logic == HokenDefined.H4932_LOGIC && CheckBetsuKensaBetsuBui())
            {
                ((IMCINF07)HokenDefined.HC07).MI_SETRONRIKEKKA(this.PHALGO_STRUCT(), rec
                        , RET_HO_FLAG(), rec, (int)logic, HokenDefined.HO_YUKOU);
            }
            else
            {
                SBL_YUKOU_HI_TEN_LC(rec, 6, 0, 0, 0, 0, 0, logic, 1);
            }
        }

        private bool CheckBetsuKensaBetsuBui()
        {
            // loc has room for 10 positions, which the search below fills.
            Array loc = new int[10];

            // i is the count of found records, and each pair j<k is checked once; with 3 records
            // the pairs are (0,1), (0,2) and (1,2).
            for (int i = SBL_SEARCH_BY_LC(this.rec, this.logic, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref loc), j = 0; j < i; j++)
            {
                int l = (int)loc.GetValue(j);

                int logic1 = GetChouonpaLogic(l);
                // A record with none of the five logics returns 0 and is skipped as the first
                // member of a pair.
                if (logic1 != 0)
                {
                    for (int k = j + 1; k < i; k++)
                    {
                        int loc2 = (int)loc.GetValue(k);

                        int logic2 = GetChouonpaLogic(loc2);
                        // Pairs with the same listed logic are not compared, so only different
                        // logics on different bui return true.
                        if (logic2 != 0 && logic1 != logic2)
                        {
                            Array bui1 = GetKoBui(l);
                            Array bui2 = GetKoBui(loc2);
                            if (!SBL_IsSameBui(bui1, bui2))
                                return true;
                        }
                    }
                }
            }
            // Reached when no pair qualifies, including when fewer than two records are found.
            return false;
        }

        /// <summary>
        /// Returns the first of the five logics found from loc, in array order, or 0 if none is
        /// found.
        /// </summary>
        private int GetChouonpaLogic(int loc)
        {
            uint[] logicArray = new uint[] { HokenDefined.H18131_LOGIC, HokenDefined.H18132_LOGIC, HokenDefined.H18133_LOGIC, HokenDefined.H18134_LOGIC, HokenDefined.H18135_LOGIC };
            foreach (uint lgic in logicArray)
            {
                if (this.HOKEN_EXIST(SBL_SEARCH_1_BY_LC(loc, lgic, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
                    return (int)lgic;
            }

            return 0;
        }

        private Array GetKoBui(int loc)
        {
            // Unfilled slots stay 0, and idx stops at MAX_BUI_BUF - 1, so the last slot is never
            // written.
            Array kobui = Array.CreateInstance(typeof(int), HokenDefined.MAX_BUI_BUF);
            int team = hoken[loc].id_4;

            int idx = 0;
            // Walks forward from the record after loc while id_4 stays the same, and stops early
            // at the next record that carries one of the five logics.
            for (int i = loc + 1; hoken[i].id_4 == team; i++)
            {
                if (GetChouonpaLogic(i) != 0)
                    break;
                // Only records whose id_9 equals ID_BUI contribute their id_6 value.
                if (hoken[i].id_9 == HokenDefined.ID_BUI && idx < HokenDefined.MAX_BUI_BUF - 1)
                {
                    kobui.SetValue((int)hoken[i].id_6, idx);
                    idx++;
                }
            }
            return kobui;
        }
        #endregion


        #endregion
    }
}
