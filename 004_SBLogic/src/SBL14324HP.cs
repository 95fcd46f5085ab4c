/*
 * Applies an invalidation rule to codes 14324 and 14325 that depends on the calculation date. From
 * H2404_START_DATE on, GS.SBL_KENSA_HBV_NOHEISANTEI selects one of two branches. When it is 0, the
 * 14324 record with the largest id_14 is picked, and any other 14324 record is passed to
 * SBL_JYOUTAI_KETUSTEI with HO_MUKOU. Otherwise a single SBL_SEARCH_1_BY_LC decides, and two
 * DeferCall calls to HC07 are made in its else branch. Before that date both codes are pooled for
 * the largest-id_14 pick.
 */
#region

using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

#endregion

namespace SBLogic
{
    /// <summary>
    /// ClassInterfaceType.None exposes this class to COM only through the interfaces it implements,
    /// such as ISBLogicHP. The fixed Guid is its COM class identity, so it must stay unchanged and
    /// distinct from the other classes here.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), 
     AutomationProxy(false), 
     Guid("3E345000-BBEA-4a3d-9482-E213571E1E61")]
    public class SBL14324HP : SBLBaseHP, ISBLogicHP
    {

        private String[] MyLogic = {"0-14324", "0-14325"};  //My Logic
        private String[] MyReadPast = { };  //PreRead Logic
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        public SBL14324HP()
        {
        }

        public override UInt32[] GetLogicsHP() //Logicﾙｰﾃｨﾝ
        {
           return ParseMyLogic(MyLogic);            
        }

        public override String[] ReadPast() //PreReadの特殊イベント判定用の手当処理のリストを渡す為のメソッド
        {            
            // Returns the field's own array, not a copy, so a caller that writes into it changes
            // what later calls return.
            return MyReadPast;
        }

        public override void Init(Object[] oVT) //Logic初期化処理ルーティン
        {           
            base.Init(oVT);
        }

        public override Int64 STARTDATE() //算定期間の指定メソッド  
        {
            return  base.STARTDATE();
        }

        public override Int64 ENDDATE() //算定期間の指定メソッド
        {
            return  base.ENDDATE();
        }

        public override Int16 SBPhase() //PreRead終了後Logic実行前に独自にﾌｪｰｽﾞ操作を行いたい場合は返り値を指定
        {   
           // MySBPhase is assigned only in its initializer, so this returns SBPHASE_DEFAULT.
           return  MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        

        protected override void CalcHP_Core()
        {
            // A1 is filled through ref by SBL_SEARCH_BY_LC_ARRAY. Both loops below stop at the
            // first -1 and otherwise walk all ten slots.
            System.Array A1 = new int[10];
            int M5_LC_Rec, M5_LC_Rec_x;
            float M5_LC_Rec_ID14;

            // 2404以降の算定判定
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.KEISAN_END_DATE))
            {
                if (HokenDefined.GS.SBL_KENSA_HBV_NOHEISANTEI == 0) // 2404以前の仕様
                {  
                    SBL_SEARCH_BY_LC_ARRAY(rec, new uint[]{14324, 0}, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref A1);   // 14324を全部抜き出す

                    // Starting at -1 and 0 means a record is picked only if its id_14 is above 0,
                    // and strict > keeps the earlier of two equal values. Example: slots 3, 7, 5,
                    // -1 with id_14 2, 4.5, 4.5 pick 7.
                    M5_LC_Rec = -1; M5_LC_Rec_ID14 = 0;
                    foreach (int x in A1)
                    {
                        if (x == -1)
                        {
                            break;
                        }

                        if (hoken[x].id_14 > M5_LC_Rec_ID14)
                        {
                            M5_LC_Rec = x;
                            M5_LC_Rec_ID14 = hoken[x].id_14;
                        }
                    }                    

                    // HOKEN_IF ends in a semicolon, so it is a plain call and not a C# block; the
                    // indented line below is an ordinary statement. The condition holds only for
                    // 14324 when a picked record exists and is not rec itself.
                    HOKEN_IF(logic == 14324 && HOKEN_EXIST(M5_LC_Rec) && (M5_LC_Rec != rec));
                        SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                    HOKEN_END_IF();
                }
                else   // 2404以降の新仕様
                {                 
                    HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, logic, 5, 0, 0, 0, 208, 0, 0, 0, 0, 0)));
                        SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                    HOKEN_ELSE();
                        // Unlike HOKEN_IF, this is a real C# if: the DeferCall pair runs only when
                        // HO_FLAG() returns true, matching 14324 with 18296 and 14325 with 18299.
                        if (HO_FLAG())
                        {
                            ((IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), 14324, 18296, 1);
                            ((IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), 14325, 18299, 1);
                        }
                    HOKEN_END_IF();
                }
            }
            else
            {
                // Before H2404_START_DATE both codes are searched together, so one record with the
                // largest id_14 is picked across 14324 and 14325.
                SBL_SEARCH_BY_LC_ARRAY(rec, new uint[] { 14324, 14325, 0 }, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref A1);   // 14324,14325を全部抜き出す

                M5_LC_Rec_x = -1; M5_LC_Rec_ID14 = 0;
                foreach (int x in A1)
                {
                    if (x == -1)
                    {
                        break;
                    }

                    if (hoken[x].id_14 > M5_LC_Rec_ID14)
                    {
                        M5_LC_Rec_x = x;
                        M5_LC_Rec_ID14 = hoken[x].id_14;
                    }
                }

                // The condition does not test logic, so it holds for either code whenever a
                // different record was picked.
                HOKEN_IF(HOKEN_EXIST(M5_LC_Rec_x) && (M5_LC_Rec_x != rec));
                    SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                HOKEN_END_IF();
            }
        } 
    }
}
