/*
 * Registers the logic "0-1944" and sets HO_MUKOU when the record is inpatient by IS_NYUIN or when
 * CK_INAI over R_1MONTH and TAIIN_RAIIN_NO holds. Otherwise this logic sets nothing. The past-read
 * list grows from two entries to four when HokenDefined.GS.SBL_TENKAN_NYUIN_NOCHARGE is 1.
 */
using System;
using System.Runtime.InteropServices;
using System.Linq;

using SBLBase;

namespace SBLogic
{
    [Guid("5d94b0ca-c549-4ebc-811b-48d8e2f65c30"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL1944HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-1944" };

        private string[] MyReadPast = { "1944,月,1,0,2201,0,0,0,1", "1944,月,1,0,4592,0,0,0,1" };

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        public SBL1944HP()
        {
        }

        #region SeikyuuLogic法定レセプト表示用ロジックメソッド
        //SBLogic実装必要メソッド
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            if (HokenDefined.GS.SBL_TENKAN_NYUIN_NOCHARGE == 1)
            {
                // ToList and Concat build a new four-entry array on each such call, so MyReadPast
                // itself keeps its two entries.
                return MyReadPast.ToList().Concat(new string[] { "1944,月,1,0,4070,0,0,0,1", "1944,月,1,0,4080,0,0,0,1" }).ToArray();
            }
            return MyReadPast;
        }

        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        public override Int64 STARTDATE()
        {
            //判定する期間は修正不可
            return base.STARTDATE();
        }

        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        public override short SBPhase()
        {
            return MySBPhase;
        }
        #endregion

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int AlgoHokenIf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, AlgoHokenIf);
        }

        protected override void CalcHP_Core()
        {
            // Because of ||, CK_INAI is only called when IS_NYUIN() is false. There is no
            // HOKEN_ELSE, so a false test leaves the state as it was.
            HOKEN_IF(hoken[rec].IS_NYUIN() || CK_INAI(HokenDefined.R_1MONTH, HokenDefined.TAIIN_RAIIN_NO));

            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);

            HOKEN_END_IF();
        }

    }
}
