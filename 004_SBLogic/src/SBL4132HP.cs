/*
 * Charges the current record rec under logic 4132 at its master points, or at 0.95 of them when an
 * LC 4115 record is found. In that case it also calls SBL_KASAN_AND_SETLOC with CM_KASAN and
 * NCODE_SHUJYUTUGO_TEIGEN (247). myai4 carries the search result from the search branch to the
 * later HOKEN_IF, so the search must run before both the charge and that call. ReadPast lists
 * past-reading entries for 4132 and 4115.
 */
using SBLogic;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using SBLBase;

namespace SBLogic
{
    [System.Runtime.InteropServices.ClassInterface(
        System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("1323147c-7a70-45f0-aa4f-4475cf9ace9f")]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL4132HP : SBLBaseHP, ISBLogicHP
    {
        //ここから設定事項（禁忌等.iniファイル／仕様書Excelから情報を取り込み）------------------->>>>>-----
        private string[] MyLogic = { "0-4132" };
        //必ずこのロジックグループで算定されるレセプトを記述
        private string[] MyReadPast = {"4132,日,0,1,4132,0,0,0,1",
            "4132,月,0,1,4115,0,0,0,1"
        };
        //根拠とするSBの相（過去の異なった診療行為を引用して算定ロジックを構成する場合）
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;
        //----------------------------------------------------------<<<<<<-----ここまで設定事項

        private readonly int NCODE_SHUJYUTUGO_TEIGEN = 247;

        public SBL4132HP()
        {
        }

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        public override string[] ReadPast()
        {
            // The 月 entry names 4115, the same LC that CalcHP_Core searches to decide on the lower
            // points.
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
            int TenBunTeikyoumannzokudo4 = 0;
            int ukesa4;
            bool myai4 = false;
            int count = 0;

            // The default when no LC 4115 record is found is the full master points.
            SET_NUM(ref TenBunTeikyoumannzokudo4, hoken[rec].MASTER_TEN());
            ukesa4 = SBL_SEARCH_1_BY_LC(rec, 4115, 2, 0, 80, 0, 208, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(ukesa4));
                // For example, master points of 1234 give 1234 × 0.95 = 1172.3 before R4SHA5NYU.
                SET_NUM(ref TenBunTeikyoumannzokudo4, R4SHA5NYU(hoken[rec].MASTER_TEN() * 0.95)); //0.95倍の点数で算定
                SET_NUM(ref myai4, true);
            HOKEN_END_IF();

            // Charged once, with whichever value TenBunTeikyoumannzokudo4 holds after the search
            // branch.
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic,
                TenBunTeikyoumannzokudo4);


            HOKEN_IF(myai4);

            // count starts at 0 and rec is passed by ref, so this call may update both; nothing
            // later in this method reads them.
            SBL_KASAN_AND_SETLOC(SBLBase.HokenDefined.CM_KASAN, NCODE_SHUJYUTUGO_TEIGEN, 0, ref count, ref rec);


            HOKEN_END_IF();
        }

    }
}
