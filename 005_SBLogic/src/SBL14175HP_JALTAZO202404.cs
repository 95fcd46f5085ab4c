/*
 * Defines one rule logic on the shared base class: its overrides report a fixed logic list, a
 * past-read setting, a default phase and a start value, and its core calculation sets up the child
 * logic, then runs one check call with fixed arguments for the current record.
 */
using SailBoatLib;
using SBLBase;
using System.Data.SqlClient;

namespace SBLogic
//'-----------------------------------------------------------------------------------------------------------------------
//'<<ロジック>>
//'***帯広市勤務医師等年末調整補助金***
//'   市税条例等の一部を改正する条例（平成27年帯広市条例第74号）により、現在は医師のみとなっている補助金の対象
//'  を、一定の要件を満たす医師その他の医療に従事する人と改め、令和元年12月1日から施行・適用することに改正された。
//'   世帯主が、①帯広市の区域内に所在する医療機関（健康保険法の規定による病院若しくは診療所（同法第88条の規定に
//'よる療養取扱機関に該当する助産所を除く）又は介護保険法の規定による介護老人保健施設若しくは介護医療院）に雇用
//'されていること、②年末調整により所得税額の還付を受けていること、③申請時において本人、配偶者及び扶養親族が
//'帯広市民税の納期未到来の税額を納付していること及び申請日の属する年度の国保事業税の税額を完納していること（現地
//'徴収されている者においては、賦課されていないこと）、④帯広市の区域内に土地、家屋等を所有していないことの全て
//'の要件を満たす場合のみ補助の対象となる。


{
    //'個人番号対応
    public class SBL14175HP_JALTAZO202404 : SBLBaseHP_JALTAZO202404, ISBLogicHP
    {
        /// <summary>
        /// A single-entry list that GetLogicsHP turns into numbers through ParseMyLogic on every
        /// call.
        /// </summary>
        private string[] MyLogic = {"0-14175" };   //'ロジック番号
        /// <summary>
        /// ReadPast returns this same array instance.
        /// </summary>
        private string[] MyReadPast ={"14175,月,12,1,14175,0,0,0,1" };//'/ / 当初付加情報補足　切替対応
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        public SBL14175HP_JALTAZO202404()
        {
        }
        public override short SBPhase()
        {
            return MySBPhase;
        }
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        public override string[] ReadPast()
        {
            return MyReadPast;
        }
        public override long STARTDATE()
        {
            return 20260101;
        }
        override protected void CalcHP_Core()
        {
            // The current record index, passed both to the check call and to MASTER_TEN.
            int i = REC();
            // Must run before the check call, which reads pair.LogicNum.
            GetChildLogic();        //'親ロジックのセットアップ 
            //SBL_SANTEI_CK分岐条件①帯広市に就業していること、②当該年度の国保事業税を完納していること
            SBL_SANTEI_CK(i, 1, 0, 48, 0, 0, 1, pair.LogicNum, MASTER_TEN(i));
        }
    }
}
