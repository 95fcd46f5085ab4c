/*
 * Registers four logic numbers with the base class and, for each record, works out one point total
 * (zen) and one code (ef) for whichever of those logic numbers is active. CalcHP forwards its
 * arguments to the base, and CalcHP_Core works on the rec, logic and hoken members it shares with
 * the base class. CalcHP_Core runs in a fixed order: starting points by youkaigo_kubun, percentage
 * cuts and raises, date-bound multipliers, fixed additions and subtractions, and checks on related
 * items. It finishes by writing the code and running the calculation check, or by setting the
 * record to HO_MUKOU when zen is 0.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Web;
using SBLBase;
namespace SBLogic
{
  /// <summary>
  /// ClassInterfaceType.None with a fixed Guid means COM clients reach this class only through the
  /// interfaces it implements, under an identifier that stays the same from build to build.
  /// </summary>
  [
      ClassInterface(ClassInterfaceType.None),
      Guid("4433E691-C73E-4c85-923B-EBB98D69BA13"),
      AutomationProxy(false),
  ]
  // 「保険計算が可能」かつ COM interop にあるクラス
  public class SBL14530HP : SBLBaseHP, ISBLogicHP
  {

    // ロジック配列
    string[] MyLogic = new string[] { "0-14530", "0-14531", "0-14532", "0-14533" };
    // 現在読み込み配列
    string[] MyReadPast = new string[] { 
        "14530,月,2,1,5488,0,0,0,1" 
      , "14531,月,2,1,5488,0,0,0,1" 
      , "14532,月,2,1,5488,0,0,0,1" 
      , "14533,月,2,1,5488,0,0,0,1" 
    };

    /// <summary>
    /// 保険給付開始日
    /// </summary> 
    short MySBPhase = HokenDefined.SBPHASE_DEFAULT;



    public SBL14530HP()
      : base()
    {
      //コンストラクタ
    }
    /// <summary>
    /// ロジックスレッドマスタ登録用ロジック認識番号取得関数
    /// ※ロジック毎にオーバーライドすること。。
    /// </summary>
    /// <returns>ロジック認識番号の配列を返す(HOKEN_DEFINE内で定義の数値)</returns>
    public override uint[] GetLogicsHP()
    {
      // The four "0-nnnnn" entries match the four logic branches tested in CalcHP_Core, so adding
      // a branch needs a matching entry here.
      return ParseMyLogic(MyLogic);
    }
    /// <summary>
    /// レセ読込、入力チェック用現在読み込み指定
    /// </summary>
    /// <returns></returns>
    public override string[] ReadPast()
    {
      // Returns the field's array itself, not a copy, so a caller that writes into it changes what
      // every later call returns.
      return MyReadPast;
    }
    public override void Init(System.Object[] oVT)
    {
      base.Init(oVT);
    }
    public override long STARTDATE()
    {
      //算定開始日
      return base.STARTDATE();
    }
    public override long ENDDATE()
    {
      //算定終了日
      return base.ENDDATE();
    }
    /// <summary>
    /// Nothing in this class reassigns MySBPhase, so this always returns
    /// HokenDefined.SBPHASE_DEFAULT.
    /// </summary>
    public override short SBPhase()
    {
      //保険請求開始日
      return MySBPhase;
    }
    public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
    {
      //この関数実行前に、
      //あるレセプトに対しロジック番号１４５６０以下がすべて実施される
      //そのため、レセ毎にオブジェクトをインスタンス化するのはこの関数からです。
      base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
    }
    protected override void CalcHP_Core()
    {
      // retval becomes the last part of the final code: it is set to 11 before any ADD, then
      // changed by the items found below and added to 430000 and ef.
      int retval = 0;
      int zen = 0, ef = 0;
      int youkaigo_kubun = GET_YOUKAIGO_KUBUN(rec);
      // HOKEN_IF and its partners are ordinary method calls, so C# evaluates each statement
      // between them. The indentation shows how the calls pair up.
      HOKEN_IF( logic == 14530 );
        HOKEN_IF(youkaigo_kubun == HokenDefined.YOUKAIGO_1 || youkaigo_kubun == HokenDefined.YOUKAIGO_2);
          // Each branch passes its own array to KAIGO_GETTEN, and the result becomes the starting
          // zen. A youkaigo_kubun outside the listed values leaves zen at 0, which leads to
          // HO_MUKOU at the end unless a later fixed addition raises it.
          int[] zenbu_ck1 = new int[]
          {
            0,0,0,1000,-1,-1,-1,1005,1042
          };
          SET_NUM(ref zen, KAIGO_GETTEN(zenbu_ck1));
          // ef is the base of the final code. For logic 14531, YOUKAIGO_1 and no added items, the
          // code is 3100 + 430000 + 11 = 433111.
          SET_NUM(ref ef, 2100);//予防サービス計画費１介予ケアマネジメントＡ
        HOKEN_ELSE_IF(youkaigo_kubun == HokenDefined.YOUKAIGO_3 || youkaigo_kubun == HokenDefined.YOUKAIGO_4 || youkaigo_kubun == HokenDefined.YOUKAIGO_5);
          int[] zenbu_ck2 = new int[]
          {
            0,0,0,1300,-1,-1,-1,1306,1353
          };
          SET_NUM(ref zen, KAIGO_GETTEN(zenbu_ck2));
          SET_NUM(ref ef, 2200);//居宅介護支援計画費１ケアプランＡ
        HOKEN_END_IF();
      HOKEN_ELSE_IF( logic == 14531 );
        //12年11月診療分から
        HOKEN_IF(youkaigo_kubun == HokenDefined.YOUKAIGO_1 || youkaigo_kubun == HokenDefined.YOUKAIGO_2);
          int[] zenbu_ck3 = new int[]
          {//600 居介サ費支援費Ⅰ事業所 500 居介サ費支援費Ⅰ一月
            0,0,0,600,-1,500,-1, 502,521
          };
          SET_NUM(ref zen, KAIGO_GETTEN(zenbu_ck3));
          SET_NUM(ref ef, 3100);//介護予防支援費（１）
        HOKEN_ELSE_IF(youkaigo_kubun == HokenDefined.YOUKAIGO_3 || youkaigo_kubun == HokenDefined.YOUKAIGO_4 || youkaigo_kubun == HokenDefined.YOUKAIGO_5);
          int[] zenbu_ck4 = new int[]
          {//780 居介サ費支援費Ⅰ事業所 650 居介サ費支援費Ⅰ一月
             0,0,0,780,-1,650,-1, 653,677
          };
          SET_NUM(ref zen, KAIGO_GETTEN(zenbu_ck4));
          SET_NUM(ref ef, 3200);//介護予防支援費（２）
        HOKEN_END_IF();
      HOKEN_ELSE_IF( logic == 14532 );
        HOKEN_IF(youkaigo_kubun == HokenDefined.YOUKAIGO_1 || youkaigo_kubun == HokenDefined.YOUKAIGO_2);
          int[] zenbu_ck5 = new int[]
          {
            0,0,0,400,-1,300,-1,301,313
          };
          SET_NUM(ref zen, KAIGO_GETTEN(zenbu_ck5));
          SET_NUM(ref ef, 4100);//居介サ費支援費Ⅰ
        HOKEN_ELSE_IF(youkaigo_kubun == HokenDefined.YOUKAIGO_3 || youkaigo_kubun == HokenDefined.YOUKAIGO_4 || youkaigo_kubun == HokenDefined.YOUKAIGO_5);
          int[] zenbu_ck6 = new int[]
          {
            0,0,0,520,-1,390,-1,392,406
          };
          SET_NUM(ref zen, KAIGO_GETTEN(zenbu_ck6));
          SET_NUM(ref ef, 4200);//居介サ費支援費Ⅱ
        HOKEN_END_IF();
      HOKEN_ELSE_IF( logic == 14533 );
        //H18.9 計算方法から支援のみのロジック
        HOKEN_IF(youkaigo_kubun == HokenDefined.YOUKAIGO_SHIEN);
          // Logic 14533 has a single branch and a four-element array, so every youkaigo_kubun
          // other than YOUKAIGO_SHIEN leaves zen and ef at 0.
          int[] zenbu_ck7 = new int[]
          {
            0,0,0,850
          };
          SET_NUM(ref zen, KAIGO_GETTEN(zenbu_ck7));
          SET_NUM(ref ef, 5100);//支援のみ１
        HOKEN_END_IF();
      HOKEN_END_IF();

      // Each search gives an index into hoken, or a value that HOKEN_EXIST reports as absent. The
      // searches run once, before any of the steps below, and only rt_5670 and rt_5666 are written
      // to afterwards.
      int rt_5488, rt_5488_2, rt_5666, rt_6112, rt_5667, rt_5668, rt_5669, rt_5670;
      rt_5488 = SBL_SEARCH_1_BY_LC(rec, 5488, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
      rt_5488_2 = SBL_SEARCH_1_BY_LC(rec, 5488, 2, -1, 80, -1, 96, 0, 0, 0, 0, 0);//入院中
      rt_5666 = SBL_SEARCH_1_BY_LC(rec, 5666, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);//特地加算
      rt_6112 = SBL_SEARCH_1_BY_LC(rec, 6112, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);//特養加算
      rt_5667 = SBL_SEARCH_1_BY_LC(rec, 5667, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);//初加算
      rt_5668 = SBL_SEARCH_1_BY_LC(rec, 5668, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);//一連１
      rt_5669 = SBL_SEARCH_1_BY_LC(rec, 5669, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);//一連２
      rt_5670 = SBL_SEARCH_1_BY_LC(rec, 5670, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);//入院時情報充実加算

      SET_NUM(ref retval, 11);

      //入院時情報充実加算は居宅と併算定不可
      HOKEN_IF(HOKEN_EXIST(rt_5488) || HOKEN_EXIST(rt_5667));
        // Clearing rt_5670 here stops the +500 and +1 step further down whenever 5488 or 5667 is
        // present, so this must stay ahead of that step.
        SET_NUM(ref rt_5670, HokenDefined.NOT_EXIST);
      HOKEN_END_IF();
      HOKEN_IF(HOKEN_EXIST(rt_5488));
        HOKEN_IF(HOKEN_EXIST(rt_5488_2));
          // Inside this date range an in-hospital record drops to zero points and keeps retval at
          // 11. Before the range it is halved instead, for example 1000 becomes 1000 −
          // R4SHA5NYU(500.0), and retval becomes 41.
          HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.KEISAN_END_DATE));
            SET_NUM(ref zen,0);
          HOKEN_ELSE();
            SUB(ref zen, R4SHA5NYU(zen * 0.5));
            SET_NUM(ref retval,41);
          HOKEN_END_IF();
        HOKEN_ELSE();
          // Example: with zen 1000, R4SHA5NYU(300.0) is subtracted, leaving 700, and retval
          // becomes 29. It can then gain 3 for 5667 and 6 for 5666.
          SUB(ref zen, R4SHA5NYU(zen * 0.3));
          SET_NUM(ref retval,29);
        HOKEN_END_IF();
        HOKEN_IF(HOKEN_EXIST(rt_5667));
          ADD(ref retval,3);
        HOKEN_END_IF();
        HOKEN_IF(HOKEN_EXIST(rt_5666));
          ADD(ref retval,6);
        HOKEN_END_IF();
      HOKEN_END_IF();

      // The 15% is taken from zen as it stands after the cuts above: 700 becomes 700 +
      // R4SHA5NYU(105.0). The suffix is set to 20 only when 5488 is absent, so a 5488 suffix
      // survives.
      HOKEN_IF(HOKEN_EXIST(rt_6112) && HOKEN_EXIST(rt_5666));
        ADD(ref zen, R4SHA5NYU(zen * 0.15));
        HOKEN_IF(HOKEN_NOT_EXIST(rt_5488));
          SET_NUM(ref retval, 20);
        HOKEN_END_IF();
      HOKEN_END_IF();
      // When SBL_NUM_MESSAGEBOX is set, the prompt text carries a tag for this logic. rt_5666 is
      // filled by ref only after every read of it above, so it doesn't feed back into those steps.
      HOKEN_IF(HOKEN_EXIST(rt_6112) && HOKEN_NOT_EXIST(rt_5666) && CHECK_USER( ((HokenDefined.GS.SBL_NUM_MESSAGEBOX) ? "SBLogic:14530:01 " : "") + "特別地域居宅介護支援加算") != 0);
      //ＵＳＥＲ加算
        SBL_KASAN_AND_SETLOC(119,1440,0,ref rt_5666,ref rec);
      HOKEN_END_IF();

      int rt_18400, rt_18401;

      rt_18400 = SBL_SEARCH_1_BY_LC(rec, 18400, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);//（介予）特地加算
      rt_18401 = SBL_SEARCH_1_BY_LC(rec, 18401, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);//（介予）集合住宅減算

      // The two multipliers apply one after the other to the rounded result. For example, 1000
      // becomes 1100, then about 1155.
      HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2104_START_DATE, HokenDefined.KEISAN_END_DATE));
        HOKEN_IF(HOKEN_EXIST(rt_18400));
          SET_NUM(ref zen, R4SHA5NYU(zen * 1.1));
        HOKEN_END_IF();
        HOKEN_IF(HOKEN_EXIST(rt_18401));
          SET_NUM(ref zen, R4SHA5NYU(zen * 1.05));
        HOKEN_END_IF();
      HOKEN_END_IF();

      // The 200 comes off after all the percentage steps, so no multiplier scales it. The +6
      // applies only without 5488, because the 5488 path already added 3.
      HOKEN_IF(HOKEN_EXIST(rt_5667));
        SUB(ref zen,200);
        HOKEN_IF(HOKEN_NOT_EXIST(rt_5488));
          ADD(ref retval, 6);
        HOKEN_END_IF();
      HOKEN_END_IF();

      // 5668 is checked first, so 250 is added once even when 5669 is also present. The suffix
      // step is 1 or 2 for 5668 and 2 or 4 for 5669, depending on whether 5667 is present, and
      // applies only without 5488.
      HOKEN_IF(HOKEN_EXIST(rt_5668));
        ADD(ref zen, 250);
        HOKEN_IF(HOKEN_NOT_EXIST(rt_5488));
          HOKEN_IF(HOKEN_EXIST(rt_5667));
            ADD(ref retval,1);
          HOKEN_ELSE();
            ADD(ref retval,2);
          HOKEN_END_IF();
        HOKEN_END_IF();
      HOKEN_ELSE_IF(HOKEN_EXIST(rt_5669));
        ADD(ref zen, 250);
        HOKEN_IF(HOKEN_NOT_EXIST(rt_5488));
          HOKEN_IF(HOKEN_EXIST(rt_5667));
            ADD(ref retval,2);
          HOKEN_ELSE();
            ADD(ref retval,4);
          HOKEN_END_IF();
        HOKEN_END_IF();
      HOKEN_END_IF();

      HOKEN_IF(HOKEN_EXIST(rt_5670));
        ADD(ref zen, 500);
        ADD(ref retval, 1);
      HOKEN_END_IF();
      
      int rt_18428, rt_18429, rt_18430, rt_18431, rt_18432, rt_18433, rt_18434;
      rt_18428 = SBL_SEARCH_1_BY_LC(rec, 18428, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);//入院時情報提供
      rt_18429 = SBL_SEARCH_1_BY_LC(rec, 18429, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);//退院・退所時情報提供連携
      rt_18430 = SBL_SEARCH_1_BY_LC(rec, 18430, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);//退院退所時情報
      rt_18431 = SBL_SEARCH_1_BY_LC(rec, 18431, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);//退院退所共同指導
      rt_18432 = SBL_SEARCH_1_BY_LC(rec, 18432, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);//退院退所共同指導連携
      rt_18433 = SBL_SEARCH_1_BY_LC(rec, 18433 , 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);//退院退所共同指導情報
      rt_18434 = SBL_SEARCH_1_BY_LC(rec, 18434, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);//退院退所共同指導情報提供

      // keika_ten and keika_hoku are scratch values shared by the blocks below. Each block
      // overwrites them before it uses them.
      int keika_ten = 0;
      int keika_hoku = 0;

      HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2104_START_DATE, HokenDefined.KEISAN_END_DATE));
        HOKEN_IF(HOKEN_EXIST(rt_18428));
          SET_NUM(ref keika_ten, 300);
          // This item alone gets a fixed 300 points and a fixed code, set before the check rather
          // than read from the item.
          SET_HOKEN_KU_DENCD(rt_18428, 434001);
          SBL_SANTEI_CK(rt_18428, 2, 0, 80, 0, 96, 1, 18428, keika_ten);
        HOKEN_END_IF();
        HOKEN_IF(HOKEN_EXIST(rt_18429));
          // The item's code is read before SBL_SANTEI_CK and written back after it. This replaces
          // whatever code that call leaves behind with the original one.
          SET_NUM(ref keika_ten, hoken[rt_18429].MASTER_TEN());
          SET_NUM(ref keika_hoku, hoken[rt_18429].HOKEN_KU_DENCD());
          SBL_SANTEI_CK(rt_18429, 2, 0, 80, 0, 96, 1, 18429, keika_ten);
          SET_HOKEN_KU_DENCD(rt_18429, keika_hoku);
        HOKEN_END_IF();
        HOKEN_IF(HOKEN_EXIST(rt_18430));
          SET_NUM(ref keika_ten, hoken[rt_18430].MASTER_TEN());
          SET_NUM(ref keika_hoku, hoken[rt_18430].HOKEN_KU_DENCD());
          SBL_SANTEI_CK(rt_18430, 2, 0, 80, 0, 96, 1, 18430, keika_ten);
          SET_HOKEN_KU_DENCD(rt_18430, keika_hoku);
        HOKEN_END_IF();
        HOKEN_IF(HOKEN_EXIST(rt_18431));
          SET_NUM(ref keika_ten, hoken[rt_18431].MASTER_TEN());
          SET_NUM(ref keika_hoku, hoken[rt_18431].HOKEN_KU_DENCD());
          SBL_SANTEI_CK(rt_18431, 2, 0, 80, 0, 96, 1, 18431, keika_ten);
          SET_HOKEN_KU_DENCD(rt_18431, keika_hoku);
        HOKEN_END_IF();
        HOKEN_IF(HOKEN_EXIST(rt_18432));
          SET_NUM(ref keika_ten, hoken[rt_18432].MASTER_TEN());
          SET_NUM(ref keika_hoku, hoken[rt_18432].HOKEN_KU_DENCD());
          SBL_SANTEI_CK(rt_18432, 2, 0, 80, 0, 96, 1, 18432, keika_ten);
          SET_HOKEN_KU_DENCD(rt_18432, keika_hoku);
        HOKEN_END_IF();
        HOKEN_IF(HOKEN_EXIST(rt_18433));
          SET_NUM(ref keika_ten, hoken[rt_18433].MASTER_TEN());
          SET_NUM(ref keika_hoku, hoken[rt_18433].HOKEN_KU_DENCD());
          SBL_SANTEI_CK(rt_18433, 2, 0, 80, 0, 96, 1, 18433, keika_ten);
          SET_HOKEN_KU_DENCD(rt_18433, keika_hoku);
        HOKEN_END_IF();
        HOKEN_IF(HOKEN_EXIST(rt_18434));
          SET_NUM(ref keika_ten, hoken[rt_18434].MASTER_TEN());
          SET_NUM(ref keika_hoku, hoken[rt_18434].HOKEN_KU_DENCD());
          SBL_SANTEI_CK(rt_18434, 2, 0, 80, 0, 96, 1, 18434, keika_ten);
          SET_HOKEN_KU_DENCD(rt_18434, keika_hoku);
        HOKEN_END_IF();
      HOKEN_END_IF();

      int  rt_16538, rt_16539, rt_16540, rt_16541, rt_16542;
      rt_16538 = SBL_SEARCH_1_BY_LC(rec, 16538, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);//入院退院時訪問指導
      rt_16539 = SBL_SEARCH_1_BY_LC(rec, 16539, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);//退院退所共同指導
      rt_16540 = SBL_SEARCH_1_BY_LC(rec, 16540, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);//退院時情報提供
      rt_16541 = SBL_SEARCH_1_BY_LC(rec, 16541, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);//退院時訪問指導
      rt_16542 = SBL_SEARCH_1_BY_LC(rec, 16542, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);//退院時共同指導

      // This group starts at H2404_START_DATE, while the group above starts at H2104_START_DATE.
      HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.KEISAN_END_DATE));
        HOKEN_IF(HOKEN_EXIST(rt_16538));
          SBL_SANTEI_CK(rt_16538, 2, 0, 80, 0, 96, 1, 16538, hoken[rt_16538].MASTER_TEN());
        HOKEN_END_IF();
        HOKEN_IF(HOKEN_EXIST(rt_16539));
          SBL_SANTEI_CK(rt_16539, 2, 0, 80, 0, 96, 1, 16539, hoken[rt_16539].MASTER_TEN());
        HOKEN_END_IF();
        // 16540 is checked only when 18428 is absent and the record itself is IS_NYUIN.
        HOKEN_IF(HOKEN_EXIST(rt_16540) && HOKEN_NOT_EXIST(rt_18428) && hoken[rec].IS_NYUIN());
          SBL_SANTEI_CK(rt_16540, 2, 0, 80, 0, 96, 3, 16540, hoken[rt_16540].MASTER_TEN());
        HOKEN_END_IF();
        HOKEN_IF(HOKEN_EXIST(rt_16541));
          SBL_SANTEI_CK(rt_16541, 2, 0, 80, 0, 96, 1, 16541, hoken[rt_16541].MASTER_TEN());
        HOKEN_END_IF();
        HOKEN_IF(HOKEN_EXIST(rt_16542));
          SBL_SANTEI_CK(rt_16542, 2, 0, 80, 0, 96, 2, 16542, hoken[rt_16542].MASTER_TEN());
        HOKEN_END_IF();
      HOKEN_END_IF();
      // A zero total marks the record HO_MUKOU. Otherwise ef becomes ef + 430000 + retval, is
      // written as the record's code and is checked under the active logic number with the final
      // zen.
      HOKEN_IF(zen != 0);
        ADD(ref ef, 430000 + retval);
        SET_HOKEN_KU_DENCD(rec, ef);
        SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1, logic, zen);
      HOKEN_ELSE();
        SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
      HOKEN_END_IF();

    }
  }
}
