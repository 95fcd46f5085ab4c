/*
 * Hands the whole check for logic 4121 to SBL_MUKOU_KO_LC_ID1_REI_REIS. CalcHP_Core only assembles
 * the arguments: the record and logic, master code 6086, the logic list {4121}, the LC list
 * {5844}, a list of category constants from HokenDefined and a fixed set of numbers. Nothing is
 * read back or charged in this method.
 */
using SBLogic;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// COM clients reach this class through the interfaces it implements, and the Guid is its fixed
    /// COM class id.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(
        System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("8d0fdbb0-9ce2-4c27-a1bf-9fa0080f1536")]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL4121HP : SBLBaseHP, ISBLogicHP
    {
        //ここから設定事項（禁忌等.iniファイル／仕様書Excelから情報を取り込み）------------------->>>>>-----
        private string[] MyLogic = { "0-4121" };
        //必ずこのロジックグループで算定されるレセプトを記述
        private string[] MyReadPast = { };
        //根拠とするSBの相（過去の異なった診療行為を引用して算定ロジックを構成する場合）
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;
        //----------------------------------------------------------<<<<<<-----ここまで設定事項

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
            return (base.STARTDATE());
        }
        public override long ENDDATE()
        {
            return (base.ENDDATE());
        }
        public override short SBPhase()
        {
            return MySBPhase;
        }
        /*-------------------------------------------------------
		処理概要：外部から呼び出される個別算定プログラム呼び出し用Interface
		-------------------------------------------------------*/
        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);

        }
        /*-------------------------------------------------------
		処理概要：個別算定プログラム処理
		-------------------------------------------------------*/
        protected override void CalcHP_Core()
        {
            // rec and logic are copied into locals and passed by value, so the call cannot change
            // this object's rec through them.
            int rec_no = rec;
            uint logic_no = logic;

            int master_ncode = 6086;

            // All three lists keep a closing 0 as their last element; new entries go before it.
            uint[] logic_taisyo = { 4121, 0 };

            uint[] rece_taisyo = { 5844, 0 };

            // The category constants are cast to uint to fit the array type.
            uint[] kaigo_taisyo = {(uint)SBLBase.HokenDefined.KENSA,(uint)SBLBase.HokenDefined.NAIHUKU,
                (uint)SBLBase.HokenDefined.TONHUKU,(uint)SBLBase.HokenDefined.GAIYOU,(uint)SBLBase.HokenDefined.CHUYAKU,(uint)SBLBase.HokenDefined.CHUSHA,(uint)SBLBase.HokenDefined.SHOHOUSEN, 0};


            // The numbers 2, 0, 80, 0, 96 follow the same pattern that SBL4143HP passes to
            // SBL_SANTEI_CK.
            SBL_MUKOU_KO_LC_ID1_REI_REIS(rec_no, logic_no,
                (uint)master_ncode, logic_taisyo, rece_taisyo, kaigo_taisyo, 2, 0,
                80, 0,
                96, 0);


        }
        //-----ここまで処理------------------------------------------------------------------------>>>>>-----
    }
}
