/*
 * Computes points for logic 1833 from processing time. Inside the date range from H14_START_DATE
 * to KEISAN_END_DATE, records whose unit is hours get one of three HokenDefined point values
 * chosen by SHOCHI_JIKAN. That value is booked with SBL_SANTEI and, unless Hoken7Mode is set, is
 * also stored on the record together with a range label. The other cases book the master points.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;
using SailBoatLib;
namespace SBLogic
{
	[Guid("bb17ddee-d64e-40df-891d-1b5d72d5905a")]
	[ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL1833HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = {
            "0-1833",   //慢性維持透析を行っている患者に対する透析
        };
        string[] MyReadPast = { };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #region ISBLogicHP メンバ

        public SBL1833HP()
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
            // iTen holds the chosen points. strRange is reset to null before the hour branches, so
            // it stays null unless a branch assigns a label, and the null check further down
            // relies on that.
            int iTen = 0;
            string strRange = "";

            // The HOKEN_IF, HOKEN_ELSE_IF, HOKEN_ELSE and HOKEN_END_IF calls nest three deep, and
            // each HOKEN_IF here has its own HOKEN_END_IF; keep them balanced when editing.
            HOKEN_IF(!CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H14_START_DATE, HokenDefined.KEISAN_END_DATE));
            SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
            HOKEN_ELSE();
            strRange = null;
            HOKEN_IF(hoken[rec].TANI_HOUR());   //単位コードが”２”時間の場合
            // Example: a SHOCHI_JIKAN of 4 fails the first test and meets the second, so iTen gets
            // TEN_JINKOUJIN_NYU_4_5 and strRange gets the 4-to-5-hour label; a value of 3 falls
            // through to TEN_JINKOUJIN_NYU_4.
            HOKEN_IF(hoken[rec].SHOCHI_JIKAN() >= 5);  //処置時間カーソルＭＡＸ値が５以上の場合
            SET_NUM(ref iTen, HokenDefined.TEN_JINKOUJIN_NYU_5());  //１５１
            SET_NUM(ref strRange, "人工腎臓2 5時間以上");
            HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN() >= 4);  //処置時間カーソルＭＡＸ値が４以上５未満の場合
            SET_NUM(ref iTen, HokenDefined.TEN_JINKOUJIN_NYU_4_5());  //１４６
            SET_NUM(ref strRange, "人工腎臓2 4時間以上5時間未満");
            HOKEN_ELSE();
            SET_NUM(ref iTen, HokenDefined.TEN_JINKOUJIN_NYU_4());    //１４１
            SET_NUM(ref strRange, "人工腎臓2 4時間未満");
            HOKEN_END_IF();
            SBL_SANTEI(rec, rec, logic, iTen, 1);

            // This is a plain C# if on Hoken7Mode, evaluated directly and not part of the HOKEN_IF
            // nesting.
            if (!HokenDefined.Hoken7Mode)
            {
                hoken[rec].id_14 = iTen;
                SET_NUM_HOKEN(rec, (int)HokenDefined.hok90m.GMSET, 19);
                SET_NUM_HOKEN(rec, (int)HokenDefined.hok90m.SANTEI_KUBUN, 19);
                if (strRange != null)
                {
                    // id_3_5_c is cleared before the label is written through cm_oya_setstring at
                    // the location that MI_SBL_GET_RANGE returns.
                    hoken[rec].id_3_5_c = null;
                    cm_oya_setstring(rec, SBLBase.HokenDefined.SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()), strRange);
                }
            }
            HOKEN_ELSE();
            SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
            HOKEN_END_IF();
            HOKEN_END_IF();

            return;
        }

        #endregion
    }
}
