/*
 * Books deduction totals, but only for records whose HOKEN_HOUBETSU value is 226; for any other
 * value CalcHP_Core does nothing. First it takes one amount, from KenshinYen.ReadKenshinYen and
 * then from any 5963 record whose id_12 is 0. It invalidates this logic's own records and makes a
 * TOTAL_KENSA_TOKUTEIKENSHIN total with that amount negated. It then books per-item totals through
 * KobetuTotalRecordSet, taking the amounts either from the arrays that ReadKenshinYenKobetu
 * supplies or, when that call returns false, from 5963 records whose id_12 is 1. Search results
 * arrive in int[10] buffers that are read up to the first -1.
 */
using System;
using SBLBase;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("1092A82D-B88A-4a40-857D-4F30380FB524")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14929HP:
        SBLBaseHP,
        ISBLogicHP
    {
      #region for CreateKenshinYenVt123
      /// <summary>
      /// These are total codes passed with CM_KASAN to MAKE_TOTAL, and the per-item code is
      /// searched for again by code in KobetuTotalRecordSet.
      /// </summary>
      public static readonly int TOTAL_KENSA_TOKUTEIKENSHIN = 30130;
      public static readonly int TOTAL_KENSA_TOKUTEIKENSHIN_KOBETU = 30131;
      #endregion

      private string[] MyLogic=new string[]{
          "0-14929"    
        };
        //年度対象外ロジック
        private string[] MyReadPast=new string[] {
        };

        //本ロジックがおかれる時期ID：SBPHASE_DEFAULTの場合は施術期間内の最初のロジック
        private short MySBPhase=HokenDefined.SBPHASE_DEFAULT;
        public SBL14929HP(){
        }

        public override uint[] GetLogicsHP(){
             return ParseMyLogic(MyLogic);
        }
        public override string[] ReadPast(){
             return MyReadPast;
        }
        public override void Init(object[] oVT){
             base.Init(oVT);
        }
        public override long STARTDATE(){
             return base.STARTDATE();
        }
        public override long ENDDATE(){
             return base.ENDDATE();
        }
        public override short SBPhase(){    //ロジックExe中の時期ID
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        #region private KobetuTotalRecordSet
        /// <summary>
        /// Merges an amount into the per-item total. If a CM_KASAN record with code 30131 is
        /// already found from loc, its id_sum is added first. A total is made, booked as a negative
        /// value under R_1SHOHOU, only when the sum is above zero. For example, yen 300 with an
        /// existing id_sum of 200 makes a total of -500, while yen 0 with no existing record makes
        /// nothing.
        /// </summary>
        private void KobetuTotalRecordSet( int loc, double yen )
        {
            int chk;

            chk = SBL_SEARCH_1_BY_CODE( loc, HokenDefined.CM_KASAN, TOTAL_KENSA_TOKUTEIKENSHIN_KOBETU, 0, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0 );
            if ( HOKEN_EXIST( chk ) )
            {
                //****************************
                //  既存の個別KizonYen加算
                //**************************
                yen += hoken[chk].id_sum;
            }

            if ( yen > 0 )
                loc = MAKE_TOTAL( HokenDefined.R_1SHOHOU, new uint[] { logic, 0 }, HokenDefined.CM_KASAN, TOTAL_KENSA_TOKUTEIKENSHIN_KOBETU, 1, -yen );
        }
        #endregion

        protected override void CalcHP_Core()
        {

          int ckl;
          double TotalYen = 0;

            // 上脂協型
            if ( HOKEN_HOUBETSU( rec ) == 226 )
            {
	            #region うちの医療保険証データを使用した場合
                KenshinYen kenshinyen = new KenshinYen();
                CPerson cp = new CPerson();
                int fil;
                Array loc = new int[10];

                // 上脂協型が中分を使用するという事にしているので、小分も中分レコードでセットしている
                // ここから先は回数分セットするのでTotalYenは小分用こっちで使う
                // 中分用は1回目だけ取得してセット

                // *********************************
                // 無効レコードから１回目の減算値を取得
                // *********************************
                kenshinyen.ReadKenshinYen( (int)cp.k_no, hoken[rec].id_ko, hoken[rec].comeh_no, ref TotalYen );
                // 日医型の腹部超音波はKENSA_SERVKEN = 1の値を使う
                
                SBL_SEARCH_BY_LC( rec, 5963, 5, 0, 0, 0, 0, HokenDefined.R_SAME_HOKEN3, 0, 0, 0, 0, ref loc );
                
                // TotalYen already holds the value read by ReadKenshinYen. Each existing 5963 hit
                // with id_12 of 0 overwrites it with that hit's id_14, so the last such hit wins.
                // With no such hit, the read value stands.
                foreach( int hok in loc )
                {
                    if ( hok == -1 )
                        break;

                    if ( HOKEN_EXIST( hok ) )
                    {
                        if ( hoken[hok].id_12 == 0 )
                        {
                            TotalYen = hoken[hok].id_14;
                        }
                    }
                }

                // これ以降中分レコードを使うので、ここで中分を無効にしとく
                SBL_SEARCH_BY_LC( rec, logic, 5, 0, 0, 0, 0, HokenDefined.R_SAME_HOKEN3, 0, 0, 0, 0, ref loc );
                // When HO_FLAG() is false, the records found under this logic keep their state,
                // yet the total below is still made.
                if ( HO_FLAG() )
                {
                    foreach( int hok in loc )
                    {
                        if ( hok == -1 )
                            break;

                        SBL_JYOUTAI_KETUSTEI( hok, logic, HokenDefined.HO_MUKOU );
                    }
                }

                // The total is booked with R_1RAIIN | R_SAME_HOKEN and the amount negated, so a
                // TotalYen of 1200 becomes -1200.
                ckl = HokenDefined.R_1RAIIN | HokenDefined.R_SAME_HOKEN;
            #endregion
                // 中分レコードは無条件で作る方針で
                int loca = MAKE_TOTAL( ckl, new uint[] { logic, 0 }, HokenDefined.CM_KASAN, TOTAL_KENSA_TOKUTEIKENSHIN, 1, -TotalYen );
                int end;
                int[] l_tl;
                int[] l_pl;
                double[] d_pl;

                // From here on, TotalYen holds one per-item amount at a time, not the amount
                // booked above.
                TotalYen = 0;
                if ( kenshinyen.ReadKenshinYenKobetu( (int)cp.k_no, hoken[rec].id_ko, hoken[rec].comeh_no, out l_pl, out l_tl, out d_pl ) )
                {
                    #region 規程値解析から計算
                    // d_pl sets the loop length. Any index past the end of l_pl or l_tl is
                    // skipped, and a pair whose two codes are both 0 is ignored. For example, with
                    // three d_pl entries and two l_pl entries, only i = 0 and 1 can book anything.
                    for ( int i = 0; i < d_pl.Length; i++ )
                    {
                        if ( i < l_pl.Length && i < l_tl.Length )
                        {
                            if ( l_pl[i] == 0 && l_tl[i] == 0 )
                            {
                                ;
                            }
                            else
                            {
                                if ( SBL_SEARCH_BY_CODE( rec, l_pl[i], l_tl[i], -1, 5, 0, 0, 0, 0, HokenDefined.R_SAME_HOKEN3|HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref loc) != 0 )
                                {
                                    foreach( int hok in loc )
                                    {
                                        if ( hok == -1 )
                                            break;

                                        // For each hit, a 5963 record found from that hit with
                                        // id_12 of 1 supplies the amount. Otherwise, including
                                        // when no such record is found, the configured d_pl[i] is
                                        // used.
                                        end = SBL_SEARCH_1_BY_LC( hok, 5963, 6, 0, 0, 0, 0, HokenDefined.R_SAME_HOKEN3, 0, 0, 0, 0 );
                                        if ( HOKEN_EXIST( end ) )
                                        {
                                            if ( hoken[end].id_12 == 1 )
                                            {
                                                TotalYen = hoken[end].id_14;
                                            }
                                            else
                                            {
                                                TotalYen = d_pl[i];
                                            }
                                        }
                                        else
                                        {
                                            TotalYen = d_pl[i];
                                        }

                                        // The working record is switched to hok for
                                        // KobetuTotalRecordSet, then restored from the saved fil,
                                        // and rec is re-read through REC(). Only after that is the
                                        // hit set to HO_MUKOU under 992, so later iterations
                                        // search from the restored rec.
                                        fil = GET_HOKEN_REC( rec );
                                        SET_ALGO_REC( hok );
                                        KobetuTotalRecordSet( hok, TotalYen );
                                        SET_ALGO_HOKEN_LOC( fil );
                                        rec = REC();
                                        SBL_JYOUTAI_KETUSTEI( hok, 992, HokenDefined.HO_MUKOU );
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                }
                else
                {
                    #region 外部からの値を解析してKENSA_SERVKEN=1から計算
                    // これも基本ロジックと同じ値が来るはずだけど一応再確認使用
                    if ( SBL_SEARCH_BY_LC( rec, 5963, 5, 0, 0, 0, 0, HokenDefined.R_SAME_HOKEN3, 0, 0, 0, 0, ref loc ) != 0 )
                    {
                        // This is the fallback when ReadKenshinYenKobetu returns false. Only 5963
                        // hits with id_12 of 1 are booked, and no working-record switch is made
                        // here.
                        foreach( int i in loc )
                        {
                            if ( i == -1 )
                                break;

                            if ( HOKEN_EXIST( i ) )
                            {
                                if ( hoken[i].id_12 == 1 )
                                {
                                    // Each record is booked with its own amount. With hits of 100
                                    // and then 200, the second record is booked with 200.
                                    TotalYen = hoken[i].id_14;

                                    // 新たに作る減算値レコードを無効にしておく
                                    Array pl = new int[10];

                                    // Every 992 record found from hit i, up to the -1 end marker,
                                    // is set to HO_MUKOU before KobetuTotalRecordSet runs for i.
                                    SBL_SEARCH_BY_LC( i, 992, 6, 0, 0, 0, 0, HokenDefined.R_SAME_HOKEN3, 0, 0, 0, 0, ref pl );
                                    foreach( int ii in pl )
                                    {
                                        if ( ii == -1 )
                                            break;

                                        SBL_JYOUTAI_KETUSTEI( ii, 992, HokenDefined.HO_MUKOU );
                                    }

                                    KobetuTotalRecordSet( i, TotalYen );
                                }
                            }
                        }
                    }
                }
                    #endregion
                kenshinyen = null;
            }
        }
    }
}
