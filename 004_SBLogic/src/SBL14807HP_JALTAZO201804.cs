/*
 * Defines logic 0-14807 on SBLBaseHP_JALTAZO201804, so every forwarded call (Init, STARTDATE,
 * ENDDATE, CalcHP) runs that base's code. CalcHP_Core issues one MUKOU_KO_LC_ID1_REI_REIS call
 * with R_1RAIIN and R_REIS_KO_YUKOU, the inherited logic value, 992, a null argument and two
 * zero-terminated uint lists.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("2888CAE4-E841-4bee-B17C-601532D19986")]
    public class SBL14807HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
    {
        /// <summary>
        /// GetLogicsHP returns whatever ParseMyLogic builds from this one entry.
        /// </summary>
        string[] MyLogic = new string[] { "0-14807" };
        string[] MyReadPast = { };
        /// <summary>
        /// Not reassigned anywhere in the class, so SBPhase keeps answering with the default phase
        /// constant.
        /// </summary>
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL14807HP_JALTAZO201804() { }

        /// <summary>
        /// このロジックのroppi識別名を返す。
        /// </summary>
        /// <returns>このロジックのroppi識別名</returns>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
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

        /// <summary>
        /// After its plain codes and before the closing 0, the first list carries two
        /// LogicPair.GetLogic values, for the pairs (1420, 17000) and (1938, 16715). The second
        /// list repeats 1925 and 4702 to 4708, then 5895 and logic, again closed by 0.
        /// </summary>
        protected override void CalcHP_Core()
        {
            //rec:1レセ目の、業務日付 in 期間(全角42-単位: 全角65・別事情:全角69), LC:有効開始日到達, LC:有効終了日非到達, LC:有効終了日不明, 
            //    ID:別事情１複数レセ･同一レセ まとめレセ,
            //    IDと組合わせて使用可能な算定日情報, 
            //    ID:別事情２フラグ, 
            //    ID:別事情１上限超え,
            //    医療資源・構造改革のテーブルに該当, 以下算定日情報
            MUKOU_KO_LC_ID1_REI_REIS(R_1RAIIN | R_REIS_KO_YUKOU, logic, 992,
                null, new uint[]{logic, 981, 989, 997,
                                5469, 1925, 
                                4702, 4704, 4705, 4708, 4881,
                                LogicPair.GetLogic(1420, 17000), LogicPair.GetLogic(1938, 16715)
                                , 0}, new uint[]{1925, 4702, 4704, 4705, 4708, 
                                5895, logic, 0});
        }
    }
}
