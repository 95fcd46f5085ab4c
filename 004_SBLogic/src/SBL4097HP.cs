/*
 * Defines logic 0-4097 on SBLBaseHP. CalcHP_Core makes one MUKOU_KO_LC_ID1_REI_REIS call with
 * R_1DAY, R_NYUIN_REC and R_REIS_KO_YUKOU combined by bitwise OR, the inherited logic, 992, a null
 * argument and two zero-terminated lists. Every other override forwards to the base.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("efd56f48-34cf-4130-b07f-33cd301048eb")]
    public class SBL4097HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-4097" };
        string[] MyReadPast = { };
        /// <summary>
        /// Never reassigned here, so SBPhase always returns HokenDefined.SBPHASE_DEFAULT.
        /// </summary>
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL4097HP() { }

        /// <summary>
        /// このロジックのroppi識別名を返す。
        /// </summary>
        /// <returns>このロジックのroppi識別名</returns>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// Returns the stored empty array itself; it is never reassigned, so each call yields the
        /// same instance.
        /// </summary>
        public override string[] ReadPast() {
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

        /// <summary>
        /// Besides the commented codes, the first list carries 14801, 5786 and the
        /// LogicPair.GetLogic(1409, 17000) value before its closing 0. The second list holds only
        /// 5895 and logic before its 0.
        /// </summary>
        protected override void CalcHP_Core()
        {
            MUKOU_KO_LC_ID1_REI_REIS(R_1DAY | R_NYUIN_REC | R_REIS_KO_YUKOU, logic, 992,
                null,
                new uint[]{logic, 5396, 5397, 5398,       // rec:1レセ目の、1日目の日数分繰り返す最初の日, LC:有効開始日到達, LC:有効終了日非到達, LC:有効終了日不明,
                            5469, 5536, 5538, 5539,       // ID:別事情１複数レセ･同一レセ まとめレセ, ID:別事情２グループNO, ID:別事情２種類数分繰り返す回数, ID:別事情２算定回数/月
                            5399,       // ID:別事情２週･月間算定日数
                            4881,       // 医療資源・構造改革のテーブルに該当
                            981, 989, 997
                            , 14801, 5786
                            , LogicPair.GetLogic(1409, 17000)
                            , 0}, new uint[]{5895, logic
                            , 0});
        }
    }
}
