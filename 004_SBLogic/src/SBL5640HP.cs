/*
 * Handles logic codes 5640 to 5643 in one class. CalcHP_Core first looks for any of three codes on
 * the record and, only if one exists, settles the record with SBL_SANTEI_CK and sets a fixed
 * HOKEN_KU_DENCD per logic; when none exists the record is marked HO_MUKOU. Logic 5640 also needs
 * SHOCHI_JIKAN() of at least 2, and with a lower value no branch runs for it.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;



using SBLBase;

namespace SBLogic
{
    //<summary>
    //平成23年３月検査実施料（その３）
    //&lt;br />＜概要＞<![CDATA[生化学Ｉ群]]><![CDATA[生化学Ⅱ群]]><![CDATA[生化学Ⅲ群]]><![CDATA[生化学Ⅳ群]]>の入院
    //&lt;br />tableName : theck_flow
    //&lt;br />group_no : 0
    //&lt;br />line_no : 56
    //&lt;br />col_no : 86
    //</summary>
    //<LI>H23年4月は一括同時適用</LI>

    [ClassInterface(ClassInterfaceType.None)]

    [Guid("8DE3D987-4A7E-4bc8-BD93-49C094064606")]
    [AutomationProxy(false)]
    public class SBL5640HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = { "0-5640", "0-5641", "0-5642", "0-5643" };
        /// <summary>
        /// Past-read entries exist only for 5642 and 5643, the two logics settled with the 0-80 and
        /// 0-96 ranges.
        /// </summary>
        string[] MyReadPast = {	"5642,月,0,1,5642,0,0,0,1", "5643,月,0,1,5643,0,0,0,1" };
	    short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL5640HP(){}

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        public override string[] ReadPast()
        {
            return MyReadPast;
        }
	    //<summary>ロジック単位に呼ばれます</summary>
	    public override void Init(object[] oVT)
        {
            base.Init(oVT);
	    }
        //<summary>
        //適用開始日を返す
        //</summary>
	    public override long STARTDATE()
        {
            return base.STARTDATE();
	    } 
        //<summary>
        //適用終了日を返す
        //</summary>
	    public override long ENDDATE()
        {
            return base.ENDDATE();
	    }
        //<summary>
        //IIS　申し送りで使用　初期値は2（SBPHASE_CAP2）
        //<br />2010/04 新規追加※途中改定でSBPHASEが異なる場合は、メソッドをオーバーライドしてください
        //</summary>
        public override short SBPhase()
        {
	        return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        //<summary>
        //★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★
        //共通規定料算定ロジック(共通規定料算定ロジック一覧.xls)
        //から展開したロジックを記述。必ず！
        //必ずpublic protected の形でメソッドを作成。そうでないと
        //ロジックが呼ばれません
        //</summary>
        protected override void CalcHP_Core()
        {
		    int i = 0;

            // ロジック開始インデックスサーチ
            i = SBL_SEARCH_1_BY_LC_ARRAY(rec, new uint[] { 14628, 14629, 14630, 0 }, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(i));
            HOKEN_IF(logic == 5640 && hoken[rec].SHOCHI_JIKAN() >= 2);

            // 5640 and 5641 pass the record's master points as the last argument, while 5642 and
            // 5643 pass 0.
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, MASTER_TEN(rec));

            SET_HOKEN_KU_DENCD(rec, 745050);

            HOKEN_ELSE_IF(logic == 5641);
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, MASTER_TEN(rec));
            SET_HOKEN_KU_DENCD(rec, 745301);

            HOKEN_ELSE_IF(logic == 5642);
		    // ten is declared at method scope rather than inside a C# block, so it is still
		    // visible in the 5643 branch and is 0 there too.
		    int ten = 0;

            SBL_SANTEI_CK(rec, 2, 0/*SHOKOUI_FROM*/, 80/*SHOKOUI_TO*/, 0/*SHOCD_FROM*/, 96/*SHOCD_TO*/, 1/*KANO*/, logic/*←この値は変更しない*/, ten/*←この値は変更しない*/);
		    
            SET_HOKEN_KU_DENCD(rec, 745606);

            HOKEN_ELSE_IF(logic == 5643);

            SBL_SANTEI_CK(rec, 2, 0/*SHOKOUI_FROM*/, 80/*SHOKOUI_TO*/, 0/*SHOCD_FROM*/, 96/*SHOCD_TO*/, 1/*KANO*/, logic/*←この値は変更しない*/, ten/*←この値は変更しない*/);
            SET_HOKEN_KU_DENCD(rec, 745607);

            HOKEN_END_IF();
            // This else pairs with the HOKEN_EXIST test, so it covers every logic when none of the
            // three codes is found.
            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
