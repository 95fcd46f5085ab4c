/*
 * Calculates logic 14873 only when both a 1506 or 1507 label paired with 16701 is found and a 6339
 * record exists. The label that matches sets a local number of 1 or 2. That number selects the
 * GETTEN_LOC variant for the points and the slip code set with SETDENCD_LOC. Otherwise the record
 * is marked HO_MUKOU.
 */
using SBLBase;
using SailBoatLib;
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("FBB6B30E-8344-4220-AD88-5BFDCA3E8E45")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14873HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = new string[]{
            "0-14873"
        };
        string[] MyReadPast = new string[]
        {
        };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL14873HP()
        {
        }

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        public override void Init(Object[] oVT)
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
            return (MySBPhase);
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        //●前段階予約があるため外部に公開しないように
        protected override void CalcHP_Core()
        {
            //14873 在宅寝たきり患者処置指導管理		
            int ryo_rec = 0;							//療養担当手当のレコード番号
            int riyu_rec = 0;							//療養担当手当理由コード
            // Labels are tried in ascending order, and the loop stops at the first hit, so 1506
            // wins if both exist.
            for (UInt32 i = 1506; i <= 1507; i++)
            {
                if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC_4B(rec, new SBLBase.LogicPair(i, 16701), 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
                {
                    // 1506 gives 1 and 1507 gives 2. With no hit the value stays 0, which fails
                    // the condition below.
                    ryo_rec = (int)i - 1505;    //ラベル番号でレコード番号を割り出す。
                    break;
                }
            }

            // Both parts must hold. A found 6339 record without a matching label still leads to
            // HO_MUKOU.
            HOKEN_IF(ryo_rec > 0 && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6339, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));//在宅精神療法指導管理料
                // The same ryo_rec value selects both the points variant here and the slip code
                // below.
                SET_NUM(ref riyu_rec, GETTEN_LOC(rec, ryo_rec, MASTER_TEN(rec)));
                SBL_SANTEI(rec, rec, logic, riyu_rec, 1);   //通常、点数マスタによる
                SETDENCD_LOC(rec, ryo_rec);                  //伝票に理由コードをセットする
            HOKEN_ELSE();
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();

        }

    }
}
