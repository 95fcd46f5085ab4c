/*
 * Registers two consecutive logic codes with two past-read entries. For records where
 * hoken[rec].IS_NYUIN() holds, it calls SBL_MUKOU_KO_LC with one of two literal argument sets: the
 * first when GET_KEISAN_DATE() lies between H12_START_DATE and KEISAN_END_DATE, the second
 * otherwise. Records failing IS_NYUIN get no call from this class. Other members return fixed
 * fields or forward to SBLBaseHP.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    /** 健康管理センター（結核）の算定回数チェック */
    [Guid("454d57f0-2682-4763-894d-c25a37ce3d5d"),
    ClassInterface(ClassInterfaceType.None),
    AutomationProxy(false)]
    public class SBL2340HP : SBLBaseHP, ISBLogicHP
    {
        #region  "ビジネスロジック区分番号・カウンタ前読みデータ文字列設定"
        string[] MyLogic = { "0-2340","0-2341" };
        /// <summary>
        /// Both entries start with 2341, the second code in MyLogic; ReadPast returns this array as
        /// is.
        /// </summary>
        string[] MyReadPast = { "2341,週,0,1,2340,0,0,0,1", "2341,日,0,1,1661,0,0,0,1" };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        #endregion

        #region "Constructor"
        public SBL2340HP()
        {
            
        }
        #endregion

        #region "Properties"

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        #endregion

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

        //共通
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
            HOKEN_IF(hoken[rec].IS_NYUIN());
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H12_START_DATE, HokenDefined.KEISAN_END_DATE));
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 4, 0, 0, 0, 0, 0);
            HOKEN_ELSE();

            #region 高額共通組み込み
            // Differs from the in-range call in its first literal (3 instead of 4) and in passing
            // 1 and 144 in later positions.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 3, 0, 0, 1, 144, 0);
            #endregion

            HOKEN_END_IF();
            // Two HOKEN_IF calls are open, so two closes are needed; the single HOKEN_ELSE belongs
            // to the inner date test.
            HOKEN_END_IF();
        }
    }
}
