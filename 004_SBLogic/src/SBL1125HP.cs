/*
 * Handles logic 1125. It first registers the same-month check, using SANTEI_CK_HOKEN_CHIGAI_MUSHI
 * or SBL_SANTEI_CK depending on SBL_CTSHINDAN_NO_HOKEN_CHECK. It then searches the related
 * records. When Hoken7Mode and SBL_GAZOSHINDAN_KANRIKASAN_SHOW are on, 4272 and 4274 are absent,
 * 1125 itself is found and 6126 or 6082 is present, it asks the user the s20 prompt. If the user
 * agrees, it adds the points through SBL_KASAN_AND_SETLOC.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
  [
    ClassInterface(ClassInterfaceType.None),
    Guid("da0ee449-db55-4e78-b18b-3355cfb908db"),
    AutomationProxy(false),
  ]
  public class SBL1125HP : SBLBaseHP, ISBLogicHP
  {
    #region MyLogics
    // 自分がカバーするロジック群 
    // ReadPast使うときは、ISBLogicHPのReadPastで
    // {"変数の種類,月,西暦か年号か,和暦か西暦,同一lcd値(6桁),種別,施術年月日,科,連番,回数,日数" ... }という
    // 形式の文字列を複数渡すようにしてください。そしてここで渡すようにしてください。
    // そうしていただくと、ベースルーチンで科考慮とかちゃんとこなしてくれます
    // 科考慮要らない人には、" ?"をスペースに置き換えたものを渡してください。
     
    string[] MyLogic = {"0-1125"};
    /// <summary>
    /// Read-past entry in the format above: kind 1125, per 月, 0 and 1 for the two era fields, lcd
    /// 1125, then 0 for kind, date and department, and serial 1. The 回数 and 日数 positions are not
    /// given.
    /// </summary>
    string[] MyReadPast = {"1125,月,0,1,1125,0,0,0,1"};

    short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
    //短縮できるのだとBEGMIN・・・だが、手動で入れるものとして・・・

    #endregion
    
    #region ISBLogicの定義

    public SBL1125HP()
    {
    }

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
    
    #endregion

    protected override void CalcHP_Core()
    {
      int s2ndrec = 0;
      int gazo1rec = 0;
      int gazo2rec = 0;

      int s94 = 0;

      // 加算チェック設定
      HOKEN_IF(HokenDefined.GS.SBL_CTSHINDAN_NO_HOKEN_CHECK == 1);
      // These are plain C# locals, so the assignments run whatever the setting; only the
      // SANTEI_CK_HOKEN_CHIGAI_MUSHI call uses them.
      int minchecksyurui = HokenDefined.R_CAL_1M;//加算の同月要件
      int monthkansyu = 1;//同月内加算の同一ぶんをとばすかどうか
      uint[] MonthCheckKeys = { logic, 0 };//要件にみるライン
      SANTEI_CK_HOKEN_CHIGAI_MUSHI(minchecksyurui, monthkansyu, MonthCheckKeys, hoken[rec].MASTER_TEN());//加算条件設定
      HOKEN_ELSE();
      SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 1, logic, hoken[rec].MASTER_TEN());//加算条件設定
      HOKEN_END_IF();


      s94 = SBL_SEARCH_1_BY_LC(rec, 1125u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);

      // レコード検索
      gazo1rec = SBL_SEARCH_1_BY_LC(rec, 4272u, 2, 0, 80, 0, 96, 0, 0, 0, 0, 0);
      gazo2rec = SBL_SEARCH_1_BY_LC(rec, 4274u, 2, 0, 80, 0, 96, 0, 0, 0, 0, 0);

      int gazo1recnamisatsu = SBL_SEARCH_1_BY_LC(rec, 6126u, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);//同月同一ではなく通常読影の場合
      int gazo2recnamisatsu = SBL_SEARCH_1_BY_LC(rec, 6082u, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);//同月同一ではなく通常読影の場合

      // 画像診断管理加算
      HOKEN_IF(HokenDefined.Hoken7Mode && HokenDefined.GS.SBL_GAZOSHINDAN_KANRIKASAN_SHOW == 1);
      HOKEN_IF(HOKEN_NOT_EXIST(gazo1rec) && HOKEN_NOT_EXIST(gazo2rec) && HOKEN_EXIST(s94) && (HOKEN_EXIST(gazo1recnamisatsu) || HOKEN_EXIST(gazo2recnamisatsu)));

      // 6126 wins: when both 6126 and 6082 are found, the 1049/87 pair is used. The 1048/58 pair
      // is used only when 6126 is absent.
      int fukusyatenrec = 0;
      HOKEN_IF(HOKEN_EXIST(gazo1recnamisatsu));
      SET_NUM(ref fukusyatenrec, 1049);
      SET_NUM(ref s2ndrec, 87);
      HOKEN_ELSE();
      SET_NUM(ref fukusyatenrec, 1048);
      SET_NUM(ref s2ndrec, 58);
      HOKEN_END_IF();

      // The "SBLogic:1125:01 " prefix appears only when SBL_NUM_MESSAGEBOX is set.
      string s20 = ((HokenDefined.GS.SBL_NUM_MESSAGEBOX) ? "SBLogic:1125:01 " : "") + "画像診断管理加算を算定しますか";
      HOKEN_IF(CHECK_USER2(s20) != 0);
      // The point value comes from GETTEN_CODE with the chosen pair. s94 and rec are passed by
      // reference, so the call can change both.
      SBL_KASAN_AND_SETLOC(87, fukusyatenrec, GETTEN_CODE(87, fukusyatenrec, 0, s2ndrec), ref s94, ref rec);

      HOKEN_END_IF();
      HOKEN_END_IF();
      HOKEN_END_IF();


    }
  }
}
