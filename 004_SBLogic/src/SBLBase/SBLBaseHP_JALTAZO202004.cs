/*
 * Defines a chain of abstract calculation base classes, one per effective revision date (2020-04,
 * 2021-04, 2022-04, 2023-04), each deriving from the previous one and overriding STARTDATE with
 * its own start date. The 2020-04 and 2022-04 levels each hold a static settings object that the
 * first constructed instance creates and fills from drs.ini, and every later instance of any
 * subclass reuses it. The added helpers work on the shared hoken record array and on the HC07
 * interface cast to IMCINF07. Search calls such as SBL_SEARCH_1_BY_LC return a record index that
 * HOKEN_EXIST then checks.
 */
using System;
using SailBoatLib;

namespace SBLBase
{
	/// <summary>
	/// 点数算定支援プログラムの基礎クラス（2020年4月改定）
	/// </summary>
	public abstract class SBLBaseHP_JALTAZO202004 : SBLBaseHP_JALTAZO201804
	{
		protected const long STARTDATE_202004 = 20200401; //有効開始年月日

		//202004システム設定
		protected static GlobalSettings202004 GS202004 = null;

		#region コンストラクタ
		public SBLBaseHP_JALTAZO202004()
		{
			// Read from drs.ini by the first instance only, as GS202204 is.
			if (GS202004 == null)
			{
				GS202004 = new GlobalSettings202004();

				//初回のみ、drs.iniから取得
				GS202004.ReadDrsIni();
			}
		}
		#endregion //コンストラクタ

		public override long STARTDATE() {return STARTDATE_202004;}
	} //public class SBLBaseHP_JALTAZO202004

	/// <summary>
	/// 点数算定支援プログラムの基礎クラス
	/// </summary>
	public abstract class SBLBaseHP_JALTAZO202104 : SBLBaseHP_JALTAZO202004
	{
		protected const long STARTDATE_202104 = 20210401; //有効開始年月日
		/// <summary>
		/// The underscore is a C# digit separator, so this equals 20211001 and has the same
		/// yyyyMMdd form as the other start dates.
		/// </summary>
		protected const long STARTDATE_202110 = 202110_01; //有効開始年月日
		#region シミュ共通コード
		#region サービスコード点数参照項目対応
		public override long STARTDATE() {return STARTDATE_202104;}

