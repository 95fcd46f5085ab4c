/*
 * Computes a points value for the record at index rec and registers it, plus up to three derived
 * entries, through SBL_SANTEI. CalcHP_Core starts from the record's master points and scales them
 * by volume according to the unit. It then zeroes the value when the t_youKaigo and SHOCHI_NCODE
 * checks match, or when the lookups for 14613 or 14615 find an entry. Every later step is guarded
 * by ReadTen != 0, so a zero there stops all registrations. The other overrides pass straight
 * through to SBLBaseHP or return the fixed fields below.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic {
    [Guid("bc258f3a-e515-48f0-b635-8548a8a0aca0")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4403HP : SBLBaseHP, SBLBase.ISBLogicHP {

        /// <summary>
        /// Single entry that GetLogicsHP hands to ParseMyLogic; the parsed result is this class's
        /// logic list.
        /// </summary>
        private string[] MyLogic = { "0-4403" };
        /// <summary>
        /// Empty, so ReadPast returns a zero-length array rather than null.
        /// </summary>
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL4403HP() {
        }

        public override uint[] GetLogicsHP() {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast() {
            return MyReadPast;
        }

        public override void Init(object[] oVT) {
            base.Init(oVT);
        }

        public override long STARTDATE() {
            return base.STARTDATE();
        }

        public override long ENDDATE() {
            return base.ENDDATE();
        }

        public override short SBPhase() {
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf) {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core() {
            int denNo = 0;
            int hknNo = 0;
            int ricLogic = 0;
            int henTen = 0;
            int t_hken_ku_dencd = 0;
            double ReadTen = 0;
            int t_youKaigo = GET_YOUKAIGO_KUBUN(rec);
            // A master value of zero is replaced by 1 before scaling, so a record without one
            // still yields a nonzero base.
            ReadTen = hoken[rec].MASTER_TEN_D();
            HOKEN_IF(ReadTen == 0);
            SET_NUM(ref ReadTen, 1);
            HOKEN_END_IF();
            // Unit 45 multiplies by VOLUME and then divides by 10 before R4SHA5NYU: master 30 with
            // volume 5 gives 150, and R4SHA5NYU receives 15.0. Any other unit except NOTANNI is
            // multiplied by VOLUME only, and NOTANNI keeps the master value.
            HOKEN_IF(hoken[rec].TANNI() == 45);
            SET_NUM(ref ReadTen, ReadTen * hoken[rec].VOLUME());
            SET_NUM(ref ReadTen, R4SHA5NYU(ReadTen / 10.0));
            HOKEN_ELSE_IF(hoken[rec].TANNI() != HokenDefined.NOTANNI);
            SET_NUM(ref ReadTen, ReadTen * hoken[rec].VOLUME());
            HOKEN_END_IF();
            // hknNo is reassigned further down, so this first lookup only feeds the two zeroing
            // checks that follow. Those checks apply only when this search finds nothing and
            // SHOCHI_ID3 is ID3_KAIGO.
            hknNo = SBL_SEARCH_1_BY_LC(rec, 5933, 5);
            HOKEN_IF((t_youKaigo == HokenDefined.YOUKAIGO_SHIEN || t_youKaigo == HokenDefined.YOUKAIGO_1 || t_youKaigo == HokenDefined.YOUSHIEN_1 || t_youKaigo == HokenDefined.YOUSHIEN_2) && (HOKEN_NOT_EXIST(hknNo) && SHOCHI_ID3(rec) == HokenDefined.ID3_KAIGO) && (SHOCHI_NCODE(rec) == 1055 || SHOCHI_NCODE(rec) == 1056 || SHOCHI_NCODE(rec) == 1057 || SHOCHI_NCODE(rec) == 1058 || SHOCHI_NCODE(rec) == 1059 || SHOCHI_NCODE(rec) == 1060 || SHOCHI_NCODE(rec) == 1065 || SHOCHI_NCODE(rec) == 1066));
            SET_NUM(ref ReadTen, (int)0);
            HOKEN_END_IF();
            // Same shape as the previous check, but with YOUKAIGO_2 and YOUKAIGO_3 added and the
            // single code 1794.
            HOKEN_IF((t_youKaigo == HokenDefined.YOUKAIGO_SHIEN || t_youKaigo == HokenDefined.YOUKAIGO_1 || t_youKaigo == HokenDefined.YOUKAIGO_2 || t_youKaigo == HokenDefined.YOUKAIGO_3 || t_youKaigo == HokenDefined.YOUSHIEN_1 || t_youKaigo == HokenDefined.YOUSHIEN_2) && (HOKEN_NOT_EXIST(hknNo) && SHOCHI_ID3(rec) == HokenDefined.ID3_KAIGO) && (SHOCHI_NCODE(rec) == 1794));
            SET_NUM(ref ReadTen, (int)0);
            HOKEN_END_IF();
            denNo = SBL_SEARCH_1_BY_LC(rec, 14613, 5);
            hknNo = SBL_SEARCH_1_BY_LC(rec, 14615, 5);
            // A hit on either 14613 or 14615 zeroes the value regardless of t_youKaigo.
            HOKEN_IF((HOKEN_EXIST(denNo) ||  HOKEN_EXIST(hknNo)));
            SET_NUM(ref ReadTen, (int)0);
            HOKEN_END_IF();
            HOKEN_IF(ReadTen != 0);
            // For YOUSHIEN_1 or YOUSHIEN_2 the record's code gets 500000 added, so 1234 becomes
            // 501234. The code is written back to rec before the value is registered under this
            // class's logic.
            SET_NUM(ref t_hken_ku_dencd, hoken[rec].HOKEN_KU_DENCD());
            HOKEN_IF((t_youKaigo == HokenDefined.YOUSHIEN_1||t_youKaigo == HokenDefined.YOUSHIEN_2));
            ADD(ref t_hken_ku_dencd, 500000);
            HOKEN_END_IF();
            SET_HOKEN_KU_DENCD(rec, t_hken_ku_dencd);
            SBL_SANTEI(rec, rec, logic, (int)ReadTen, 1);
            HOKEN_END_IF();
            denNo = SBL_SEARCH_1_BY_LC(rec, 5443, 6);
            // The entry found for 5443 is charged its own master value when that is nonzero,
            // otherwise ReadTen, and the result is capped at ReadTen: master 80 against ReadTen 50
            // gives 50.
            HOKEN_IF((HOKEN_EXIST(denNo) && ReadTen != 0));
            SET_NUM(ref henTen, ReadTen);
            HOKEN_IF(hoken[denNo].MASTER_TEN() != 0);
            SET_NUM(ref henTen, hoken[denNo].MASTER_TEN());
            HOKEN_END_IF();
            HOKEN_IF((henTen > ReadTen));
            SET_NUM(ref henTen, ReadTen);
            HOKEN_END_IF();
            SET_NUM(ref t_hken_ku_dencd, hoken[denNo].HOKEN_KU_DENCD());
            HOKEN_IF((t_youKaigo == HokenDefined.YOUSHIEN_1||t_youKaigo == HokenDefined.YOUSHIEN_2));
            ADD(ref t_hken_ku_dencd, 500000);
            HOKEN_END_IF();
            SET_HOKEN_KU_DENCD(denNo, t_hken_ku_dencd);
            // Registration happens only when the last three digits of both codes match. For
            // example, 501234 and 1234 both give 234, so the 500000 offset never affects the
            // comparison.
            HOKEN_IF((hoken[rec].HOKEN_KU_DENCD() % 1000 == t_hken_ku_dencd % 1000));
            SBL_SANTEI(denNo, rec, 5443, henTen, 1);
            HOKEN_END_IF();
            HOKEN_END_IF();
            // The 18400 and 18401 blocks charge two thirds of ReadTen, so ReadTen 100 passes 66.67
            // to R4SHA5NYU. They differ only in the offset added to the record's code, 7100 or
            // 7200, before the same 500000 adjustment.
            hknNo = SBL_SEARCH_1_BY_LC(rec, 18400, 6);
            HOKEN_IF((HOKEN_EXIST(hknNo) && ReadTen != 0));
            SET_NUM(ref henTen, R4SHA5NYU(ReadTen * 2 / 3.0));
            SET_NUM(ref t_hken_ku_dencd, hoken[rec].HOKEN_KU_DENCD());
            ADD(ref t_hken_ku_dencd, 7100);
            HOKEN_IF((t_youKaigo == HokenDefined.YOUSHIEN_1||t_youKaigo == HokenDefined.YOUSHIEN_2));
            ADD(ref t_hken_ku_dencd, 500000);
            HOKEN_END_IF();
            SET_HOKEN_KU_DENCD(hknNo, t_hken_ku_dencd);
            SBL_SANTEI(hknNo, rec, 18400, henTen, 1);
            HOKEN_END_IF();
            ricLogic = SBL_SEARCH_1_BY_LC(rec, 18401, 6);
            HOKEN_IF((HOKEN_EXIST(ricLogic) && ReadTen != 0));
            SET_NUM(ref henTen, R4SHA5NYU(ReadTen * 2 / 3.0));
            SET_NUM(ref t_hken_ku_dencd, hoken[rec].HOKEN_KU_DENCD());
            ADD(ref t_hken_ku_dencd, 7200);
            HOKEN_IF((t_youKaigo == HokenDefined.YOUSHIEN_1||t_youKaigo == HokenDefined.YOUSHIEN_2));
            ADD(ref t_hken_ku_dencd, 500000);
            HOKEN_END_IF();
            SET_HOKEN_KU_DENCD(ricLogic, t_hken_ku_dencd);
            SBL_SANTEI(ricLogic, rec, 18401, henTen, 1);
            HOKEN_END_IF();
        }
    }
}
