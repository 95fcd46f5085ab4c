/*
 * Implements calculation logic 0-14897 as a COM-visible SBLBaseHP class. Most members only return
 * fixed fields or pass straight to the base. CalcHP_Core builds a reference amount in_sum with
 * GETTEN. If the record is workers' compensation, its id_sum equals in_sum, and its id_14 is
 * positive but below in_sum, the total moves to a 318 addition record. That addition record is
 * chosen by the category in id_3, and the source total is then zeroed.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("595AD48D-1EA0-4d06-AD4D-4DB26DB88569")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14897HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
                    /// <summary>
                    /// Single logic id in the "0-14897" form, which GetLogicsHP returns after
                    /// ParseMyLogic converts it to uint values.
                    /// </summary>
                    private string[] MyLogic = { "0-14897" };

        private string[] MyReadPast = { };

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL14897HP() : base()
        {
        }

        public override uint[] GetLogicsHP()
        {
            return this.ParseMyLogic(MyLogic);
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
            // in_sum starts at zero and is set only by the SET_NUM calls below; the id_sum
            // comparison later depends on it.
            int in_sum = default;
            // A date range check from H2404_START_DATE to KEISAN_END_DATE picks between two GETTEN
            // calls on TEN_ROUSAI_GAIRAI_KANNRI. The two calls differ only in their third and
            // fourth arguments.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H2404_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE));
            {
                //2024/04/01以降
                SET_NUM(ref in_sum, Convert.ToDouble(GETTEN(rec, 1000, 3, 1000, 1, SBLBase.HokenDefined.TEN_ROUSAI_GAIRAI_KANNRI())));
            }
            HOKEN_ELSE() ;
            {
                //2024/03/31まで
                SET_NUM(ref in_sum, Convert.ToDouble(GETTEN(rec, 1000, 1, 0, 1, SBLBase.HokenDefined.TEN_ROUSAI_GAIRAI_KANNRI())));
            }
            HOKEN_END_IF();

            bool flg = HOKEN_HOUBETSU_isRousai(rec);

            // 労災のときのみ
            if ( flg && (hoken[rec].id_sum == in_sum) && hoken[rec].id_14 < in_sum && 0 < hoken[rec].id_14 )  //外来処理料＝合計
            {
                // Maps id_3 to a slot: SHOCHIMIN gives 1, MASUIMIN gives 2, any value from
                // KENSAMIN to KENSAMAX inclusive gives 3, and all others give 4. For example, id_3
                // equal to KENSAMAX still gives 3.
                byte TargetIdx = 0 ;
                if ( hoken[rec].id_3 == SBLBase.HokenDefined.SHOCHIMIN )
                    TargetIdx = 1;       // 処置
                else if ( hoken[rec].id_3 == SBLBase.HokenDefined.MASUIMIN )    // 麻酔
                    TargetIdx = 2;
                else if (SBLBase.HokenDefined.KENSAMIN <= hoken[rec].id_3 && hoken[rec].id_3 <= SBLBase.HokenDefined.KENSAMAX )    // 検査
                    TargetIdx = 3 ;
                else
                    TargetIdx = 4 ;

                // The slot selects which 318 addition code is looked up. A code of zero or less,
                // or Hoken7Mode being set, leaves every record unchanged.
                int kasan_cd = GETDENCD_CODE( SBLBase.HokenDefined.CM_KASAN, 318 , TargetIdx ) ;
                if ( 0 < kasan_cd && !SBLBase.HokenDefined.Hoken7Mode )
                {
                    // k_rec starts at the slot after rec and is passed by ref, so the calls below
                    // may move it. The writes that follow use whatever value they leave.
                    int k_rec = rec + 1 ;

                    // A record that is its own parent gets its addition through
                    // SBL_KASAN_AND_SETLOC; any other record goes through InsertKo2 on the HC07
                    // object.
                    if ( OYA_REC( rec ) == rec )
                    {
                        //親レセ
                        SBL_KASAN_AND_SETLOC(SBLBase.HokenDefined.CM_KASAN, 318, hoken[rec].id_sum, ref k_rec, ref rec );
                        //2025/09/30 滞在管理加算の情報を設定する（変数名はこのままだがどの科の加算か分かればよいのでとくに変更しない）
                        SETDENCD_LOC( k_rec, TargetIdx ) ;
                        //金額を更新
                        hoken[k_rec].id_sum = hoken[rec].id_sum ;
                        // The total is copied to k_rec before rec is zeroed; swapping these two
                        // lines would copy zero. The amount is moved, not duplicated.
                        hoken[rec].id_sum = 0;
                    }
                    else
                    {
                        //親以外
                        ((SailBoatLib.IMCINF07)SBLBase.HokenDefined.HC07).InsertKo2 (PHALGO_STRUCT(), ref rec, ref k_rec, logic, SBLBase.HokenDefined.CM_KASAN, 318, 0);

                        //2025/09/30 滞在管理加算の情報を設定する（変数名はこのままだがどの科の加算か分かればよいのでとくに変更しない）
                        SETDENCD_LOC( k_rec, TargetIdx ) ;
                        //金額を更新
                        hoken[k_rec].id_sum = hoken[rec].id_sum ;
                        hoken[rec].id_sum = 0 ;
                        //入力情報もInsertOrder通常に合わせて修正
                        hoken[k_rec].status.make_de_tukurareta = 0;
                        // Only in this branch are the new record's status flags and id_6_c also
                        // reset.
                        hoken[k_rec].status.tensuu_ga_keisansareta = 1;
                        hoken[k_rec].status.total_de_tukurareta = 1;
                        hoken[k_rec].id_6_c = "";
                    }
                }
            }
        }
    }
}