		/// <summary>
		/// Inside the 2021-04 to 2021-10 window the value is scaled by 1.001 and rounded by
		/// R4SHA5NYU, so 1000 becomes 1001; outside that window it is returned unchanged.
		/// </summary>
		public int GETTEN_UWANOSE(int ten) {
			if ( CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), STARTDATE_202104, STARTDATE_202110 ) ) {
				return R4SHA5NYU(ten * 1.001);
			}
			return ten;
		}

		/// <summary>
		/// Same as the three-argument overload with uwanoseTaisho set to true.
		/// </summary>
		public int SetTanisuuFromServiceCode(int rec, int orgten)
		{
			return SetTanisuuFromServiceCode(rec, orgten, true);
		}

		/// <summary>
		/// Returns orgten unchanged when the calculation date falls in the range from 0 to
		/// STARTDATE_201910, or when HO_FLAG is false. Otherwise HC07 looks up the unit count for
		/// record rec, and a nonzero result counts as success.
		/// </summary>
		public int SetTanisuuFromServiceCode(int rec, int orgten, bool uwanoseTaisho)
		{
			if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, STARTDATE_201910))
			{
				return orgten;
			}
			if (!HO_FLAG())
			{
				return orgten;
			}

			int tensuu = ((IMCINF07)HokenDefined.HC07).SetTanisuuFromServiceCode(PHALGO_STRUCT(), rec);

			if (tensuu != 0)
			{
				//成功
				int ret = (int)hoken[rec].id_sum;
				if (ret > 0)
				{
					hoken[rec].status.tensuu_ga_keisansareta = 1;
				}

				if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), STARTDATE_202104, STARTDATE_202110))
				{
					//親の時に扱いをする。
					if(OYA_REC(rec)==rec){
						if (uwanoseTaisho)
						{
							hoken[rec].id_12 = ret;
							//遅延する。					
							((IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), (int)GetChildLogic(), 18088, 1);
						}
					}
				}

				return ret;
			}
			else
			{
				//失敗(本体側ではkaigosc.dbfのテーブルに登録した履歴がない場合は例外エラー扱い)
				//地域包括ケアの場合は無視。
				if (!HokenDefined.Hoken7Mode || SBLBaseHP_JALTAZO201804.GS201804.SBL_ErrOutKaigoSc == 1)
				{
					if (hoken[rec].id_hogai != 1)
					{
						string errmsg = string.Format("サービスコード:{0} がkaigosc.dbfに登録されていません。点数が正しくない恐れがあります。", getStrDencd((int)hoken[rec].ku_dencd));
						if (HokenDefined.Hoken7Mode)
						{
							OUT_WARNINGMSG(errmsg);
						}
						else
						{
							OUT_ERRMSG("GETU7:500 " + errmsg);
						}
					}
				}
			}
			return orgten;
		}

		/// <summary>
		/// When HO_FLAG is set, a service-code count is used only if it is above 0 or below -1. A
		/// result of 0 or -1 falls back to MASTER_TEN; for example -1 gives the normal master
		/// value.
		/// </summary>
		public int MASTER_TEN_KAIGO(int rec)
		{
			//サービスコードの指定ありの場合に参照項目を使用(遡り請求も含む)
			if (HO_FLAG())
			{
				int tensuu = GetTanisuuFromServiceCode(rec);
				if(tensuu > 0 || tensuu < -1){
					return tensuu;
				}
			}
			return MASTER_TEN(rec); //通常
		}

		/// <summary>
		/// Only a positive id_sum is negated, and ten_ga_kingaku is cleared at the same time. A
		/// zero or already negative sum is left as it is, so a second call does not flip the sign
		/// back.
		/// </summary>
		public void KAIGO_GENZAN(int rec)
		{
			if (hoken[rec].id_sum > 0)
			{ // 負の金額にする。
				hoken[rec].id_sum = -hoken[rec].id_sum;
				hoken[rec].status.ten_ga_kingaku = 0;
			}
		}
		#endregion //サービスコード点数参照項目対応
		#endregion シミュ共通コード
	} //public class SBLBaseHP_JALTAZO202104

	/// <summary>
	/// 点数算定支援プログラムの基礎クラス 202204対応版
	/// </summary>
	public abstract class SBLBaseHP_JALTAZO202204 : SBLBaseHP_JALTAZO202104
	{
		protected const long STARTDATE_202204 = 202204_01; //有効開始年月日

		#region 世代
		/// <summary>
		/// SBPHASE_FINAL combines PHASE_FINAL with PRIORITY_NORMAL through HokenDefined.PackPhase.
		/// </summary>
		public static readonly sbyte PHASE_FINAL = 7;		public static readonly short SBPHASE_FINAL = HokenDefined.PackPhase(PHASE_FINAL, HokenDefined.PRIORITY_NORMAL);
		#endregion //世代

		#region システム設定
        /// <summary>
        /// Values are read from drs.ini and exposed through read-only properties, with no setters
        /// after loading.
        /// </summary>
        public class GlobalSettings202204 : GlobalSettingsBase
        {
            public GlobalSettings202204()
            {
            }
            #region drs.ini読込項目
            /// <summary>
            /// Reads each key from the madoguchi section of drsini. Every key defaults to 0 except
            /// the two warning flags, which default to 1 and also start at 1 before this method
            /// runs.
            /// </summary>
            public override void ReadDrsIni()
            {
                SBL_JIDOU_GAIRAIKANSENVal = DRSGetProfileInt(drsini, madoguchi, "SBL_JIDOU_GAIRAIKANSEN", 0);
                SBL_JIDOU_RENKEIKYOUKAVal = DRSGetProfileInt(drsini, madoguchi, "SBL_JIDOU_RENKEIKYOUKA", 0);
                SBL_JIDOU_SURVEYRANCEVal = DRSGetProfileInt(drsini, madoguchi, "SBL_JIDOU_SURVEYRANCE", 0);
                SBL_JIDOU_DENSHIKATSUYOVal = DRSGetProfileInt(drsini, madoguchi, "SBL_JIDOU_DENSHIKATSUYO", 0);
                SBL_JIDOU_IRYOJYOHOVal = DRSGetProfileInt(drsini, madoguchi, "SBL_JIDOU_IRYOJYOHO", 0);
                SBL_KAIGO_RYOUYOUKANKYOU_PERMONTHVal = DRSGetProfileInt(drsini, madoguchi, "SBL_KAIGO_RYOUYOUKANKYOU_PERMONTH", 0);
                SBL_KAIGO_USE_KEIKAKUTANISUUVal = DRSGetProfileInt(drsini, madoguchi, "SBL_KAIGO_USE_KEIKAKUTANISUU", 0);
                SBL_FUNINCHIRYO_OUTWARNINGVal = DRSGetProfileInt(drsini, madoguchi, "SBL_FUNINCHIRYO_OUTWARNING", 1);
                SBL_YAKUJYO_OUTWARNINGVal = DRSGetProfileInt(drsini, madoguchi, "SBL_YAKUJYO_OUTWARNING", 1);
            }
            #endregion //drs.ini読込項目

            #region 歯科自動処理
            int SBL_JIDOU_GAIRAIKANSENVal;
            public int SBL_JIDOU_GAIRAIKANSEN
            {
                get
                {
                    return SBL_JIDOU_GAIRAIKANSENVal;
                }
            }
            int SBL_JIDOU_RENKEIKYOUKAVal;
            public int SBL_JIDOU_RENKEIKYOUKA
            {
                get
                {
                    return SBL_JIDOU_RENKEIKYOUKAVal;
                }
            }
            int SBL_JIDOU_SURVEYRANCEVal;
            public int SBL_JIDOU_SURVEYRANCE
            {
                get
                {
                    return SBL_JIDOU_SURVEYRANCEVal;
                }
            }
            int SBL_JIDOU_DENSHIKATSUYOVal;
            public int SBL_JIDOU_DENSHIKATSUYO
            {
                get
                {
                    return SBL_JIDOU_DENSHIKATSUYOVal;
                }
            }
            int SBL_JIDOU_IRYOJYOHOVal;
            public int SBL_JIDOU_IRYOJYOHO
            {
                get
                {
                    return SBL_JIDOU_IRYOJYOHOVal;
                }
            }


            int SBL_KAIGO_RYOUYOUKANKYOU_PERMONTHVal;
            public int SBL_KAIGO_RYOUYOUKANKYOU_PERMONTH
            {
                get
                {
                    return SBL_KAIGO_RYOUYOUKANKYOU_PERMONTHVal;
                }
            }
            int SBL_KAIGO_USE_KEIKAKUTANISUUVal;
            public int SBL_KAIGO_USE_KEIKAKUTANISUU
            {
                get
                {
                    return SBL_KAIGO_USE_KEIKAKUTANISUUVal;
                }
            }
            #endregion //歯科自動処理

            #region 手動押し下げ・漏れ警告の対象
            int SBL_FUNINCHIRYO_OUTWARNINGVal = 1;
            public int SBL_FUNINCHIRYO_OUTWARNING
            {
                get
                {
                    return SBL_FUNINCHIRYO_OUTWARNINGVal;
                }
            }
            int SBL_YAKUJYO_OUTWARNINGVal = 1;
            public int SBL_YAKUJYO_OUTWARNING
            {
                get
                {
                    return SBL_YAKUJYO_OUTWARNINGVal;
                }
            }
            #endregion //手動押し下げ・漏れ警告の対象
        } //class GlobalSettings202204

		//202204システム設定
		protected static GlobalSettings202204 GS202204 = null;

        #region コンストラクタ
        /// <summary>
        /// Only the first instance creates GS202204; because the field is static, every later
        /// instance of any subclass shares those loaded values.
        /// </summary>
        public SBLBaseHP_JALTAZO202204()
        {
            if(GS202204 == null)
            {
                GS202204 = new GlobalSettings202204();

                //初回のみ、drs.iniから取得
                GS202204.ReadDrsIni();
            }
        }
        #endregion //コンストラクタ

        #endregion //システム設定

        public override long STARTDATE() {return STARTDATE_202204;}

		#region シミュ共通
		// 歯科外来環境体制起算点
		public int SBL_JIDOU_GAIRAIKANSEN
		{
			get {
				try
				{
					return COM_SBL_JIDOU_GAIRAIKANSEN();
				}
				catch
				{
					return GS202204.SBL_JIDOU_GAIRAIKANSEN;
				}
			}
		}
		private int COM_SBL_JIDOU_GAIRAIKANSEN()
		{
			// Uses the record index held by the instance as rec, not a parameter.
			return ((IMCINF07)HokenDefined.HC07).MI_SBL_JIDOU_GAIRAIKANSEN(PHALGO_STRUCT(), rec);
		}
		// 歯科医療情報取得加算
		public int SBL_JIDOU_RENKEIKYOUKA
		{
			get {
				try
				{
					return COM_SBL_JIDOU_RENKEIKYOUKA();
				}
				catch
				{
					return GS202204.SBL_JIDOU_RENKEIKYOUKA;
				}
			}
		}
		private int COM_SBL_JIDOU_RENKEIKYOUKA()
		{
			return ((IMCINF07)HokenDefined.HC07).MI_SBL_JIDOU_RENKEIKYOUKA(PHALGO_STRUCT(), rec);
		}
		//歯科口腔衛生管理体制加算
		public int SBL_JIDOU_SURVEYRANCE
		{
			get {
				try
				{
					return COM_SBL_JIDOU_SURVEYRANCE();
				}
				catch
				{
					return GS202204.SBL_JIDOU_SURVEYRANCE;
				}
			}
		}
		private int COM_SBL_JIDOU_SURVEYRANCE()
		{
			return ((IMCINF07)HokenDefined.HC07).MI_SBL_JIDOU_SURVEYRANCE(PHALGO_STRUCT(), rec);
		}
		//歯科電子的状態施設基準加算
		public int SBL_JIDOU_DENSHIKATSUYO
		{
			get {
				try
				{
					return COM_SBL_JIDOU_DENSHIKATSUYO();
				}
				catch
				{
					return GS202204.SBL_JIDOU_DENSHIKATSUYO;
				}
			}
		}
		private int COM_SBL_JIDOU_DENSHIKATSUYO()
		{
			return ((IMCINF07)HokenDefined.HC07).MI_SBL_JIDOU_DENSHIKATSUYO(PHALGO_STRUCT(), rec);
		}
		#endregion //シミュ共通
		#region シミュ判定関数
		/// <summary>
		/// 保険外・自費の場合の消費税扱い
		/// </summary>
		/// <param name="rec">保険あるいはサブ構造体レコード</param>
		/// <returns>-1：エラー</returns>
		public int GetJihiShouhizeiUchiSoto(int rec)
		{
			// This local hoken shadows the inherited array, so the lookups below index this new
			// CHokenPtr.
			CHokenPtr hoken = new CHokenPtr();
			int nRec = SBL_SEARCH_1_BY_LC(rec, 19140, 5, 
				0,0,0,0, HokenDefined.R_MUKOU_MUSHI_REC, 
				0,0,0,0);

			// The record's id_14 is accepted only if it lies between SHOUHIZEI_UCHI and
			// SHOUHIZEI_HIKAZEI, inclusive. A missing record or an out-of-range value falls back
			// to the global GB_JIHI_SHOUHIZEI_UCHI_SOTO setting.
			if(HOKEN_EXIST(nRec) &&
				hoken[nRec].id_14 >= HokenDefined.SHOUHIZEI_UCHI &&
				hoken[nRec].id_14 <= HokenDefined.SHOUHIZEI_HIKAZEI
			)
			{
				return (int)hoken[nRec].id_14;
			}

			return ((IGBINF01)HokenDefined.GB01).GB_JIHI_SHOUHIZEI_UCHI_SOTO;
		}
		/// <summary>
		/// 集中治療室入室（除く救命）または胃管による人工栄養の施療の状態判定を行う。
		/// 他の条件は指定できない。
		/// </summary>
		/// <param name="rec"></param>
		/// <returns></returns>
		public bool JyoukaOrECMO(int rec)
		{
			// Both searches look for logic 5907 and differ only in the last two arguments: 86 to
			// 87 here and 89 to 89 below. A value of 88 is matched by neither.
			int rec1 = SBL_SEARCH_1_BY_LC(rec, 5907, 6,
				0,0,0,0, HokenDefined.R_MUKOU_MUSHI_REC,
				0,0,
				86, 87
			);

			int rec2 = SBL_SEARCH_1_BY_LC(rec, 5907, 6,
				0,0,0,0, HokenDefined.R_MUKOU_MUSHI_REC,
				0,0,
				89, 89
			);

			if (HOKEN_EXIST(rec1) || HOKEN_EXIST(rec2))
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// 臓器移植 の状態判定を行う。
		/// 他の条件は指定できない。
		/// </summary>
		/// <param name="rec"></param>
		/// <returns></returns>
		public bool ZoukiIshoku(int rec)
		{
			// Same search for logic 5907 as JyoukaOrECMO, restricted to 90 to 90.
			int rec1 = SBL_SEARCH_1_BY_LC(rec, 5907, 6,
				0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC,
				0, 0,
				90, 90
			);
			if (HOKEN_EXIST(rec1))
			{
				return true;
			}
			return false;
		}
		public int CheckUserListBox(int [] id3,int [] ncode,int [] seq,string title,string msg,int defIdx)
		{
			int phstp=PHALGO_STRUCT();
			int executeRec=REC();
			// Passes the current structure pointer and REC() rather than a caller-given record,
			// and returns HC07's answer as is.
			int result = ((IMCINF07)HokenDefined.HC07).CheckUserListBox(phstp, executeRec, id3, ncode, seq, title, msg,defIdx);
			return result;
		}
		#endregion //シミュ判定関数
		#region シミュ追加関数
		public void AddCoronaReigaiLogic(int rec)
		{
			ADD_LOGIC_TO_HOKEN_STRUCT(rec, 5895);
			ADD_LOGIC_TO_HOKEN_STRUCT(rec, 5973);
			ADD_LOGIC_TO_HOKEN_STRUCT(rec, 5907);
			ADD_LOGIC_TO_HOKEN_STRUCT(rec, 14820);

			// The loop runs inclusively from 1400 to 1425, adding 26 logics built by
			// LogicPair.GetLogic with 17000.
			for (uint no = 1400; no <= 1425; no++)
			{
				ADD_LOGIC_TO_HOKEN_STRUCT(rec,(int)LogicPair.GetLogic(no, 17000)); //個別判定の口
			}
			ADD_LOGIC_TO_HOKEN_STRUCT(rec,(int)LogicPair.GetLogic(1, 17000)); //リスト加算対象のロジック
			ADD_LOGIC_TO_HOKEN_STRUCT(rec,(int)LogicPair.GetLogic(1938, 16715));
		}

		public bool ExistCoronaKensa(int rec)
		{
            // SBL_SEARCH_BY_LC fills this array with matching record indexes and returns how many
            // there are.
            Array recArray = new int[5];
            int cnt = SBL_SEARCH_BY_LC(rec, 16756, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref recArray);
            for (int i = 0; i < cnt; i++)
            {
                int nRec = (int)recArray.GetValue(i);
                // Returns true as soon as any matching record is not its own parent, that is, a
                // child record. Matches that are only parents give false.
                if ((nRec != OYA_REC(nRec)))
                {
                    return true;
                }
            }

			return false;
		}
		#endregion //シミュ追加関数

		#region 特別対応
		public bool IsTaishoIgakukanriHoukatsu(int rec)
		{
			int nRec = SBL_SEARCH_1_BY_LC(rec, 16391, 5, 
				0,0,0,0, HokenDefined.R_MUKOU_MUSHI_REC, 
				0,0,0,0);
			// The status is taken from rec, not from the found nRec. The result is true only when
			// the logic 16391 record exists and rec's HO_YUMU_MA bits equal HO_MUKOU.
			int status = CK_HOKEN_REC_STATUS(rec);
			if(HOKEN_EXIST(nRec) && (status & HokenDefined.HO_YUMU_MA) == HokenDefined.HO_MUKOU) {
				return true;
			}
			return false;
		}
		#endregion
	}

	/// <summary>
	/// 点数算定支援プログラムの基礎クラス 202304対応版
	/// </summary>
	public abstract class SBLBaseHP_JALTAZO202304 : SBLBaseHP_JALTAZO202204
	{		
		protected const long STARTDATE_202304 = 20230401; //有効開始年月日
		protected const long STARTDATE_202401 = 20240101; //有効開始年月日

		#region シミュレーション共通(ブロック全部)
		public override long STARTDATE() {return STARTDATE_202304;}
		#endregion //シミュレーション共通(ブロック全部)

		#region 判定関数
		public int cm_KouhatsuShiyouTaisei_Kasan202304(int rec, uint logic, bool ho_flag)
		{
			// Outside the 2023-04 to 2024-01 window the inherited cm_KouhatsuShiyouTaisei_Kasan
			// decides. Inside the window the method always returns 0, and any effect is made
			// through the SANTEI and JYOUTAI calls.
			if (!CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), STARTDATE_202304, STARTDATE_202401))
			{
				return cm_KouhatsuShiyouTaisei_Kasan(rec, logic, ho_flag);
			}

			if (!ho_flag)
			{
				return 0;
			}

			int nSFRec = 0;
			int rec2 = 0;
			int rec3 = 0;

			int mukou_mushi = 5784;

			nSFRec = LOCATE_LC(HokenDefined.R_1SHOHOU, (uint)mukou_mushi);
			rec2 = CHECK_LC(HokenDefined.R_1RAIIN, 6275);
			rec3 = CHECK_LC(HokenDefined.R_1RAIIN, 6503);

			int nShokai = 0;
			int nSaiShokai = 0;
			int nSaiShokaiGairaiRyouyou = 0;

			// Of the three counts, only nSaiShokaiGairaiRyouyou is used below.
			COUNT_NYUIN_KIKAN_NISUU(out nShokai, out nSaiShokai, out nSaiShokaiGairaiRyouyou);

			// The three HOKEN_IF blocks nest. When the outer condition holds and rec2 exists with
			// nSaiShokaiGairaiRyouyou equal to 1, the logic 5784 record is calculated with
			// GETTEN_LOC and seq3 is set if rec3 also exists, and with plain MASTER_TEN if it does
			// not. When rec2 or the count fails, the record is set to HO_MUKOU instead.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE) && HOKEN_EXIST(nSFRec));
			HOKEN_IF(HOKEN_EXIST(rec2) && nSaiShokaiGairaiRyouyou == 1);
			HOKEN_IF(HOKEN_EXIST(rec3) && CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), STARTDATE_202304, STARTDATE_202401));

			SANTEI_LOC(mukou_mushi, nSFRec, GETTEN_LOC(nSFRec, 1, MASTER_TEN(nSFRec)), 1);
			SET_HOKEN_SEQ3(nSFRec, 1);

			HOKEN_ELSE();

			SANTEI_LOC(mukou_mushi, nSFRec, MASTER_TEN(nSFRec), 1);

			HOKEN_END_IF();

			HOKEN_ELSE();

			JYOUTAI_KETUSTEI_LOC((uint)mukou_mushi, nSFRec, HokenDefined.HO_MUKOU);

			HOKEN_END_IF();

			HOKEN_END_IF();

			return 0;
		}
		#endregion //判定関数
	}
}
