/*
 * Computes the service code and point total (ten) for one record under this logic, then books the
 * result. CalcHP_Core first picks a base code and points from the record's care-level category.
 * Within a calculation-date range, it adjusts both according to which of six related entries
 * exists on the record, following the HOKEN_IF chain order. It then books up to two separate
 * additions found on the record, each under its own code with a negated id_sum. Finally it either
 * books the record with code offset by 530000 and the computed points, or, when points are zero,
 * marks the record's state with HO_MUKOU, sometimes issuing a warning first. The other members
 * return fixed configuration or forward to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	/// <summary>
	/// Exposed to COM with ClassInterfaceType.None, so no class interface is generated and callers
	/// reach it through ISBLogicHP. The fixed Guid keeps the COM class identity stable across
	/// builds.
	/// </summary>
	[
    ClassInterface(ClassInterfaceType.None),
    Guid("3bb9097b-fcec-4c97-8ee6-335cc1138977"),
    AutomationProxy(false)
    ]
	public class SBL4604HP : SBLBaseHP, ISBLogicHP
	{
		/// <summary>
		/// GetLogicsHP builds its uint values by parsing this string through ParseMyLogic.
		/// </summary>
		private string[] MyLogic = {"0-4604"};
		/// <summary>
		/// Returned as-is by ReadPast; it is empty here.
		/// </summary>
		private string[] MyReadPast = {};
		/// <summary>
		/// The default phase, returned unchanged by SBPhase.
		/// </summary>
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		

        /// <summary>
        /// Constructor
        /// </summary>
		public SBL4604HP()
		{
		}

        /// <summary>
        /// ロジック解釈
        /// </summary>
        /// <returns>Uint() method</returns>
		public override uint[] GetLogicsHP()
		{
			// Parses MyLogic again on each call; nothing is cached.
			return(ParseMyLogic(MyLogic));
		}
		
        /// <summary>
        /// ロジックが何を参照するか
        /// </summary>
        /// <returns>As String method</returns>
		public override string[] ReadPast()
		{
			return(MyReadPast);
		}

		
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="oVT">オブジェクトパラメータ</param>
		public override void  Init(object[] oVT)
		{
			// Adds no setup of its own beyond the base initialization.
			base.Init(oVT);
		}

        /// <summary>
        /// 開始日
        /// </summary>
        /// <returns>開始日</returns>
		public override long STARTDATE()
		{
			return(base.STARTDATE());
		}

        /// <summary>
        /// 終了日
        /// </summary>
        /// <returns>終了日</returns>
		public override long ENDDATE()
		{
			return(base.ENDDATE());
		}

        /// <summary>
        /// フェーズ
        /// </summary>
        /// <returns>Short method</returns>
		public override short SBPhase()
		{
			return(MySBPhase);
		}
	

        /// <summary>
        /// 計算命令
        /// </summary>
        /// <param name="AlgoHandle">Int パラメータ</param>
        /// <param name="AlgoRec">Int パラメータ</param>
        /// <param name="Algologic">Int パラメータ</param>
        /// <param name="Algo_Hoken_if_buf">Int パラメータ</param>
		public override void  CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			// Forwards all four arguments unchanged to the base class.
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

        /// <summary>
        /// コア計算処理
        /// </summary>
		protected override void CalcHP_Core()
		{
	   


	int search1 = 0;
	int search2 = 0;
	int search3 = 0;
	int search5 = -1;
	int ten = 0;
	int search4 = 0;
	int search6 = 0;
	int code = 0;
	// codeBase, codeTail and codeDigit are doubles, so expressions that mix them with code are
	// computed in floating point rather than integer arithmetic.
	double codeBase = 0;
	double codeTail = 0;
	double codeDigit = 0;
	int kubun = 0;
	string opk = null;
	int addTen = 0;
	int santeiTen = 0;



	/*
	'-------------------------------------------------------------------------
	' 点数 取得
	'-------------------------------------------------------------------------
	*/
	kubun = GET_YOUKAIGO_KUBUN(rec);

	code = 3202;
	ten = 0;
	
	// Each care-level category adds its own tens step to the base code 3202 and takes points from
	// a four-entry table through KAIGO_GETTEN.
	HOKEN_IF(kubun == HokenDefined.YOUKAIGO_1);
	ADD(ref code, 10);
	SET_NUM(ref ten, KAIGO_GETTEN(new int[]{-1, -1, 693, 673}));
	
	HOKEN_ELSE_IF(kubun == HokenDefined.YOUKAIGO_2);
	ADD(ref code, 20);
	SET_NUM(ref ten, KAIGO_GETTEN(new int[]{-1, -1, 739, 719}));

	HOKEN_ELSE_IF(kubun == HokenDefined.YOUKAIGO_3);
	ADD(ref code, 30);
	SET_NUM(ref ten, KAIGO_GETTEN(new int[]{-1, -1, 785, 765}));
	
	HOKEN_ELSE_IF(kubun == HokenDefined.YOUKAIGO_4);
	ADD(ref code, 40);
	SET_NUM(ref ten, KAIGO_GETTEN(new int[]{-1, -1, 831, 811}));

	HOKEN_ELSE_IF(kubun == HokenDefined.YOUKAIGO_5);
	ADD(ref code, 50);
	SET_NUM(ref ten, KAIGO_GETTEN(new int[]{-1, -1, 877, 857}));

	HOKEN_END_IF();

	// Splits code for the later formulas. For level 3, code 3232 gives codeBase 3200 (integer
	// division happens first), codeTail 32 and codeDigit 2. These values are captured before any
	// rewrite, so later steps see the original code.
	SET_NUM(ref codeBase, code / 100 * 100);
	SET_NUM(ref codeTail, code % 100);
	SET_NUM(ref codeDigit, code % 10);



	/*
	'-------------------------------------------------------------------------
	' 点数 加算 (死亡２、末期３、中重４、中軽５、軽度６、要支援７、要支援８、要支援９）
	'-------------------------------------------------------------------------
	*/
	HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H15_START_DATE, HokenDefined.KEISAN_END_DATE));
	
	//'死亡
	search1 = SBL_SEARCH_1_BY_LC(rec, 5489, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
	//'末期
	search2 = SBL_SEARCH_1_BY_LC(rec, 5490, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
	//'中重
	search3 = SBL_SEARCH_1_BY_LC(rec, 5491, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
	//'中軽
	search4 = SBL_SEARCH_1_BY_LC(rec, 5492, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
	//'軽度
	search5 = SBL_SEARCH_1_BY_LC(rec, 5493, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
	//'要支援③
	search6 = SBL_SEARCH_1_BY_LC(rec, 5494, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);



	// Only the first existing entry among search1 to search6, in that order, adjusts the result.
	HOKEN_IF(HOKEN_EXIST(search1));
	
	HOKEN_IF(logic == 4431 || logic == 4432 || logic == 4433);
	// Example for code 3232: 3232 - 3200 - 10 + 8000 = 8022, then (3200 - 2200) / 100 * 50 = 500
	// is added, giving 8522.
	SET_NUM(ref code, code - codeBase - 10 + 8000);
	ADD(ref code, (codeBase - 2200) / 100 * 50);
	
	HOKEN_ELSE_IF(logic == 4447 || logic == 4448);
	// This is integer division. Code 3232 gives 132 / 10 = 13, so code becomes 8213.
	SET_NUM(ref code, (code - 3100) / 10 + 8200);

	HOKEN_ELSE_IF(logic == 4460 || logic == 4461 || logic == 4462);
	SET_NUM(ref code, (code - 4100) / 10 + 8300);
	HOKEN_END_IF();
	
	// Uses the digit saved before the rewrite, not the last digit of the new code.
	HOKEN_IF(codeDigit >= 5);
	SET_NUM(ref code, code - 1);
	HOKEN_END_IF();

	// Points are scaled to 70% and passed through R4SHA5NYU; for example, 785 * 0.7 = 549.5 before
	// that call.
	SET_NUM(ref ten, R4SHA5NYU(ten * 0.7));

	HOKEN_ELSE_IF(HOKEN_EXIST(search2));
	// Inside the range only ten changes, and only for the listed logic values. Outside it
	// (HOKEN_ELSE) both code and ten are rewritten, but only for logic 4433 or 4462.
	HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE));//転入に伴う加入日から超えた場合これで対応する。
	HOKEN_IF(logic == 4989 || logic == 4991 || logic == 4433 || logic == 4602 || logic == 4462 || logic == 4607);
	SET_NUM(ref ten, R4SHA5NYU(ten * 0.7));
	HOKEN_END_IF();
	HOKEN_ELSE();
	HOKEN_IF(logic == 4433 || logic == 4462);
	HOKEN_IF(logic == 4433);
	// Example for 3232: (3232 - 2410) / 10 = 82 in integer arithmetic; times 5 is 410, plus 9000
	// is 9410, and adding codeDigit 2 gives 9412.
	SET_NUM(ref code, (code - 2410) / 10 * 5 + 9000);
	ADD(ref code, codeDigit);
	HOKEN_ELSE_IF(logic == 4462);
	SET_NUM(ref code, (code - 4300) / 10 + 9500);
	HOKEN_END_IF();
	
	HOKEN_IF(codeDigit >= 5);
	SET_NUM(ref code, code - 1);
	HOKEN_END_IF();
	
	SET_NUM(ref ten, R4SHA5NYU(ten * 0.7));
	HOKEN_END_IF();
	HOKEN_END_IF();

	HOKEN_ELSE_IF(HOKEN_EXIST(search3));
	HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE));//転入に伴う加入日から超えた場合これで対応する。
	HOKEN_IF(logic == 4989 || logic == 4991 || logic == 4431 || logic == 4980 || logic == 4432 || logic == 4981 || logic == 4433 || logic == 4602 || logic == 4460 || logic == 4605 || logic == 4461 || logic == 4606 || logic == 4462 || logic == 4607);
	SET_NUM(ref ten, R4SHA5NYU(ten * 0.7));
	HOKEN_END_IF();
	HOKEN_ELSE();
	HOKEN_IF(logic == 4431 || logic == 4432 || logic == 4433 || logic == 4460 || logic == 4461 || logic == 4462);
	HOKEN_IF(logic == 4431 || logic == 4432 || logic == 4433);
	// Because codeBase is a double, the division keeps its fraction. For 3232, (3232 - 3200 - 10)
	// / 10 = 2.2; times 5 is 11, plus 9100 is 9111. Adding 250 and codeDigit 2 gives 9363, subject
	// to how SET_NUM stores into the int code.
	SET_NUM(ref code, (code - codeBase - 10) / 10 * 5 + 9100);
	ADD(ref code, (codeBase - 2200) / 100 * 25);
	ADD(ref code, codeDigit);
	HOKEN_ELSE_IF(logic == 4460 || logic == 4461 || logic == 4462);
	SET_NUM(ref code, (code - codeBase) / 10 + 9600);
	ADD(ref code, (codeBase - 4100) / 100 * 5);
	HOKEN_END_IF();
	
	HOKEN_IF(codeDigit >= 5);
	SET_NUM(ref code, code - 1);
	HOKEN_END_IF();
	
	SET_NUM(ref ten, R4SHA5NYU(ten * 0.7));
	HOKEN_END_IF();
	HOKEN_END_IF();

	HOKEN_ELSE_IF(HOKEN_EXIST(search4));
	HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE));//転入に伴う加入日から超えた場合これで対応する。
	HOKEN_IF(logic == 4989 || logic == 4991 || logic == 4433 || logic == 4602 || logic == 4462 || logic == 4607);
	// This category scales by 90% instead of 70%.
	SET_NUM(ref ten, R4SHA5NYU(ten * 0.9));
	HOKEN_END_IF();
	HOKEN_ELSE();
	HOKEN_IF(logic == 4433 || logic == 4462);
	HOKEN_IF(logic == 4433);
	SET_NUM(ref code, (code - 2410) / 10 * 5 + 9200);
	ADD(ref code, codeDigit);
	HOKEN_ELSE_IF(logic == 4462);
	SET_NUM(ref code, (code - 4300) / 10 + 9700);
	HOKEN_END_IF();
	
	HOKEN_IF(codeDigit >= 5);
	SET_NUM(ref code, code - 1);
	HOKEN_END_IF();
	
	SET_NUM(ref ten, R4SHA5NYU(ten * 0.9));
	HOKEN_END_IF();
	HOKEN_END_IF();
	
	HOKEN_ELSE_IF(HOKEN_EXIST(search5));
	HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE));//転入に伴う加入日から超えた場合これで対応する。
	HOKEN_IF(logic == 4989 || logic == 4991 || logic == 4431 || logic == 4980 || logic == 4432 || logic == 4981 || logic == 4433 || logic == 4602 || logic == 4460 || logic == 4605 || logic == 4461 || logic == 4606 || logic == 4462 || logic == 4607);
	// This category lowers ten by a flat 12 instead of scaling it.
	SET_NUM(ref ten, ten - 12);
	HOKEN_END_IF();
	HOKEN_ELSE();
	HOKEN_IF(logic == 4431 || logic == 4432 || logic == 4433 || logic == 4460 || logic == 4461 || logic == 4462);
	HOKEN_IF(logic == 4431 || logic == 4432 || logic == 4433);
	SET_NUM(ref code, (code - codeBase - 10) / 10 * 5 + 9300);
	ADD(ref code, (codeBase - 2200) / 100 * 25);
	ADD(ref code, codeDigit);
	HOKEN_ELSE_IF(logic == 4460 || logic == 4461 || logic == 4462);
	SET_NUM(ref code, (code - codeBase) / 10 + 9800);
	ADD(ref code, (codeBase - 4100) / 100 * 5);
	HOKEN_END_IF();
	
	HOKEN_IF(codeDigit >= 5);
	SET_NUM(ref code, code - 1);
	HOKEN_END_IF();
	
	SET_NUM(ref ten, ten - 12);
	HOKEN_END_IF();
	HOKEN_END_IF();

	HOKEN_ELSE_IF(HOKEN_EXIST(search6));
	HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE));//転入に伴う加入日から超えた場合これで対応する。
	HOKEN_IF(logic == 4989 || logic == 4991 || logic == 4433 || logic == 4602 || logic == 4462 || logic == 4607);
	SET_NUM(ref ten, R4SHA5NYU(ten * 0.9));
	HOKEN_END_IF();
	HOKEN_ELSE();
	HOKEN_IF(logic == 4433 || logic == 4462);
	HOKEN_IF(logic == 4433);
	SET_NUM(ref code, (code - 2410) / 10 * 5 + 9400);
	ADD(ref code, codeDigit);
	HOKEN_ELSE_IF(logic == 4462);
	SET_NUM(ref code, (code - 4300) / 10 + 9900);
	HOKEN_END_IF();
	
	HOKEN_IF(codeDigit >= 5);
	SET_NUM(ref code, code - 1);
	HOKEN_END_IF();
	
	SET_NUM(ref ten, R4SHA5NYU(ten * 0.9));
	HOKEN_END_IF();
	HOKEN_END_IF();
	
	HOKEN_END_IF();

	HOKEN_END_IF();

	/*
	'-------------------------------------------------------------------------
	' 加算 自リストと加算保険対象 (居住系平成20年7月拡張)
	'-------------------------------------------------------------------------
	*/
	search1 = SBL_SEARCH_1_BY_LC(rec, 5698, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
	search2 = SBL_SEARCH_1_BY_LC(rec, 5699, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
	search3 = SBL_SEARCH_1_BY_LC(rec, 14551, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
	search6 = SBL_SEARCH_1_BY_LC(rec, 18220, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);



	// The three additions are exclusive: search6 takes precedence. search1 and search2 count only
	// when the calculation date is before the cutoff in their own condition.
	HOKEN_IF(HOKEN_EXIST(search6));//'複合型サービス（看多機等複合②）
		// Each booked addition takes the absolute master points of its entry and sets that entry's
		// code. It books the entry through SBL_SANTEI under its own lookup number and stores the
		// negated amount in that entry's id_sum.
		SET_NUM(ref santeiTen,System.Math.Abs(MASTER_TEN(search6)));
		SET_HOKEN_KU_DENCD(search6,533600);
		SBL_SANTEI(search6, rec, 18220, santeiTen, 1);
		hoken[search6].id_sum = -santeiTen;
	HOKEN_ELSE_IF(HOKEN_EXIST(search1) && GET_KEISAN_DATE() < 20080401);//'看護看取り加算あり
		SET_NUM(ref santeiTen,System.Math.Abs(MASTER_TEN(search1)));
		SET_HOKEN_KU_DENCD(search1,533601);
		SBL_SANTEI(search1, rec, 5698, santeiTen, 1);
		hoken[search1].id_sum = -santeiTen;
	HOKEN_ELSE_IF(HOKEN_EXIST(search2) && GET_KEISAN_DATE() < 20070401);//'ターミナルケアあり 
		SET_NUM(ref santeiTen,System.Math.Abs(MASTER_TEN(search2)));
		SET_HOKEN_KU_DENCD(search2,533602);
		SBL_SANTEI(search2, rec, 5699, santeiTen, 1);
		hoken[search2].id_sum = -santeiTen;
	HOKEN_END_IF();

	// Checked independently of the chain above, so it can be booked alongside one of those
	// additions.
	HOKEN_IF(HOKEN_EXIST(search3));//'ＰＴ（ユニット型）
		SET_NUM(ref santeiTen,System.Math.Abs(MASTER_TEN(search3)));
		SET_HOKEN_KU_DENCD(search3,533834);
		SBL_SANTEI(search3, rec, 14551, santeiTen, 1);
		hoken[search3].id_sum = -santeiTen;
	HOKEN_END_IF();
	ADD(ref ten, addTen);

	/*
	'-------------------------------------------------------------------------
	' 減算の処理
	'-------------------------------------------------------------------------
	*/
	HOKEN_IF(!(ten == 0));
	// Example: code 3232 becomes 533232 before it is set on the record and booked with ten.
	ADD(ref code, 530000);
	SET_HOKEN_KU_DENCD(rec, code);
	SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1, logic, ten);
	// With zero points, the record is not booked with a code.
	HOKEN_ELSE();
    if (HokenDefined.Hoken7Mode)
        {
		// Warns only when all three hold: the record's HOKEN_GAI is 0; the logic result is 0 (it
		// is looked up only when HO_FLAG is true and otherwise treated as 0); and hoken mode 0
		// reads as 1 after a byte cast.
		HOKEN_IF(hoken[rec].HOKEN_GAI() == 0 && (HO_FLAG() ? HokenDefined.SBLF.MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) : 0) == 0 && (byte)GET_NUM_hoken_mode(0) == 1);
		SET_NUM(ref opk ,HokenDefined.halgo20_tmpstr4c);OUT_WARNINGMSG(opk);//フォーム非利用時にエラーになる対策
		HOKEN_END_IF();
	}
	// Marks the record's state for this logic with HO_MUKOU. This runs in the zero-points branch
	// whether or not the warning was issued.
	SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
	HOKEN_END_IF();
}
	}
}
