/*
 * Settles code 1763 on whether one other record exists. SBL_SEARCH_1_BY_LC looks from the current
 * record for code 6031, with R_MUKOU_MUSHI_REC among its arguments. The result picks HO_YUKOU or
 * HO_MUKOU for SBL_JYOUTAI_KETUSTEI. The other members forward to the base class or return fixed
 * fields.
 */
#region

using System;
using System.Runtime.InteropServices;
using SBLBase;

#endregion

namespace SBLogic
{
    /// <summary>
    /// ClassInterfaceType.None exposes this class to COM only through its interfaces, and the fixed
    /// Guid is its COM class identity, so it must stay unchanged and distinct.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None),
     AutomationProxy(false),
     Guid("caa99d2e-9b63-4fe5-822e-47f30f62695c")]
    public class SBL1763HP : SBLBaseHP, ISBLogicHP
    {
        private String[] MyLogic = { "0-1763" };  //My Logic
        private String[] MyReadPast = { };  //PreRead Logic
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1763HP()
        {
        }


        public override UInt32[] GetLogicsHP() //Logicﾙｰﾃｨﾝ
        {
            return ParseMyLogic(MyLogic);
        }

        public override String[] ReadPast() //PreReadの特殊イベント判定用の手当処理のリストを渡す為のメソッド
        {
            // Returns the field's own empty array, not a copy.
            return MyReadPast;
        }

        public override void Init(Object[] oVT) //Logic初期化処理ルーティン
        {
            base.Init(oVT);
        }

        public override Int64 STARTDATE() //算定期間の指定メソッド  
        {
            return base.STARTDATE();
        }

        public override Int64 ENDDATE() //算定期間の指定メソッド
        {
            return base.ENDDATE();
        }

        public override Int16 SBPhase() //PreRead終了後Logic実行前に独自にﾌｪｰｽﾞ操作を行いたい場合は返り値を指定
        {
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            int ComparedRec;

            // ComparedRec only feeds HOKEN_EXIST. Each branch calls SBL_JYOUTAI_KETUSTEI with the
            // same record and logic, and the branches differ only in HO_YUKOU versus HO_MUKOU.
            ComparedRec = SBL_SEARCH_1_BY_LC(rec, 6031, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0); 
            HOKEN_IF(HOKEN_EXIST(ComparedRec));
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_YUKOU); //手当状態の確定操作
            HOKEN_ELSE();
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU); //手当状態の確定操作
            HOKEN_END_IF();
        }
    }
}
