/*
 * Holds four SBLBaseHP logic classes, each registering its logic ids, past-read specs and default
 * phase and forwarding setup, date and CalcHP calls to the base class. SBL14362HP sends rec to
 * SBL_YUKOU_HI_TEN_LC_WITHOUT_ID when a global flag is 1. SBL14330HP hands the id pair starting at
 * oya_logic to SBL_MUKOU_KO_LC. SBL16783HP gives HO_MUKOU status to found records that are not
 * CM_KASAN. SBL5398HP applies either SANTEI_LOC or HO_MUKOU to the 5398 and 5399 records, based on
 * bRenkeiKoshinDounin and the date.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using SBLBase;

namespace SBLogic
{
	#region SBL Source Code
	[Guid("2223EFF6-347D-4e1b-9FC2-1CC24553B14E"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
	public class SBL14362HP: SBLBaseHP, ISBLogicHP
	{
		/*友保後期高齢評価総合計画				*/
		private string[] MyLogic = new string[] {"0-14362"};
		private string[] MyReadPast = new string[] {};
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		
		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}
		public override string[] ReadPast()
		{
			return MyReadPast;
		}

		public override void Init(Object[] oVT)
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
			base.CalcHP(AlgoHandle,AlgoRec,Algologic,Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			// GS.SBL_MASSHOU_SHINBU_DOUJITSU must equal exactly 1; any other value leaves rec
			// untouched by this logic.
			HOKEN_IF(HokenDefined.GS.SBL_MASSHOU_SHINBU_DOUJITSU == 1);

			SBL_YUKOU_HI_TEN_LC_WITHOUT_ID(rec,4,0,0,0,0,0,logic,1);
		
			HOKEN_END_IF();
		}
	}

  [Guid("046811A5-49AE-4df2-BAE0-96402FD86203"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
  public class SBL14330HP : SBLBaseHP, ISBLogicHP
  {
    /*後期高齢者終了時メッセージ記載ロジック	*/
    private string[] MyLogic = new string[] { "0-14330", "0-14331" };
    private string[] MyReadPast = new string[] { "14331,月,0,1,14330,0,0,0,1" };
    private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

    public override uint[] GetLogicsHP()
    {
      return ParseMyLogic(MyLogic);
    }
    public override string[] ReadPast()
    {
      return MyReadPast;
    }

    public override void Init(Object[] oVT)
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
    protected override void CalcHP_Core()
    {
      // This passes oya_logic and the id one above it, so an oya_logic of 14330 gives the pair
      // 14330 and 14331, matching MyLogic.
      SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 2, 0, 80, 0, 96, 0);
    }
  }
  /// <summary>
  /// Unlike its neighbours this class carries no Guid attribute, and it reads no past data.
  /// </summary>
  public class SBL16783HP : SBLBaseHP, ISBLogicHP
  {
    private string[] MyLogic = new string[] { "0-16783" };
    private string[] MyReadPast = new string[0];
    private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

    public override uint[] GetLogicsHP()
    {
      return ParseMyLogic(MyLogic);
    }
    public override string[] ReadPast()
    {
      return MyReadPast;
    }

    public override void Init(Object[] oVT)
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
    protected override void CalcHP_Core()
    {
      // cfLogic is passed by reference, so the search may fill or replace it. GetValue reads only
      // the first nKosuu entries, which must stay within cfLogic's length, or GetValue throws
      // IndexOutOfRangeException.
      System.Array cfLogic = new int[10];
      int kk;
      int nKosuu;
      // Seven ids followed by a 0 entry go to a single array search.
      uint[] idarr = new uint[]{134,135,137,139,140,144,145,0};
      nKosuu = SBL_SEARCH_BY_LC_ARRAY(rec, idarr, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref cfLogic);
      for (kk = 0; kk < nKosuu; kk++)
      {
        int logic_tmp = (int)cfLogic.GetValue(kk);
        // Found records whose SHOCHI_ID3 is CM_KASAN are kept; every other one gets HO_MUKOU under
        // the fixed id 991.
        if (SHOCHI_ID3(logic_tmp) != HokenDefined.CM_KASAN )
        {  
            SBL_JYOUTAI_KETUSTEI(logic_tmp, 991, HokenDefined.HO_MUKOU);  //非算定
        }
      }
    }
  }

  /// <summary>
  /// Registers 5398 and 5399 together, so one CalcHP_Core handles both entries.
  /// </summary>
  [Guid("28B127D5-44A8-47a3-BD61-0014A4409D7E"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
  public class SBL5398HP : SBLBaseHP, ISBLogicHP
  {
    /* 在宅訪問緩和ケア地域連携デイバス・在宅緩和ケア充実診療料 */
    private string[] MyLogic = new string[] { "0-5398", "0-5399" }; 
    private string[] MyReadPast = new string[0];
    private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


    public override uint[] GetLogicsHP()
    {
      return ParseMyLogic(MyLogic);
    }

    public override string[] ReadPast()
    {
      return MyReadPast;
    }

    public override void Init(Object[] oVT)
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

    protected override void CalcHP_Core()
    {
      // This is a real C# return: without a logic-18067 record nothing below runs, not even the
      // add-on call at the end.
      if (HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 18067, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0))) { return; }

      int i,j, nJyotai, n;
      // j is the day count compared with 90 below.
      COUNT_NYUIN_KIKAN_NISUU(out nJyotai, out n, out j);

      /* 連携保険の後で、再度結果セットされることを考慮し、H2704以降は、Hokenの上書き禁止 */
      i = SBL_SEARCH_1_BY_LC(rec, 16704, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
      bool bRenkeiKoshinDounin = false;
      // bRenkeiKoshinDounin is true only when no 16704 record exists, a 7130 record does, j
      // exceeds 90, and the date passes CHECK_KEISAN_HANNI from H2704_START_DATE; j = 91 qualifies
      // and j = 90 does not.
      if (HOKEN_NOT_EXIST(i) && (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7130, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0))) && j > 90 &&
          CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2704_START_DATE, HokenDefined.KEISAN_END_DATE))
      {
        bRenkeiKoshinDounin = true;  //かかりつけ医連携更新同意あり
      }
      int cfLogic_putData = 0;

      /* 初診月・在診月算定あり 診療所　初・再診　*/
      cfLogic_putData = LOCATE_LC(HokenDefined.R_1SHOHOU, 5398);

      // This handles the 5398 record located under R_1SHOHOU; the 5399 block below repeats the
      // same rule.
      HOKEN_IF(HOKEN_EXIST(cfLogic_putData));

      // From H2604_START_DATE on, a set bRenkeiKoshinDounin gives the record HO_MUKOU status;
      // before that date, or with the flag clear, it goes to SANTEI_LOC at its own MASTER_TEN.
      HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE) && bRenkeiKoshinDounin);
      SBL_JYOUTAI_KETUSTEI(cfLogic_putData, 5398, HokenDefined.HO_MUKOU);  //非算定

      HOKEN_ELSE();

      SANTEI_LOC(5398, cfLogic_putData, MASTER_TEN(cfLogic_putData), 1); //機能は算定、医事会計ではデフォルトで表示する

      HOKEN_END_IF();

      HOKEN_END_IF();

      /* 初診月・在診月算定あり 診療所以外　初・再診　*/
      cfLogic_putData = LOCATE_LC(HokenDefined.R_1SHOHOU, 5399);

      HOKEN_IF(HOKEN_EXIST(cfLogic_putData));

      HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE) && bRenkeiKoshinDounin);
      SBL_JYOUTAI_KETUSTEI(cfLogic_putData, 5399, HokenDefined.HO_MUKOU);  //非算定

      HOKEN_ELSE();

      SANTEI_LOC(5399, cfLogic_putData, MASTER_TEN(cfLogic_putData), 1); //機能は算定、医事会計ではデフォルトで表示する

      HOKEN_END_IF();

      HOKEN_END_IF();


      // Unlike the item blocks this is a real C# if, so the add-on call is skipped outright before
      // H2204_START_DATE.
      if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE))
      {
        cm_ZaitakuJyushou_Kasan(rec,logic,HO_FLAG());	/* 在宅重症患者緊急緩和ケア診療加算*/
      }

    }
  }
	#endregion
}
