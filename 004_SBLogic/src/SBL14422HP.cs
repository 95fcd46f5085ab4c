/*
 * Computes points for codes 14422 and 14423 from a base value held in the local MASTER_TEN. The
 * base comes from GETTEN for a digital 14423 record and from the master otherwise. For 14422 it
 * loses half a GETTEN value when a 5897 record exists. SBL_SANTEI then posts half of it if a 5027
 * record is found, and the whole value if not. For 14423 a KASAN add-on follows, chosen by
 * IsSHINSEIJI or by age, with rates and age limits that change at H2804_START_DATE.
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
    /// ClassInterfaceType.None exposes this class to COM only through its interfaces, and the fixed
    /// Guid is its COM class identity, so it must stay unchanged and distinct.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None),
     AutomationProxy(false),
     Guid("F2D4FFD4-CD65-4d3f-9224-28008E00C983")]
    public class SBL14422HP : SBLBaseHP, ISBLogicHP
    {

        private String[] MyLogic = {"0-14422", "0-14423"};  //My Logic
        private String[] MyReadPast = {};  //PreRead Logic
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        public SBL14422HP()
        {
        }


        public override UInt32[] GetLogicsHP() //Logicﾙｰﾃｨﾝ
        {
          
           return ParseMyLogic(MyLogic);            
        }

        public override String[] ReadPast() //PreReadの特殊イベント判定用の手当処理のリストを渡す為のメソッド
        {            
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
           return  MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
         

        protected override void CalcHP_Core()
        {
            // The zero starts matter: the earlier-period branch below never sets AGE_YOUJI or
            // RATE_YOUJI.
            int            AGE_NYUYOU   = 0;
            int            AGE_YOUJI    = 0;
            double         RATE_SHINSEI = 0;
            double         RATE_NYUYOU  = 0;
            double         RATE_YOUJI   = 0;
            double         MASTER_TEN  = 0;
            // -----------------------------------------
            // LC14423でデジタル撮影の場合は取得した点数、それ以外はマスタの点数
            // -----------------------------------------
            HOKEN_IF(logic == 14423 && IsDigitalSatsuei(rec));
                SET_NUM(ref MASTER_TEN, GETTEN(rec, (int)logic, (int)hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 1, hoken[rec].MASTER_TEN()));
            HOKEN_ELSE();
                SET_NUM(ref MASTER_TEN, hoken[rec].MASTER_TEN());
            HOKEN_END_IF();

            // -----------------------------------------
            // 14422 小児加算点を引く
            // -----------------------------------------
            HOKEN_IF(logic == 14422 && HOKEN_EXIST(LOCATE_LC(HokenDefined.R_1SHOHOU, 5897)));
                // Half the GETTEN result is subtracted, and dividing by 2f keeps the fraction: a
                // base of 300 and a GETTEN of 105 give 247.5.
                SET_NUM(ref MASTER_TEN, MASTER_TEN - GETTEN(rec, 14422, 87, 1050, 0, HokenDefined.TEN_NYUUBOUSINDAN()) / 2f);
                // ---------------------------------
                //   レセ電コードの手当
                // ---------------------------------
                SETDENCD_LOC(rec, 1);
                // HOKEN_IF calls end in semicolons, so these indented lines are ordinary
                // statements, not a C# block.
                SET_HOKEN_SEQ2(rec, 1);
            HOKEN_END_IF();

            // With a 5027 record the posted value is R4SHA5NYU of half the base. Otherwise the
            // base is cast to int, which drops the fraction, so 247.5 posts as 247.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5027, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                SBL_SANTEI(rec, rec, logic, R4SHA5NYU(MASTER_TEN / 2), 1);
            HOKEN_ELSE();
                SBL_SANTEI(rec, rec, logic, (int)MASTER_TEN, 1);
            HOKEN_END_IF();
            // -----------------------------------------
            // 加算率と年齢区分  2804以降 / 2804以前
            // -----------------------------------------
            
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE));
                SET_NUM(ref RATE_SHINSEI, 1.8);
                SET_NUM(ref RATE_NYUYOU, 1.5);
                SET_NUM(ref RATE_YOUJI, 1.3);
                SET_NUM(ref AGE_NYUYOU, 3);
                SET_NUM(ref AGE_YOUJI, 6);
            HOKEN_ELSE();
                // This branch sets only two rates and AGE_NYUYOU. AGE_YOUJI keeps 0, so the
                // NENREI() < AGE_YOUJI test below can hold only for an age below 0.
                SET_NUM(ref RATE_SHINSEI, 1.3);
                SET_NUM(ref RATE_NYUYOU, 1.15);
                SET_NUM(ref AGE_NYUYOU, 3);
            HOKEN_END_IF();

           

            // -----------------------------------------
            // LC14423は加算を求める
            // -----------------------------------------
            if (logic == 14423)
            {
                // The chain tests IsSHINSEIJI first, then age below AGE_NYUYOU, then age below
                // AGE_YOUJI; in the later period an age of 4 fails < 3 and meets < 6. Each add-on
                // is R4SHA5NYU of base times rate minus R4SHA5NYU of base, so a base of 100 at 1.8
                // gives R4SHA5NYU(180) minus R4SHA5NYU(100).
                HOKEN_IF(hoken[rec].IsSHINSEIJI());
                    // -----------------------------------------
                    //増算有りのところ
                    // -----------------------------------------
                    KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_SATUEI_SINSEI, R4SHA5NYU(MASTER_TEN * RATE_SHINSEI) - R4SHA5NYU(MASTER_TEN));

                    // A real C# if: when HO_FLAG() is true, rec becomes REC(). The HOKEN_ELSE_IF
                    // arguments are evaluated after this line, so their hoken[rec].NENREI() reads
                    // that new record.
                    if (HO_FLAG())
                    {
                        rec = REC();
                    }
                HOKEN_ELSE_IF(hoken[rec].NENREI() < AGE_NYUYOU);
                    // -----------------------------------------
                    // 乳幼児
                    // -----------------------------------------
                    KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_SATUEI_NYUYOU, R4SHA5NYU(MASTER_TEN * RATE_NYUYOU) - R4SHA5NYU(MASTER_TEN));

                    // Same rec update as above; the AGE_YOUJI test on the next HOKEN_ELSE_IF then
                    // reads REC()'s age.
                    if (HO_FLAG())
                    {
                        rec = REC();
                    }
                HOKEN_ELSE_IF(hoken[rec].NENREI() < AGE_YOUJI);
                    // -----------------------------------------
                    // 幼児
                    // -----------------------------------------
                    KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_SATUEI_YOUJI, R4SHA5NYU(MASTER_TEN * RATE_YOUJI) - R4SHA5NYU(MASTER_TEN));

                    // Same rec update; nothing later in this method reads rec.
                    if (HO_FLAG())
                    {
                        rec = REC();
                    }
                HOKEN_END_IF();
            }
        }
    }
}
