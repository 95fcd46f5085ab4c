/*
 * Decides logic 4143 by calculation date alone. From the start constant through KEISAN_END_DATE,
 * the record rec is marked HO_MUKOU through SBL_JYOUTAI_KETUSTEI. For earlier dates it is charged
 * at its own master points through SBL_SANTEI_CK. ReadPast returns one 月 entry on 4143.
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
    [System.Runtime.InteropServices.Guid("f9442a82-000c-4055-b157-d0a7f5b911c3")]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL4143HP : SBLBaseHP, ISBLogicHP
    {
        //ここから設定事項（禁忌等.iniファイル／仕様書Excelから情報を取り込み）------------------->>>>>-----
        private string[] MyLogic = { "0-4143" };
        //必ずこのロジックグループで算定されるレセプトを記述
        private string[] MyReadPast = { "4143,月,0,1,4143,0,0,0,1" };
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
            // A date inside this range makes the record invalid rather than charging it; the
            // charge path runs only for dates before the start constant.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 20021001, SBLBase.HokenDefined.KEISAN_END_DATE));

                SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);

            HOKEN_ELSE();

                // No reduction applies here: the points are hoken[rec].MASTER_TEN() unchanged,
                // with the same numeric pattern SBL4121HP passes to SBL_MUKOU_KO_LC_ID1_REI_REIS.
                SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96,
                    2, logic, hoken[rec].MASTER_TEN());

            HOKEN_END_IF();
        }
        //-----ここまで処理------------------------------------------------------------------------>>>>>-----
    }
}
