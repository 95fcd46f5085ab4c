/*
 * Calculates one psychiatric home-visit nursing charge record and the public-funding shares
 * derived from its points. GetLogicsHP and ReadPast give the base class eight logic codes and one
 * monthly past-reference row for each. CalcHP_Core counts days for the record's logic and adds any
 * 5689 amount to the base points. It prices the 16438 and 16439 records, then derives the 18933,
 * 18400 and 18401 shares from the base points. A day count above 2 sends the record to HO_MUKOU.
 * The HOKEN_IF/HOKEN_ELSE/HOKEN_END_IF calls must stay balanced and nested as shown.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

using SBLBase;

namespace SBLogic
{
    /// <summary>
    ///
    /// 14503:訪問看護管理療養費
    /// 　・精神科訪問看護指示・精神科訪問看護（Ⅰ、Ⅱ、Ⅲ）
    /// 　・同（伊）（複数ページを送信する場合）
    /// 　・精神科複数回訪問看護加算（週３回）
    /// 　・精神科複数回訪問看護加算（週４回）
    /// 　・精神科複数回訪問看護加算（週５回）
    /// 　・精神科複数回訪問看護加算（週６回）
    /// 　・精神科複数回訪問看護加算（週７回）
    /// 　・長時間精神科訪問看護加算
    /// ・訪問看護医療費
    /// </summary>
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL14503HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic turns these codes into the numbers GetLogicsHP returns.
        /// </summary>
        private string[] MyLogic = { "0-14502", "0-14503", "0-18807", "0-18808", "0-18809", "0-18881", "0-18882", "0-18883" };
        // 過去月参照の解析用配列
        private string[] MyReadPast =
        {
            "14502,月,0,1,14502,0,0,0,1",
            "14503,月,0,1,14503,0,0,0,1",
            "18807,月,0,1,18807,0,0,0,1",
            "18808,月,0,1,18808,0,0,0,1",
            "18809,月,0,1,18809,0,0,0,1",
            "18881,月,0,1,18881,0,0,0,1",
            "18882,月,0,1,18882,0,0,0,1",
            "18883,月,0,1,18883,0,0,0,1",
        };

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #region　オーバーライド：GetLogicsHP 

        public override uint[] GetLogicsHP()
        {
            return( ParseMyLogic(MyLogic) );
        }
        #endregion

        #region　オーバーライド：ReadPast

        public override string[] ReadPast()
        {
            return( MyReadPast );
        }

        #endregion

        #region　オーバーライド：Init

        /// <summary>
        /// 各SBLogicで初期化が必要な処理をする
        /// </summary>
        public override void Init( object[] oVT )
        {
            base.Init(oVT);
        }

        #endregion

        #region　オーバーライド：StartEndDate

        /// <summary>
        /// 計算の終了月日を返す
        /// </summary>
        /// <returns></returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        #endregion

        #region　オーバーライド：SBPhase

        public override short SBPhase()
        {
            return MySBPhase;
        }

        #endregion
        #region　オーバーライド：CalcHP

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP( AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf );
        }

        #endregion


        #region　オーバーライド：CalcHP_Core
        protected override void CalcHP_Core()
        {
            int day = 0;
            float ten = 0;

            int hokiteki_machigai_hoho = 0;
            int hokiteki_machigai_tanka = 0;
            int tekiyou_ichi_ryouyouhi = 0;
            int ichi_ryouyouhi_tkb_id = 0;

            // 要支援 1 or 2 selects the 340000 offset and the 348xxx codes below; any other value
            // selects 310000 and the 318xxx codes.
            int kaigo_kubun = GET_YOUKAIGO_KUBUN(rec);
            int ichi_ryouyouhi_id = 0;
            HOKEN_IF(kaigo_kubun == HokenDefined.YOUSHIEN_1 || kaigo_kubun == HokenDefined.YOUSHIEN_2);
            SET_NUM(ref ichi_ryouyouhi_id, 340000);
            HOKEN_ELSE();
            SET_NUM(ref ichi_ryouyouhi_id, 310000);
            HOKEN_END_IF();

            // loc[0] is this record's logic and loc[1] stays 0. The count's day total lands in
            // day, and ten is not read afterwards.
            uint[] loc = new uint[2];
            loc[0] = logic;
            SBL_COUNT_SUM_LC(rec, loc, 7, 2, 0, 80, 0, 0, 0, out day, out ten);



            SET_NUM(ref hokiteki_machigai_hoho, hoken[rec].MASTER_TEN());
            SET_NUM(ref hokiteki_machigai_tanka, hoken[rec].HOKEN_KU_DENCD());
            // With no 5689 record this stays 0, so the charge below equals the base points.
            SET_NUM(ref tekiyou_ichi_ryouyouhi, 0);
            // When a 5689 record exists, its master points join the charge and the record's
            // service code goes up by one, for example 1000 becomes 1001.
            int tkb_id = SBL_SEARCH_1_BY_LC(rec, 5689, 5, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(tkb_id));
            ADD(ref hokiteki_machigai_tanka, 1);
            SET_NUM(ref tekiyou_ichi_ryouyouhi, MASTER_TEN(tkb_id));
            HOKEN_END_IF();

            //適用できる一部負担金を算定する前に
            ichi_ryouyouhi_tkb_id = SBL_SEARCH_1_BY_LC(rec, 5689, 5, 0, 0, 0, 0);
            tkb_id = SBL_SEARCH_1_BY_LC(rec, 16438, 6, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(tkb_id));
            // With both 16438 and 5689 present, 16438 is set to HO_MUKOU. Otherwise 16438 is
            // charged at its MASTER_TEN_KAIGO points.
            HOKEN_IF(HOKEN_EXIST(ichi_ryouyouhi_tkb_id));
            SBL_JYOUTAI_KETUSTEI(tkb_id, 16438, HokenDefined.HO_MUKOU);
            HOKEN_ELSE();

            SET_NUM(ref tekiyou_ichi_ryouyouhi, MASTER_TEN_KAIGO(tkb_id));

            SBL_SANTEI(tkb_id, rec, 16438, tekiyou_ichi_ryouyouhi, 1);

            HOKEN_IF(kaigo_kubun == HokenDefined.YOUSHIEN_1 || kaigo_kubun == HokenDefined.YOUSHIEN_2);//要支援の場合
            SET_HOKEN_KU_DENCD(tkb_id, 348121);
            HOKEN_ELSE();
            SET_HOKEN_KU_DENCD(tkb_id, 318121);
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();

            tkb_id = SBL_SEARCH_1_BY_LC(rec, 16439, 6, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(tkb_id));
            SET_NUM(ref tekiyou_ichi_ryouyouhi, MASTER_TEN_KAIGO(tkb_id));

            SBL_SANTEI(tkb_id, rec, 16439, tekiyou_ichi_ryouyouhi, 1);

            HOKEN_IF(kaigo_kubun == HokenDefined.YOUSHIEN_1 || kaigo_kubun == HokenDefined.YOUSHIEN_2);//要支援の場合
            SET_HOKEN_KU_DENCD(tkb_id, 348122);
            HOKEN_ELSE();
            SET_HOKEN_KU_DENCD(tkb_id, 318122);
            HOKEN_END_IF();
            HOKEN_END_IF();



            int ps_zaitaku = 0;
            int ps_yiryo = 0;
            int ps_jiritsu = 0;
            // A day count of 2 or less charges the record, and 3 or more reaches the HO_MUKOU
            // branch at the end.
            HOKEN_IF(day <= 2);
            SET_HOKEN_KU_DENCD(rec, hokiteki_machigai_tanka);

            // This plain C# assignment runs whatever the HOKEN_IF state is. The 5689 part is taken
            // back off so the percentages use base points only. For example, with 1000 + 50 passed
            // in and 1050 returned, 1000 is kept and 1050 is charged.
            hokiteki_machigai_hoho = SetTanisuuFromServiceCode(rec, hokiteki_machigai_hoho + tekiyou_ichi_ryouyouhi) - tekiyou_ichi_ryouyouhi;
            SBL_SANTEI(rec, rec, logic, hokiteki_machigai_hoho + tekiyou_ichi_ryouyouhi, 1);

            int shougai_rec = SBL_SEARCH_1_BY_LC(rec, 18933, 6, 0, 0, 0, 0);
            int iryo_rec = SBL_SEARCH_1_BY_LC(rec, 18400, 6, 0, 0, 0, 0);
            int jiritsu_rec = SBL_SEARCH_1_BY_LC(rec, 18401, 6, 0, 0, 0, 0);

            HOKEN_IF(HOKEN_EXIST(shougai_rec));
            // The share is 15 percent of GETTEN_UWANOSE of the base points, rounded by R4SHA5NYU,
            // so 1000 gives 150. The service code is rewritten unchanged, with no 310000/340000
            // offset.
            SET_NUM(ref ps_zaitaku, R4SHA5NYU(GETTEN_UWANOSE(hokiteki_machigai_hoho) * 0.15));//原則15％
            SET_HOKEN_KU_DENCD(shougai_rec, (int)hoken[shougai_rec].HOKEN_KU_DENCD());
            SBL_SANTEI(shougai_rec, rec, 18933, ps_zaitaku, 1);
            HOKEN_END_IF();

            int tmpDenCd = 0;
            HOKEN_IF(HOKEN_EXIST(iryo_rec));
            // At 10 percent, 1000 gives 100. The code gets ichi_ryouyouhi_id added, so outside 要支援
            // a code of 1234 becomes 311234.
            SET_NUM(ref ps_yiryo, R4SHA5NYU(GETTEN_UWANOSE(hokiteki_machigai_hoho) * 0.1));//原則10％
            SET_NUM(ref tmpDenCd, hoken[iryo_rec].HOKEN_KU_DENCD());
            ADD(ref tmpDenCd, ichi_ryouyouhi_id);
            SET_HOKEN_KU_DENCD(iryo_rec, tmpDenCd);
            SBL_SANTEI(iryo_rec, rec, 18400, ps_yiryo, 1);
            HOKEN_END_IF();

            HOKEN_IF(HOKEN_EXIST(jiritsu_rec));
            SET_NUM(ref ps_jiritsu, R4SHA5NYU(GETTEN_UWANOSE(hokiteki_machigai_hoho) * 0.05));//原則5％
            // tmpDenCd is reloaded from jiritsu_rec, so the 18400 value is not carried over. At 5
            // percent, 1000 gives 50.
            SET_NUM(ref tmpDenCd, hoken[jiritsu_rec].HOKEN_KU_DENCD());
            ADD(ref tmpDenCd, ichi_ryouyouhi_id);
            SET_HOKEN_KU_DENCD(jiritsu_rec, tmpDenCd);
            SBL_SANTEI(jiritsu_rec, rec, 18401, ps_jiritsu, 1);
            HOKEN_END_IF();

            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }



        #endregion
    }
}
