/*
 * Computes the amount for logic 1559 from SUM_SHOTEI_TEN(1), scaled by 2, by 1.5 or left unscaled
 * depending on which searched records exist, and registers it with SBL_SANTEI. When a multiplier
 * applies, APPENDBAIRITSUINSHOCHIMEI receives the base total and the rate. Outside Hoken7Mode,
 * SBL_KASAN_AND_SETLOC also gets an ncode that GET_MULTIPLY_NCODE picks from the record's id_3.
 * SET_PRITY_LC_INSHOHU runs last, and the other overrides return fixed fields or forward to
 * SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data.SqlTypes;
using SBLBase;


namespace SBLogic
{
        //経過措置分（22条（B負担金）以外）
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("74a50202-2f92-4fc9-aa7d-f668f911db01")]
    [AutomationProxy(false)]
    public class SBL1559HP : SBLBaseHP, ISBLogicHP 
    {
        private string[] MyLogic =new string[]{"0-1559"};
        private string[] MyReadPast =new string[]{};
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
 

        public SBL1559HP() : base()
        {
		
        }
        //対象ロジックリストの取得
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        //レセプトから必要なデータを読み出し
        public override string[] ReadPast()
        {
            return MyReadPast;
        }
        //----------------------------------------
        //  初期処理
        //----------------------------------------
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }
        //----------------------------------------
        //  適用の開始年月日
        //----------------------------------------
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }
        //----------------------------------------
        //  適用の終了年月日
        //----------------------------------------
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        //----------------------------------------
        //  自ポイントのＳＢpphase
        //----------------------------------------
        public override short SBPhase()
        {
            return MySBPhase;
        }

        //----------------------------------------
        //  算定登録の判断処理
        //----------------------------------------

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        //チェック
        protected override void CalcHP_Core()
        {
            // All four locals start at 0. p04200 and p04300 then receive search results for logics
            // 5997 and 5996 before any branch is chosen.
            int p01000 = 0;
            int p04200 = 0, p04300 = 0;
            int KO = 0;
            int retu = 0;

            //抽出法２
            p04200 = SBL_SEARCH_1_BY_LC(rec, 5997, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            p04300 = SBL_SEARCH_1_BY_LC(rec, 5996, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // p01000 is the base total that every branch works from. For example, 125 gives 250.0
            // at rate 2 and 187.5 at rate 1.5 before KIRIAGE.
            SET_NUM(ref p01000, SUM_SHOTEI_TEN(1));
            // These HOKEN_ calls are ordinary methods, so each SET_NUM below runs as C# code.
            // Which assignment to retu takes effect depends on the branch state the base class
            // keeps.
            HOKEN_IF(HOKEN_EXIST(p04200));
                SET_NUM(ref retu, KIRIAGE((double)p01000 * 2));
                APPENDBAIRITSUINSHOCHIMEI((double)p01000, 2);
                HOKEN_IF(HokenDefined.Hoken7Mode == false);
                    // rec is passed by ref, so this call can change the record index that the
                    // later SBL_SANTEI uses.
                    SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, GET_MULTIPLY_NCODE(rec, 2.0d), 0, ref KO, ref rec);
                HOKEN_END_IF();
            // The ID_BUI search sits on the right of ||, so it runs only when p04300 is not found.
            // The whole argument is evaluated even when the 5997 branch already applies.
            HOKEN_ELSE_IF(HOKEN_EXIST(p04300)
                        || HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_CODE(rec, HokenDefined.ID_BUI, -1, -1, 6,
                                                                      0, 0, 0, 0,
                                                                      HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
                SET_NUM(ref retu, KIRIAGE((double)p01000 * 1.5));
                APPENDBAIRITSUINSHOCHIMEI((double)p01000, 1.5);
                HOKEN_IF(HokenDefined.Hoken7Mode == false);
                    SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, GET_MULTIPLY_NCODE(rec, 1.5d), 0, ref KO, ref rec);
                HOKEN_END_IF();
            HOKEN_ELSE();
                // Without a multiplier, the total goes to KIRIAGE unscaled, and no
                // APPENDBAIRITSUINSHOCHIMEI or SBL_KASAN_AND_SETLOC call is made.
                SET_NUM(ref retu, KIRIAGE(p01000));
            HOKEN_END_IF();
            
            SBL_SANTEI(rec, rec, logic, retu, 1);
            // The array pairs logic with 0, and 2 is passed alongside it.
            uint[] prKasanLogic = new uint[2]{logic, 0};
            SET_PRITY_LC_INSHOHU(prKasanLogic, 2);
        }


        #region Method
        /// <summary>
        /// Maps a rate and the record's id_3 to an ncode, returning 0 when nothing matches. Rate
        /// 1.5 covers SHOCHIMIN, SHUJYUTUMIN and ids from RIGAKUMIN to RIGAKUMAX inclusive. Rate 2
        /// covers only SHOCHIMIN and SHUJYUTUMIN, so a RIGAKU id at rate 2 gives 0. Exact == on
        /// double works here because callers pass 1.5d and 2.0d, both exact in binary.
        /// </summary>
        private int GET_MULTIPLY_NCODE(int rec, double rate)
        {
            int nCode = 0;

            if (rate == 1.5)
            {
                if (hoken[rec].id_3 == HokenDefined.SHOCHIMIN)
                {
                    nCode = HokenDefined.NCODE_KASAN_ROUSAI_SHOCHI15;
                }
                else if (hoken[rec].id_3 == HokenDefined.SHUJYUTUMIN)
                {
                    nCode = HokenDefined.NCODE_KASAN_ROUSAI_SHUJYUTU15;
                }
                else if (hoken[rec].id_3 >= HokenDefined.RIGAKUMIN && hoken[rec].id_3 <= HokenDefined.RIGAKUMAX)
                {
                    nCode = HokenDefined.NCODE_KASAN_ROUSAI_RIHABIRI15;
                }
            }
            else if (rate == 2)
            {
                if (hoken[rec].id_3 == HokenDefined.SHOCHIMIN)
                {
                    nCode = HokenDefined.NCODE_KASAN_ROUSAI_SHOCHI20;
                }
                else if (hoken[rec].id_3 == HokenDefined.SHUJYUTUMIN)
                {
                    nCode = HokenDefined.NCODE_KASAN_ROUSAI_SHUJYUTU20;
                }
            }
            return nCode;
        }

        #endregion

    }
}
