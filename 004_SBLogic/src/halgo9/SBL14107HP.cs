/*
 * Books the master points for logic 14107, then adds one CM_SHOCHI_SHOU surcharge chosen by
 * patient group and calculation date. Newborns (IsSHINSEIJI) and, failing that, patients under 3
 * each get a GETTEN_CODE value, picked by whether the date falls from H2804_START_DATE to
 * KEISAN_END_DATE, and applied through KASAN_AND_SETLOC. Each group then refreshes rec when
 * HO_FLAG is set. It then passes kasanHani1 to SET_HOKEN_SEQ with a second argument that depends
 * on the H1804_START_DATE cutoff.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    namespace halgo9
    {
        [Guid("B594F25E-048C-46b4-867B-6BD5F8A5A112")]
        [ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
        public class SBL14107HP : SBLBaseHP, ISBLogicHP
        {
            string[] MyLogic = {
             "0-14107",
             };
            string[] MyReadPast = { };
            short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

            #region ISBLogicHP メンバ

            public SBL14107HP()
                : base()
            { }

            public override uint[] GetLogicsHP()
            {
                return ParseMyLogic(MyLogic);
            }
            public override string[] ReadPast()
            {
                return MyReadPast;
            }

            override public void Init(object[] oVT)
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

            /// <summary>
            /// 計算メイン処理
            /// </summary>
            override public void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
            {


                base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
            }

            /// <summary>
            /// 計算メイン処理
            /// </summary>
            override protected void CalcHP_Core()
            {
                // kasanHani1 goes by ref to KASAN_AND_SETLOC and its value then goes to
                // SET_HOKEN_SEQ, so the surcharge call has to come first in each group.
                int kasanHani1 = 0; //加算範囲（上位）

                SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
                // HOKEN_IF, HOKEN_ELSE_IF and HOKEN_END_IF nest two deep here. The date tests on
                // H2804_START_DATE are ordinary C# ifs, evaluated directly and not through that
                // nesting.
                HOKEN_IF(hoken[rec].IsSHINSEIJI());
                //2007.12.05 新生児を条件に追加
                if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE))
                {
                    // From H2804_START_DATE on, the newborn surcharge uses HUKU_MOUSU_KOUKAN with
                    // 110.0; before that date it uses HUKU_MOUSU_NON with 100.0.
                    KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_SHOCHI_SHOU, (double)GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_SHOCHI_SHOU, (int)HokenDefined.hoin.HUKU_MOUSU_KOUKAN, 110.0), ref kasanHani1);
                }
                else
                {
                    KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_SHOCHI_SHOU, (double)GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_SHOCHI_SHOU, (int)HokenDefined.hoin.HUKU_MOUSU_NON, 100.0), ref kasanHani1);
                }
                if (HO_FLAG())
                {
                    // rec is replaced by REC() after the surcharge, so later statements, including
                    // the hoken[rec].NENREI() test of the next group, read that record.
                    rec = REC();
                }

                // Example: a date inside the range from 0 to H1804_START_DATE passes 2 to
                // SET_HOKEN_SEQ; otherwise 9 is passed.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
                SET_HOKEN_SEQ(kasanHani1, 2);
                HOKEN_ELSE();
                //2004.01.09 増減点数の隣まで表示する為、2から9に変更
                SET_HOKEN_SEQ(kasanHani1, 9);
                HOKEN_END_IF();

                // Patients under 3 get GETTEN_CODE with 3 and 55 from H2804_START_DATE on, and
                // with 0 and 50 before that date.
                HOKEN_ELSE_IF(hoken[rec].NENREI() < 3);
                if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE))
                {
                    KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_SHOCHI_SHOU, (double)GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_SHOCHI_SHOU, 3, 55), ref kasanHani1);
                }
                else
                {
                    KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_SHOCHI_SHOU, (double)GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_SHOCHI_SHOU, 0, 50), ref kasanHani1);
                }
                if (HO_FLAG())
                {
                    rec = REC();
                }

                // This uses the same cutoff as the newborn group, but the other arm passes 3
                // instead of 9.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
                SET_HOKEN_SEQ(kasanHani1, 2);
                HOKEN_ELSE();
                SET_HOKEN_SEQ(kasanHani1, 3);
                HOKEN_END_IF();
                HOKEN_END_IF();
            }

            #endregion
        }
    }
}
