using System;
using SailBoatLib;

namespace SBLBase
{
    /// <summary>
    /// 保険マクロ用コール。
    /// このクラスで定義しているメソッドは保険マクロから直接 call できるメソッドです。
    /// </summary>
    public abstract partial class HokenMacroCall : HokenDefined
    {
        /// <summary>
        /// ＩＦ形式名称　数量の算出 (点数を int 型にキャストして渡す)
        /// </summary>
        /// <param name="HANI">(I) コメント反映範囲</param>
        /// <param name="ID3">(I) データＩＤ３値</param>
        /// <param name="NCODE">(I) ＮＣＯＤＥ</param>
        /// <param name="STR">(I) 焦点文字列</param>
        /// <param name="TEN">(I) 点数
        /// ※引数の部分はdouble型にしないとマクロ出力時にUT95エラーになるので注意すること。
        /// </param>
        public void CHECKANDMAKE(int HANI, long ID3, int NCODE, string STR, double TEN)
        {
            // Every mutating call is skipped while the current HOKEN_IF branch is inactive, which
            // lets macro code inside a false branch run without changing the claim.
            if (!HO_FLAG()) return;
            
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vREC = REC();
            int vLOGIC = LOGIC();
            int vRET_HO_FLAG = RET_HO_FLAG();
            ((IMCINF05)HC05).MI_CHECKANDMAKE(vPHALGO_STRUCT, vREC, vLOGIC, vRET_HO_FLAG,
                                                 HANI, (byte)ID3, (uint)NCODE, STR, (int)TEN);
        }

        /// <summary>
        /// ＩＦ形式名称　数量の算出 (点数を int 型にキャストして渡す)
        /// </summary>
        /// <param name="HANI">(I) コメント反映範囲</param>
        /// <param name="ID3">(I) データＩＤ３値</param>
        /// <param name="NCODE">(I) ＮＣＯＤＥ</param>
        /// <param name="STR">(I) 焦点文字列</param>
        /// <param name="TEN">(I) 点数</param>
        public void CHECKANDMAKE2(int HANI, int ID3, int NCODE, string STR, long TEN)
        {
            if (!HO_FLAG()) return;
            
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vREC = REC();
            int vLOGIC = LOGIC();
            int vRET_HO_FLAG = RET_HO_FLAG();
            ((IMCINF05)HC05).MI_CHECKANDMAKE2(vPHALGO_STRUCT, vREC, vLOGIC, vRET_HO_FLAG,
                                                  HANI, (byte)ID3, (uint)NCODE, STR, (int)TEN);
        }

        /// <summary>
        /// ＩＦ形式名称　数量の算出 (点数を int 型にキャストして渡す)
        /// XMLの指定時に使用
        /// 
        /// 数量反映時的に入れる明細集計の行列番号を指定する
        /// </summary>
        /// <param name="HANI">(I) コメント反映範囲</param>
        /// <param name="ID3">(I) データＩＤ３値</param>
        /// <param name="NCODE">(I) ＮＣＯＤＥ</param>
        /// <param name="STR">(I) 焦点文字列</param>
        /// <param name="TEN">(I) 点数</param>
        /// <param name="iLOGIC">IFKITA</param>
        public void CHECKANDMAKE3(int HANI, int ID3, int NCODE, string STR, double TEN, int iLOGIC)
        {
            if (!HO_FLAG()) return;

            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vREC = REC();
            int vLOGIC = LOGIC();
            int vRET_HO_FLAG = RET_HO_FLAG();
            ((IMCINF05)HC05).MI_CHECKANDMAKE3(vPHALGO_STRUCT, vREC, vLOGIC, vRET_HO_FLAG,
                                                  HANI, (byte)ID3, (uint)NCODE, STR, (int)TEN, (uint)iLOGIC);
        }

        /// <summary>
        /// 保険外併用療養費点数明細書無し
        /// </summary>
        /// <param name="iHani">(I) コメント反映範囲</param>
        /// <param name="ID3">(I) データＩＤ３値</param>
        /// <param name="iNCode">(I) ＮＣＯＤＥ</param>
        /// <param name="STR">(I) 焦点文字列</param>
        /// <param name="iTen">(I) 点数（診療ＬＯＣ Ｑ点数）</param>
        public void CHECKANDMAKE_HOKEN_CHIGAI_MUSHI(int iHani, int ID3, int iNCode, string STR, long iTen)
        {
            if (!HO_FLAG()) return;

            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vREC = REC();
            // The engine's signature here takes ID3 as int, so unlike the IMCINF05 calls it is
            // passed without the byte cast.
            int vLOGIC = LOGIC();
            int vRET_HO_FLAG = RET_HO_FLAG();
            ((IMCINF04)HC04).MI_CHECKANDMAKE_HOKEN_CHIGAI_MUSHI
                             (vPHALGO_STRUCT, vREC, vLOGIC, vRET_HO_FLAG,
                              iHani, ID3, (uint)iNCode, STR, (int)iTen);
        }

        /// <summary>
        /// 保険外併用療養費点数明細書無し
        /// </summary>
        /// <param name="iHani">(I) コメント反映範囲</param>
        /// <param name="ID3">(I) データＩＤ３値</param>
        /// <param name="iNCode">(I) ＮＣＯＤＥ</param>
        /// <param name="STR">(I) 焦点文字列</param>
        /// <param name="iTen">(I) 点数（診療ＬＯＣ ＤＯＵＢＬＥ点数）</param>
        public void CHECKANDMAKE_HOKEN_CHIGAI_MUSHI(int iHani, int ID3, int iNCode, string STR, double iTen)
        {
            if (!HO_FLAG()) return;

            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vREC = REC();
            int vLOGIC = LOGIC();
            int vRET_HO_FLAG = RET_HO_FLAG();
            ((IMCINF04)HC04).MI_CHECKANDMAKE_HOKEN_CHIGAI_MUSHI(vPHALGO_STRUCT, vREC, vLOGIC, vRET_HO_FLAG,
                              iHani, ID3, (uint)iNCode, STR, (int)iTen);
        }

        /// <summary>
        /// 保険外併用療養費点数明細書無し（反映数指定拡張）
        /// </summary>
        /// <param name="iHani">(I) コメント反映範囲</param>
        /// <param name="ID3">(I) データＩＤ３値</param>
        /// <param name="iNCode">(I) ＮＣＯＤＥ</param>
        /// <param name="STR">(I) 焦点文字列</param>
        /// <param name="iTen">(I) 点数（診療ＬＯＣ Ｑ点数）</param>
        /// <param name="iRec">(I) 反映先Ｒ</param>
        /// <param name="uiLogic">(I) 反映先明細情報ＬＯＧＩＣ</param>
        public void CHECKANDMAKE_HOKEN_CHIGAI_MUSHI_R(int iHani, int ID3, int iNCode, string STR, int iTen, int iRec, int uiLogic)
        {
            if (!HO_FLAG()) return;

            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vREC = REC();
            // This variant takes the target record and LOGIC from the caller, so the current
            // LOGIC() is not read.
            int vRET_HO_FLAG = RET_HO_FLAG();
            ((IMCINF05)HC05).MI_CHECKANDMAKE_HOKEN_CHIGAI_MUSHI_R(vPHALGO_STRUCT, vREC, vRET_HO_FLAG,
                                                      iHani, (byte)ID3, (uint)iNCode, STR, iTen, iRec, (uint)uiLogic);
        }

        #region MI_KENSAKOUMOKUNUMSTR_XXX 2001/02/16 元P3迄
        /// <summary>
        /// 検査項目数以上用
        /// "数量反映範囲"で指示された"iRec"より下に、項目数以上になっている行がある時は、コメントを挿入する
        /// </summary>
        /// <param name="iREC">数量反映範囲 元P3迄 iLoc</param>
        /// <param name="MAX">検査扱いの点数 元P3迄 Max</param>
        public void KENSAKOUMOKUNUMSTR_IJYOU(int iREC, int MAX)
        {
            if (!HO_FLAG()) return;
            // The value -1 means no quantity reflection range, and the engine is not called at
            // all.
            if (iREC == -1) return;     // 数量反映なし

            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vREC = REC();
            int vRET_HO_FLAG = RET_HO_FLAG();
            ((IMCINF05)HC05).MI_KENSAKOUMOKUNUMSTR_IJYOU(vPHALGO_STRUCT, vREC, vRET_HO_FLAG, iREC, MAX);
        }

        /// <summary>
        /// 検査項目範囲内用
        /// "数量反映範囲"で指示された、"iRec"より下にある行のうち
        /// "点数"が"MIN"以上で"MAX"以内の行があったら、
        /// どちらのLOCより下に設置するかを決定して、指定コメントを挿入する
        /// </summary>
        /// <param name="iREC">数量反映範囲 元P3迄 iLoc</param>
        /// <param name="MIN">コメントが挿入される範囲の下限 元P3迄 Min</param>
        /// <param name="MAX">コメントが挿入される範囲の上限 元P3迄 Max</param>
        public void KENSAKOUMOKUNUMSTR_HANI(int iREC, int MIN, int MAX)
        {
            if (!HO_FLAG()) return;
            if (iREC == -1) return;     // 数量反映なし

            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vREC = REC();
            int vRET_HO_FLAG = RET_HO_FLAG();
            ((IMCINF05)HC05).MI_KENSAKOUMOKUNUMSTR_HANI(vPHALGO_STRUCT, vREC, vRET_HO_FLAG, iREC, MIN, MAX);
        }

        /// <summary>
        /// 検査項目不足用
        /// "数量反映範囲"で指示された、iRec"より下にある行のうち
        /// "点数"が"MIN"以上になっている行がない時は、
        /// どちらのLOCより下に設置するかを決定して、指定コメントを挿入する
        /// </summary>
        /// <param name="iREC">数量反映範囲 元P3迄 iLoc</param>
        /// <param name="MIN">コメントが挿入される範囲の下限 元P3迄 Min</param>
        public void KENSAKOUMOKUNUMSTR_KOUMOKU(int iREC, int MIN)
        {
            if (!HO_FLAG()) return;
            if (iREC == -1) return;     // 数量反映なし

            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vREC = REC();
            int vRET_HO_FLAG = RET_HO_FLAG();
            ((IMCINF05)HC05).MI_KENSAKOUMOKUNUMSTR_KOUMOKU(vPHALGO_STRUCT, vREC, vRET_HO_FLAG, iREC, MIN);
        }
        #endregion

        /// <summary>
        /// 処置時間を反映する
        /// </summary>
        /// <param name="iREC">処置ＲＥＣ番号</param>
        /// <param name="Y">数量</param>
        public void TOUCH_SHOCHI_JIKAN(int iREC, float Y)
        {
            if (!HO_FLAG()) return;
            // The value -1 means there is no treatment record to update, so nothing is sent.
            if (iREC == -1) return;     // 数量反映なし

            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vREC = REC();
            int vRET_HO_FLAG = RET_HO_FLAG();
            ((IMCINF05)HC05).MI_TOUCH_SHOCHI_JIKAN(vPHALGO_STRUCT, vREC, vRET_HO_FLAG, iREC, Y);
        }

        /// <summary>
        /// 保険点数外用
        /// "数量反映範囲"で指示された、"iRec"より下にある行のうち
        /// 電算コードを持っているものを処理に回し、Masterの数量区分が"3"ならば
        /// コメントを挿入する。
        /// </summary>
        /// <param name="LOGIC">明細範囲</param>
        /// <param name="MAX">検査扱いの点数の最大値</param>
        public void TOUCH_CHOUZAIRYOU(uint LOGIC, int MAX)
        {
            if (!HO_FLAG()) return;

            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vREC = REC();
            int vRET_HO_FLAG = RET_HO_FLAG();
            ((IMCINF05)HC05).MI_TOUCH_CHOUZAIRYOU(vPHALGO_STRUCT, ref vREC, vRET_HO_FLAG, LOGIC, MAX);
            // The engine may move the current record through the ref argument, and writing it back
            // keeps later calls in the same macro step on the moved record.
            SET_ALGO_REC(vREC);
        }

        /// <summary>
        /// ＩＦ形式名称　数量の算出 (点数を int 型にキャストして渡す)
        /// クエリー出力専用
        /// </summary>
        /// <param name="HANI">(I) コメント反映範囲</param>
        /// <param name="ID3">(I) データＩＤ３値</param>
        /// <param name="NCODE">(I) ＮＣＯＤＥ</param>
        /// <param name="STR">(I) 焦点文字列</param>
        /// <param name="TEN">(I) 点数</param>
        public void QUERYMAKE(int HANI, int ID3, int NCODE, string STR, long TEN)
        {
            // Unlike CHECKANDMAKE, this runs without a HO_FLAG check, so query output is produced
            // even inside an inactive HOKEN_IF branch.
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vREC = REC();
            int vLOGIC = LOGIC();
            int vRET_HO_FLAG = RET_HO_FLAG();

            ((IMCINF05)HC05).MI_QUERYMAKE(vPHALGO_STRUCT, vREC, vLOGIC, vRET_HO_FLAG,
                               HANI, (byte)ID3, (uint)NCODE, STR, (int)TEN);
        }

        /// <summary>
        /// ＩＦ形式名称　数量の算出 (点数を int 型にキャストして渡す)
        /// クエリー出力専用
        /// </summary>
        /// <param name="HANI">(I) コメント反映範囲</param>
        /// <param name="ID3">(I) データＩＤ３値</param>
        /// <param name="NCODE">(I) ＮＣＯＤＥ</param>
        /// <param name="STR">(I) 焦点文字列</param>
        /// <param name="TEN">(I) 点数</param>
        public void QUERYMAKE(int HANI, int ID3, int NCODE, string STR, double TEN)
        {
            // A double point value is truncated toward zero by the long cast, so 12.9 becomes 12
            // and -3.7 becomes -3.
            this.QUERYMAKE(HANI, ID3, NCODE, STR, (long)TEN);
        }

        /// <summary>
        /// QUERYMAKEの病院番号指定拡張
        /// 画面では、付加的に診療行為で加算する病院を
        /// 突き止める方法が無いので、閉じ込めたい。
        /// </summary>
        /// <param name="HANI">(I) コメント反映範囲</param>
        /// <param name="ID3">(I) データＩＤ３値</param>
        /// <param name="NCODE">(I) ＮＣＯＤＥ</param>
        /// <param name="STR">(I) 焦点文字列</param>
        /// <param name="TEN">(I) 加算する点数</param>
        /// <param name="BYOUIN_NO">(I) 病院番号</param>
        public void QUERYMAKE_WITH_BYOUINNO(int HANI, int ID3, int NCODE, string STR, int TEN, int BYOUIN_NO)
        {
            if (!HO_FLAG()) return;

            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vREC = REC();
            int vLOGIC = LOGIC();
            int vRET_HO_FLAG = RET_HO_FLAG();

            ((IMCINF05)HC05).MI_QUERYMAKE_WITH_BYOUINNO(vPHALGO_STRUCT, vREC, vLOGIC, vRET_HO_FLAG,
                               HANI, (byte)ID3, (uint)NCODE, STR, TEN, (uint)BYOUIN_NO);
        }

        /// <summary>
        /// ＩＦ形式名称　数量の算出 (点数を int 型にキャストして渡す)
        /// クエリー出力専用 出力ＲＥＣ番号を変更できる
        /// </summary>
        /// <param name="HANI">(I) コメント反映範囲</param>
        /// <param name="ID3">(I) データＩＤ３値</param>
        /// <param name="NCODE">(I) ＮＣＯＤＥ</param>
        /// <param name="STR">(I) 焦点文字列</param>
        /// <param name="TEN">(I) 点数</param>
        /// <param name="LOC">(I/O) マスター点数用ＬＯＣ</param>
        public void QUERYMAKE_SETLOC(int HANI, int ID3, int NCODE, string STR, int TEN, ref int LOC)
        {
            // Like QUERYMAKE, there is no HO_FLAG guard here.
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vREC = REC();
            int vLOGIC = LOGIC();
            int vRET_HO_FLAG = RET_HO_FLAG();

            ((IMCINF05)HC05).MI_QUERYMAKE_SETLOC(vPHALGO_STRUCT, vREC, vLOGIC, vRET_HO_FLAG,
                               HANI, (byte)ID3, (uint)NCODE, STR, (int)TEN, ref LOC);
        }

        /// <summary>
        /// ＩＦ形式名称　数量の算出 (点数を int 型にキャストして渡す)
        /// クエリー出力専用 出力ＲＥＣ番号を変更できる
        /// </summary>
        /// <param name="HANI">(I) コメント反映範囲</param>
        /// <param name="ID3">(I) データＩＤ３値</param>
        /// <param name="NCODE">(I) ＮＣＯＤＥ</param>
        /// <param name="STR">(I) 焦点文字列</param>
        /// <param name="TEN">(I) 点数</param>
        /// <param name="LOC">(I/O) マスター点数用ＬＯＣ</param>
        public void QUERYMAKE_SETLOC(int HANI, int ID3, int NCODE, string STR, double TEN, ref uint LOC)
        {
            // The uint overload goes through the int version so that the engine call lives in one
            // place. The round trip keeps the bit pattern, so values above int.MaxValue come back
            // unchanged.
            int iLOC = (int)LOC;
            this.QUERYMAKE_SETLOC(HANI, ID3, NCODE, STR, (int)TEN, ref iLOC);
            // The engine's updated LOC is copied back to the caller's uint, which gives the same
            // I/O contract as the int overload.
            LOC = (uint)iLOC;
        }

        /// <summary>
        /// ＩＦ形式名称　数量の算出 (点数を int 型にキャストして渡す)
        /// クエリー出力専用
        /// </summary>
        /// <param name="HANI">(I) コメント反映範囲</param>
        /// <param name="ID3">(I) データＩＤ３値</param>
        /// <param name="NCODE">(I) ＮＣＯＤＥ</param>
        /// <param name="STR">(I) 焦点文字列</param>
        /// <param name="TEN">(I) 点数</param>
        public void QUERYMAKE2(int HANI, int ID3, int NCODE, string STR, long TEN)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vREC = REC();
            int vLOGIC = LOGIC();
            int vRET_HO_FLAG = RET_HO_FLAG();

            ((IMCINF05)HC05).MI_QUERYMAKE2(vPHALGO_STRUCT, vREC, vLOGIC, vRET_HO_FLAG,
                               HANI, (byte)ID3, (uint)NCODE, STR, (int)TEN);
        }

        /// <summary>
        /// ＩＦ形式名称　数量の算出 (点数を int 型にキャストして渡す)
        /// クエリー出力専用
        /// DOUBLEで渡した場合
        /// </summary>
        /// <param name="HANI">(I) コメント反映範囲</param>
        /// <param name="ID3">(I) データＩＤ３値</param>
        /// <param name="NCODE">(I) ＮＣＯＤＥ</param>
        /// <param name="STR">(I) 焦点文字列</param>
        /// <param name="TEN">(I) 点数</param>
        public void QUERYMAKE2(int HANI, int ID3, int NCODE, string STR, double TEN)
        {
            // Truncates like QUERYMAKE(double), so the fractional part of the points never reaches
            // the engine.
            this.QUERYMAKE2(HANI, ID3, NCODE, STR, (long)TEN);
        }

        /// <summary>
        /// 労災の内科再診特例を反映する
        /// </summary>
        /// <param name="HANI">(I) 反映範囲</param>
        /// <param name="KIJYUN_TEN">(I) 基準点数</param>
        /// <param name="TEN">(I) 点数</param>
        /// <param name="PRITY">(I) 優先順位</param>
        public int TOUCH_ROUSAI_NAIKASAISHIN_TOKU(int HANI, long KIJYUN_TEN, long TEN, int PRITY)
        {
            // This runs regardless of HO_FLAG and always returns the engine's result.
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vREC = REC();
            int vLOGIC = LOGIC();
            int vRET_HO_FLAG = RET_HO_FLAG();

            return ((IMCINF06)HC06).MI_TOUCH_ROUSAI_NAIKASAISHIN_TOKU(vPHALGO_STRUCT, vREC, vLOGIC, vRET_HO_FLAG,
                               HANI, (int)KIJYUN_TEN, (int)TEN, PRITY);
        }

        /// <summary>
        /// "iPoint"の示す点数と、金額倍率を計算し、それを処置名の後ろに
        /// 指示された形式で挿入する。
        /// </summary>
        /// <param name="POINT">計算の基本となる点数</param>
        /// <param name="BAIRITSU">掛ける自費倍率</param>
        public void APPENDBAIRITSUINSHOCHIMEI(int POINT, float BAIRITSU)
        {
            if (!HO_FLAG()) return;

            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vREC = REC();
            int vRET_HO_FLAG = RET_HO_FLAG();
            ((IMCINF06)HC06).MI_APPENDBAIRITSUINSHOCHIMEI(vPHALGO_STRUCT, vREC, vRET_HO_FLAG,
                                                              POINT, (double)BAIRITSU);
        }

        /// <summary>
        /// "iPoint"の示す点数と、金額倍率を計算し、それを処置名の後ろに
        /// 指示された形式で挿入する。
        /// </summary>
        /// <param name="POINT">計算の基本となる点数</param>
        /// <param name="BAIRITSU">掛ける自費倍率</param>
        public void APPENDBAIRITSUINSHOCHIMEI(double POINT, double BAIRITSU)
        {
            if (!HO_FLAG()) return;

            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vREC = REC();
            int vRET_HO_FLAG = RET_HO_FLAG();
            ((IMCINF06)HC06).MI_APPENDBAIRITSUINSHOCHIMEI(vPHALGO_STRUCT, vREC, vRET_HO_FLAG,
                                                              (int)POINT, (double)(float)BAIRITSU);
        }

        /// <summary>
        /// 処置名に指示された文字列を挿入する
        /// </summary>
        /// <param name="STRING">処置名に挿入する文字列</param>
        public void APPENDSTRINGINSHOCHIMEI(string STRING)
        {
            if (!HO_FLAG()) return;

            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vREC = REC();
            int vRET_HO_FLAG = RET_HO_FLAG();
            ((IMCINF06)HC06).MI_APPENDSTRINGINSHOCHIMEI(vPHALGO_STRUCT, vREC, vRET_HO_FLAG, STRING);
        }

        /// <summary>
        /// 保険オプションの「エラーメッセージ出力」がONになっていれば、　渡された引数の文字列をメッセージ表示する
        /// ERR_MSG(入力)  エラーメッセージ文字列
        /// 
        /// 以下 戻り値
        /// int型  0:メッセージ表示成功  100:メッセージ画面が開いている、もしくはオプションが無効だったため出力しなかった
        /// </summary>
        /// <param name="ERR_MSG"></param>
        public int OUT_ERRMSG(string ERR_MSG)
        {
            // There is no HO_FLAG guard, so the message request reaches the engine even in an
            // inactive branch. The return value of 100 covers the case where nothing was shown.
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vREC = REC();
            int vRET_HO_FLAG = RET_HO_FLAG();
            return ((IMCINF06)HC06).MI_OUT_ERRMSG(vPHALGO_STRUCT, vREC, vRET_HO_FLAG, ERR_MSG);
        }

        /// <summary>
        /// 保険オプションの「エラーメッセージ出力」がONになっていれば、　渡された引数の文字列をメッセージ表示する
        /// 
        /// ERR_MSG(入力)  エラーメッセージ文字列
        /// </summary>
        /// <param name="ERR_MSG"></param>
        /// <param name="STYLE">ボタン指示</param>
        public void OUT_ERRMSG_WITHSTYLE(string ERR_MSG, int STYLE)
        {
            if (!HO_FLAG()) return;

            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vREC = REC();
            int vRET_HO_FLAG = RET_HO_FLAG();
            ((IMCINF06)HC06).MI_OUT_ERRMSG_WITHSTYLE(vPHALGO_STRUCT, vREC, vRET_HO_FLAG, ERR_MSG, (uint)STYLE);
        }

        /// <summary>
        /// 渡された引数の文字列をメッセージ表示する
        /// ERR_MSG(入力)  エラーメッセージ文字列
        /// </summary>
        /// <param name="ERR_MSG"></param>
        public void OUT_WARNINGMSG(string ERR_MSG)
        {
            if (!HO_FLAG()) return;

            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vREC = REC();
            int vRET_HO_FLAG = RET_HO_FLAG();
            ((IMCINF06)HC06).MI_OUT_WARNINGMSG(vPHALGO_STRUCT, vREC, vRET_HO_FLAG, ERR_MSG);
        }

        /// <summary>
        /// 無効クスリ判定
        /// </summary>
        /// <param name="HANI">(I) 判定を行う範囲</param>
        /// <param name="OYA_ID3">(I) 保険請求 ３値配列名 ***MUST***ゼロ配列で終る。 296行クスリ 801区分</param>
        /// <param name="KU_SYURUI">(I) クスリの種類  2:内服  3:外用</param>
        public void MUKOU_KUSURI(int HANI, uint[] OYA_ID3, int KU_SYURUI)
        {
            if (!HO_FLAG()) return;

            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vREC = REC();
            int vRET_HO_FLAG = RET_HO_FLAG();

            // The engine reads these arrays up to a zero entry, so InsertZeroUint is applied
            // before the call; callers need not add the terminator themselves.
            OYA_ID3 = InsertZeroUint(OYA_ID3);

            ((IMCINF06)HC06).MI_MUKOU_KUSURI(vPHALGO_STRUCT, vREC, vRET_HO_FLAG,
                                                 HANI, OYA_ID3, (byte)KU_SYURUI);
        }

        /// <summary>
        /// 再評価を行うための処置です
        /// </summary>
        /// <param name="iREC">処置ＲＥＣ番号</param>
        public void SAIHYOUKA_LOC(int iREC)
        {
            if (!HO_FLAG()) return;

            // This call takes no REC and no LOGIC; the record comes only from iREC.
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vRET_HO_FLAG = RET_HO_FLAG();
            ((IMCINF06)HC06).MI_SAIHYOUKA_LOC(vPHALGO_STRUCT, vRET_HO_FLAG, iREC);
        }

        /// <summary>
        /// Ｒ限界額に掛けて、割り算をする
        /// </summary>
        /// <param name="HANI">保険請求 反映範囲</param>
        /// <param name="iLOGIC">能險 LOGIC</param>
        /// <param name="KAKETITU">掛ける率</param>
        /// <param name="PRITY">優先順位</param>
        public void HEISI_GENNGAKU(int HANI, int iLOGIC, double KAKETITU, int PRITY)
        {
            // This runs without a HO_FLAG check.
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vREC = REC();
            int vLOGIC = LOGIC();
            int vRET_HO_FLAG = RET_HO_FLAG();
            ((IMCINF06)HC06).MI_HEISI_GENNGAKU(vPHALGO_STRUCT, vREC, vLOGIC, vRET_HO_FLAG,
                                                   HANI, (uint)iLOGIC, KAKETITU, PRITY);
        }

        /// <summary>
        /// マクロ処理実行中はLOGICが変わらないが、LOGICを変更できるようにするメソッド
        /// </summary>
        /// <param name="NEWLOGIC"></param>
        public void CHANGE_LOGIC(int NEWLOGIC)
        {
            // The engine receives both the current LOGIC and the new one. Later LOGIC() reads
            // depend on what the engine does with them.
            if (!HO_FLAG()) return;

            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vREC = REC();
            int vLOGIC = LOGIC();
            int vRET_HO_FLAG = RET_HO_FLAG();

            ((IMCINF06)HC06).MI_CHANGE_LOGIC(vPHALGO_STRUCT, vREC, vLOGIC, vRET_HO_FLAG,
                                                 (uint)NEWLOGIC);
        }

        /// <summary>
        /// 同一保険での薬剤場合の内服の総日数をカウントします
        /// </summary>
        /// <param name="LOGIC">(I) 明細範囲</param>
        /// <param name="YAKU_LOGIC">(I) 対象LOGIC</param>
        /// <returns>総日数</returns>
        public int COUNT_NAIFUKUTOUYAKU_DAYS(uint LOGIC, uint[] YAKU_LOGIC)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vREC = REC();
            int vRET_HO_FLAG = RET_HO_FLAG();

            // Same zero-terminated array rule as the other array arguments: the list is normalised
            // before it reaches the engine.
            YAKU_LOGIC = InsertZeroUint(YAKU_LOGIC);

            return ((IMCINF06)HC06).MI_COUNT_NAIFUKUTOUYAKU_DAYS(vPHALGO_STRUCT, vREC, LOGIC, YAKU_LOGIC);
        }

        /// <summary>
        /// GETTEN の別名メソッド。点数を double 型で取って来る。
        /// </summary>
        /// <param name="DEFAULT">デフォルト値が異常値ならば異常に気付きやすいように異常値を指定しましょう。</param>
        public double GETTEN_LOC(int REC, int SEQ, float DEFAULT)
        {
            // When the branch is inactive, this returns 0 rather than DEFAULT, so callers cannot
            // tell the two cases apart by the value.
            if (!HO_FLAG()) return 0;

            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vRET_HO_FLAG = RET_HO_FLAG();
            return ((IMCINF06)HC06).MI_GETTEN_LOC(vPHALGO_STRUCT, vRET_HO_FLAG, REC, (byte)SEQ, DEFAULT);
        }

        /// <summary>
        /// 対象明細最終値取得(７桁)
        /// int へキャストして渡したいが、オーバーロードが起動するかどうか不安。
        /// </summary>
        public float GETTEN(int iREC, int LOGIC, int ID3, int NCODE, int SEQ, float DEFAULT)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vREC = REC();
            int vRET_HO_FLAG = RET_HO_FLAG();
            // The float DEFAULT is passed through unchanged, and ID3 and SEQ are narrowed to byte.
            return ((IMCINF03)HC03).MI_GETTEN(vPHALGO_STRUCT, vREC, vRET_HO_FLAG,
                                                  iREC, LOGIC, (byte)ID3, (uint)NCODE, (byte)SEQ, DEFAULT);
        }

        /// <param name="iREC">検索開始ＬＯＣ</param>
        /// <param name="LOGIC">明細範囲</param>
        /// <param name="ID3">データＩＤ３値</param>
        /// <param name="NCODE">ＮＣＯＤＥ</param>
        /// <param name="SEQ">ＳＥＱ</param>
        /// <param name="DEFAULT">デフォルト値</param>
        public float GETTEN(int iREC, int LOGIC, int ID3, int NCODE, int SEQ, int DEFAULT)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vREC = REC();
            int vRET_HO_FLAG = RET_HO_FLAG();
            // This is an int DEFAULT overload, so macro calls with an integer literal resolve here
            // and are widened to float.
            return ((IMCINF03)HC03).MI_GETTEN(vPHALGO_STRUCT, vREC, vRET_HO_FLAG,
                                                  iREC, LOGIC, (byte)ID3, (uint)NCODE, (byte)SEQ, (float)DEFAULT);
        }

        /// <param name="ID3">データＩＤ３値</param>
        /// <param name="NCODE">ＮＣＯＤＥ</param>
        /// <param name="SEQ">ＳＥＱ</param>
        /// <param name="DEFAULT">デフォルト値</param>
        public float GETTEN_CODE(int ID3, int NCODE, int SEQ, double DEFAULT)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vREC = REC();
            int vRET_HO_FLAG = RET_HO_FLAG();
            // 詠唱忘れに注意。HC02。
            return ((IMCINF02)HC02).MI_GETTEN_CODE(vPHALGO_STRUCT, vREC, vRET_HO_FLAG,
                                                  (byte)ID3, (uint)NCODE, (byte)SEQ, (float)DEFAULT);
        }

        /// <summary>
        /// 「総括表に含まれるもので、保険者負担金額を計算し直す」
        /// 総括表の更新とは独立して、保険者負担金額の更新を行います。「センテンス表式計算」と組み合わせて利用して下さい。
        /// </summary>
        /// <param name="HANI">(I) 引数 反映範囲指示</param>
        /// <param name="ID3">(I) 保険請求 ID3 明細番号。ゼロ配列で終る。</param>
        /// <param name="NCODE">(I) 保険請求 NCODE 明細番号。ゼロ配列で終る。</param>
        /// <param name="RITU">(I) 端数切り捨て率</param>
        public void GENGAKU_TOTALREC_HOSEI(int HANI, uint[] ID3, uint[] NCODE, double RITU)
        {
            if (!HO_FLAG()) return;

            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vREC = REC();
            int vRET_HO_FLAG = RET_HO_FLAG();
            // Both arrays are terminated independently, so ID3 and NCODE may have different
            // lengths when they reach the engine.
            ID3 = InsertZeroUint(ID3);
            NCODE = InsertZeroUint(NCODE);

            ((IMCINF06)HC06).MI_GENGAKU_TOTALREC_HOSEI(vPHALGO_STRUCT, vREC, vRET_HO_FLAG, HANI, ID3, NCODE, RITU);
        }

        /// <summary>
        /// 指示ＬＯＣでの電算コードをとる
        /// </summary>
        /// <param name="iREC">REC番号</param>
        /// <param name="SEQ">SEQ</param>
        public int GETDENCD_LOC(int iREC, int SEQ)
        {
            // When the branch is inactive this returns 0, which callers may need to treat as no
            // code.
            if (!HO_FLAG()) return 0;

            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vREC = REC();
            int vRET_HO_FLAG = RET_HO_FLAG();
            return ((IMCINF03)HC03).MI_GETDENCD_LOC(vPHALGO_STRUCT, vREC, vRET_HO_FLAG, iREC, SEQ);
        }

        /// <summary>
        /// 指示ＮＣＯＤＥでの電算コードをとる
        /// </summary>
        /// <param name="ID3">(I) 保険請求 ３値 明細番号</param>
        /// <param name="NCODE">(I) 保険請求 ＮＣＯＤＥ 明細番号</param>
        /// <param name="SEQ">(I) ＳＥＱ</param>
        /// <returns>電算コード</returns>
        public int GETDENCD_CODE(int ID3, int NCODE, int SEQ)
        {
            if (!HO_FLAG()) return 0;

            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vRET_HO_FLAG = RET_HO_FLAG();
            return ((IMCINF06)HC06).MI_GETDENCD_CODE(vPHALGO_STRUCT, vRET_HO_FLAG,
                                                          (byte)ID3, (uint)NCODE, (byte)SEQ);
        }

        #region IMCINF07
        /// <summary>
        /// 検査日から起算して、指定長期の立法されている請求基準回数を返す。
        /// </summary>
        /// <returns>yyyymm 型の日付情報</returns>
        public int KIJUN_CHOUKI()
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vREC = REC();
            int vRET_HO_FLAG = RET_HO_FLAG();

            // Only the structure and the record are passed on; the flag value read above is not
            // used.
            return ((IMCINF07)HC07).MI_KIJUN_CHOUKI(vPHALGO_STRUCT, vREC);
        }

        /// <summary>
        /// IF文の新定義
        /// </summary>
        /// <param name="x"></param>
        public void HOKEN_IF(int x)
        {
            // The IF state lives in the IF buffer. The engine returns the new active flag, which
            // is stored on the top ParamStack frame so that later HO_FLAG checks see it.
            int vPHOKEN_IF_BUF = PHOKEN_IF_BUF();
            int vRET_HO_FLAG = ((IMCINF02)HC02).MI_cm_HOKEN_IF(vPHOKEN_IF_BUF, x);
            PackObj p = (PackObj)ParamStack.Peek();
            p.ret_ho_flag = vRET_HO_FLAG;
            // This counts the nesting depth, and HOKEN_END_IF decrements it. Every HOKEN_IF needs
            // a matching END_IF, or the counter stays unbalanced for the frame.
            p.hoken_if_counter++;
        }

        /// <summary>
        /// IF文の新定義
        /// </summary>
        /// <param name="x"></param>
        public void HOKEN_IF(bool x)
        {
            // true maps to 1 and false maps to 0 before the int form is used.
            this.HOKEN_IF(x ? 1 : 0);
        }

        /// <summary>
        /// IF文の新定義
        /// </summary>
        /// <param name="x"></param>
        public void HOKEN_IF(long x)
        {
            // The narrowing is unchecked, so a long such as 4294967296 becomes 0 and is taken as
            // false.
            this.HOKEN_IF((int)(long)x);
        }

        /// <summary>
        /// IF文の新定義
        /// </summary>
        /// <param name="x"></param>
        public void HOKEN_IF(double x)
        {
            // Doubles are truncated, so 0.5 becomes 0 (false) and -0.5 also becomes 0.
            this.HOKEN_IF((int)(double)x);
        }

        /// <summary>
        /// IF文の新定義
        /// </summary>
        /// <param name="x"></param>
        public void HOKEN_ELSE_IF(int x)
        {
            int vPHOKEN_IF_BUF = PHOKEN_IF_BUF();
            // ELSE_IF updates only the flag; the nesting counter is unchanged because it stays in
            // the same IF block.
            int vRET_HO_FLAG = ((IMCINF02)HC02).MI_cm_HOKEN_ELSE_IF(vPHOKEN_IF_BUF, x);
            PackObj p = (PackObj)ParamStack.Peek();
            p.ret_ho_flag = vRET_HO_FLAG;
        }

        /// <summary>
        /// IF文の新定義
        /// </summary>
        /// <param name="x"></param>
        public void HOKEN_ELSE_IF(bool x)
        {
            this.HOKEN_ELSE_IF(x ? 1 : 0);
        }

        /// <summary>
        /// IF文の新定義
        /// </summary>
        /// <param name="x"></param>
        public void HOKEN_ELSE_IF(long x)
        {
            this.HOKEN_ELSE_IF((int)(long)x);
        }

        /// <summary>
        /// IF文の新定義
        /// </summary>
        /// <param name="x"></param>
        public void HOKEN_ELSE_IF(double x)
        {
            this.HOKEN_ELSE_IF((int)(double)x);
        }

        /// <summary>
        /// IF文の新定義
        /// </summary>
        public void HOKEN_ELSE()
        {
            int vPHOKEN_IF_BUF = PHOKEN_IF_BUF();
            int vRET_HO_FLAG = ((IMCINF02)HC02).MI_cm_HOKEN_ELSE(vPHOKEN_IF_BUF);
            PackObj p = (PackObj)ParamStack.Peek();
            // The engine decides from the buffer whether the ELSE branch becomes active.
            p.ret_ho_flag = vRET_HO_FLAG;
        }

        /// <summary>
        /// IF文の新定義
        /// </summary>
        public void HOKEN_END_IF()
        {
            int vPHOKEN_IF_BUF = PHOKEN_IF_BUF();
            int vRET_HO_FLAG = ((IMCINF02)HC02).MI_HOKEN_END_IF(vPHOKEN_IF_BUF);
            PackObj p = (PackObj)ParamStack.Peek();
            // END_IF restores the flag of the enclosing level as the engine returns it.
            p.ret_ho_flag = vRET_HO_FLAG;
            // This pairs with the increment in HOKEN_IF(int).
            p.hoken_if_counter--;
        }

        /// <summary>
        /// レセプト作業用比較条件チェック
        /// </summary>
        /// <param name="LOC">対象データ</param>
        public void HOKEN_IF_CK(int LOC)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vLOGIC = LOGIC();
            int vRET_HO_FLAG = RET_HO_FLAG();
            int vHOKEN_LOC = HOKEN_LOC();
            int vPHOKEN_IF_BUF = PHOKEN_IF_BUF();

            ((IMCINF06)HC06).MI_HOKEN_IF_CK(vPHALGO_STRUCT, vLOGIC, vRET_HO_FLAG, vHOKEN_LOC, vPHOKEN_IF_BUF, LOC);
        }

        /// <summary>
        /// レセプト作業用比較条件
        /// </summary>
        public bool IS_SAME_SHOHOU(int LOC, int LOC2)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vLOGIC = LOGIC();
            int vRET_HO_FLAG = RET_HO_FLAG();

            // Any nonzero engine result counts as the same prescription.
            if (((IMCINF06)HC06).MI_IS_SAME_SHOHOU(vPHALGO_STRUCT, vLOGIC, vRET_HO_FLAG, LOC, LOC2) == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 抽出レコードが指示された番号の報酬と一致しないか
        /// </summary>
        public bool IS_NOT_SAME_SHOHOU(int LOC, int LOC2)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vREC = REC();
            int vLOGIC = LOGIC();

            // This variant passes no flag. Any nonzero result means not the same.
            if (((IMCINF06)HC06).MI_IS_NOT_SAME_SHOHOU(vPHALGO_STRUCT, vLOGIC, LOC, LOC2) == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 引数のLOCが、HOKEN_xxxの戻り値としてNOT_EXISTを持たない時に真を返す。
        /// </summary>
        /// <param name="LOC">HOKEN_xxxの戻り値</param>
        public bool HOKEN_EXIST(int LOC)
        {
            // NOT_EXIST is the value that HOKEN_xxx lookups return when no matching insurance is
            // found.
            if (LOC == NOT_EXIST)
            {
                //	該当する保険が存在しない状態
                return false;
            }
            return true;
        }

        /// <summary>
        /// 指定した条件の保険が存在しないか
        /// </summary>
        /// <param name="LOC">HOKEN_xxxの戻り値</param>
        public bool HOKEN_NOT_EXIST(int LOC)
        {
            if (LOC != NOT_EXIST)
            {
                //	該当する保険が存在する状態
                return false;
            }
            return true;
        }

        /// <summary>
        /// リンク先Locより、マスター点数をとってくる。
        /// MASTER_TEN_D の別名メソッドです。
        /// </summary>
        public int MASTER_TEN(int rec)
        {
            // The double master point is truncated toward zero, so 123.9 becomes 123.
            return (int)this.MASTER_TEN_D(rec);
        }

        /// <summary>
        /// リンク先Locより、マスター点数をとってくる
        /// </summary>
        /// <param name="rec">リンク先Loc</param>
        public double MASTER_TEN_D(int rec)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            return ((IMCINF01)HC01).MI_MASTER_TEN(vPHALGO_STRUCT, rec);
        }

        /// <summary>
        /// #DEFINE PHOG の別名メソッドです。
        /// </summary>
        public float HOKEN_KEISAN_KEKKA(int REC)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vRET_HO_FLAG = RET_HO_FLAG();
            return ((IMCINF03)HC03).MI_HOKEN_KEISAN_KEKKA(vPHALGO_STRUCT, REC);
        }

        /// <summary>
        /// #DEFINE PHH の別名メソッドです。
        /// </summary>
        public int HOKEN_HOUBETSU(int REC)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vRET_HO_FLAG = RET_HO_FLAG();
            return ((IMCINF07)HC07).FI_HOKEN_HOUBETSU_getHobetuNo(vPHALGO_STRUCT, REC);
        }

        /// <summary>
        /// #define PH_K の別名メソッドです。
        /// </summary>
        public int HOKEN_KAZOKU(int REC)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vRET_HO_FLAG = RET_HO_FLAG();
            return ((IMCINF06)HC06).MI_HOKEN_KAZOKU(vPHALGO_STRUCT, REC);
        }

        /// <summary>
        /// #define PH_TG の別名メソッドです。
        /// </summary>
        public int HOKEN_TEN_GA_KINGAKU(int REC)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vRET_HO_FLAG = RET_HO_FLAG();
            return (int)((IMCINF06)HC06).MI_HOKEN_TEN_GA_KINGAKU(vPHALGO_STRUCT, REC);
        }

        /// <summary>
        /// #define PH_BU の別名メソッドです。
        /// </summary>
        public int HOKEN_BUNJOU_UCHIZEI(int REC)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vRET_HO_FLAG = RET_HO_FLAG();
            return (int)((IMCINF06)HC06).MI_HOKEN_BUNJOU_UCHIZEI(vPHALGO_STRUCT, REC);
        }

        /// <summary>
        /// #define PH_DT の別名メソッドです。
        /// </summary>
        public int HOKEN_MAKE_DE_TUKURARETA(int REC)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vRET_HO_FLAG = RET_HO_FLAG();
            return (int)((IMCINF06)HC06).MI_HOKEN_MAKE_DE_TUKURARETA(vPHALGO_STRUCT, REC);
        }

        /// <summary>
        /// #define PH_QM の別名メソッドです。
        /// </summary>
        public int HOKEN_QUERY_MAKE(int REC)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vRET_HO_FLAG = RET_HO_FLAG();
            return (int)((IMCINF06)HC06).MI_HOKEN_QUERY_MAKE(vPHALGO_STRUCT, REC);
        }

        /// <summary>
        /// #define PH_I1 の別名メソッドです。
        /// </summary>
        public int HOKEN_ID_1(int REC)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            return (int)((IMCINF06)HC06).MI_HOKEN_ID_1(vPHALGO_STRUCT, REC);
        }

        /// <summary>
        /// #define HOKEN_ID3 の別名メソッドです。
        /// </summary>
        public int SHOCHI_ID3(int REC)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            return (int)((IMCINF06)HC06).MI_SHOCHI_ID3(vPHALGO_STRUCT, REC);
        }

        /// <summary>
        /// #define HOKEN_NCODE の別名メソッドです。
        /// </summary>
        public int SHOCHI_NCODE(long REC)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            return (int)((IMCINF06)HC06).MI_SHOCHI_NCODE(vPHALGO_STRUCT, (int)REC);
        }

        /// <summary>
        /// #define HOKEN_SEQ の別名メソッドです。
        /// </summary>
        public int SHOCHI_SEQ(int REC)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            return (int)((IMCINF06)HC06).MI_SHOCHI_SEQ(vPHALGO_STRUCT, REC);
        }

        /// <summary>
        /// #define PH_KY の別名メソッドです。
        /// </summary>
        public double OUSHIN_KYORI(int REC)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            return ((IMCINF06)HC06).MI_OUSHIN_KYORI(vPHALGO_STRUCT, REC);
        }

        /// <summary>
        /// #define PH_JK の別名メソッドです。
        /// </summary>
        public int OUSHIN_JIKAN(int REC)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vRET_HO_FLAG = RET_HO_FLAG();
            return (int)((IMCINF06)HC06).MI_OUSHIN_JIKAN(vPHALGO_STRUCT, REC);
        }

        /// <summary>
        /// #define PH_YID3 の別名メソッドです。
        /// </summary>
        public int OYA_ID3(int REC)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            return (int)((IMCINF06)HC06).MI_OYA_ID3(vPHALGO_STRUCT, REC);
        }

        /// <summary>
        /// #define KP_OYA_NCODE の別名メソッドです。
        /// </summary>
        public int OYA_NCODE(int REC)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            return (int)((IMCINF06)HC06).MI_OYA_NCODE(vPHALGO_STRUCT, REC);
        }

        /// <summary>
        /// #define PH_YID3 の別名メソッドです。
        /// </summary>
        public int GET_OYA_ID3(int REC)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            return (int)((IMCINF06)HC06).MI_GET_OYA_ID3(vPHALGO_STRUCT, REC);
        }

        /// <summary>
        /// #define PH_YNO の別名メソッドです。
        /// </summary>
        public int GET_OYA_NCODE(int REC)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            return (int)((IMCINF06)HC06).MI_GET_OYA_NCODE(vPHALGO_STRUCT, REC);
        }

        /// <summary>
        /// #define PH_NF の別名メソッドです。
        /// </summary>
        public int TOUYAKU_DAYS(int REC)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            return (int)((IMCINF06)HC06).MI_TOUYAKU_DAYS(vPHALGO_STRUCT, REC);
        }

        /// <summary>
        /// #define KP_S_JIKAN の別名メソッドです。
        /// </summary>
        public double SHOCHI_JIKAN(int REC)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            return ((IMCINF06)HC06).MI_SHOCHI_JIKAN(vPHALGO_STRUCT, REC);
        }

        /// <summary>
        /// #define PH_YKS の別名メソッドです。
        /// </summary>
        public double SHUJYUTU_YUBISUU(int REC)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            return ((IMCINF06)HC06).MI_SHUJYUTU_YUBISUU(vPHALGO_STRUCT, REC);
        }

        /// <summary>
        /// #define KP_SUISAN の別名メソッドです。
        /// </summary>
        public double SHUJYUTU_SUIKAN(int REC)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            return ((IMCINF06)HC06).MI_SHUJYUTU_SUIKAN(vPHALGO_STRUCT, REC);
        }

        /// <summary>
        /// #define KP_SST の別名メソッドです。
        /// </summary>
        public double SHUJYUTU_SHINKEISYU(int REC)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            return ((IMCINF06)HC06).MI_SHUJYUTU_SHINKEISYU(vPHALGO_STRUCT, REC);
        }

        /// <summary>
        /// #define PH_KL の別名メソッドです。
        /// </summary>
        public double KENSA_INNAI_INGAI(int REC)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            return ((IMCINF06)HC06).MI_KENSA_INNAI_INGAI(vPHALGO_STRUCT, REC);
        }

        /// <summary>
        /// #define PH_MS の別名メソッドです。
        /// </summary>
        public int FILM_MAISUU(int REC)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            return (int)((IMCINF06)HC06).MI_FILM_MAISUU(vPHALGO_STRUCT, REC);
        }

        /// <summary>
        /// #define PH_KR の別名メソッドです。
        /// </summary>
        public double KETUEKI_RYOU(int REC)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            return ((IMCINF06)HC06).MI_KETUEKI_RYOU(vPHALGO_STRUCT, REC);
        }

        /// <summary>
        /// #define PH_V の別名メソッドです。
        /// </summary>
        public double VOLUME(int REC)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            return ((IMCINF06)HC06).MI_VOLUME(vPHALGO_STRUCT, REC);
        }

        /// <summary>
        /// #define 系の処理をまとめた。
        /// </summary>
        /// <param name="REC">REC番号</param>
        /// <param name="dVOLUME">処理内容</param>
        public void SET_VOLUME(int REC, float dVOLUME)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vRET_HO_FLAG = RET_HO_FLAG();
            ((IMCINF07)HC07).FI_SET_NUM_HOKEN(vPHALGO_STRUCT, vRET_HO_FLAG, REC, 30u, dVOLUME);
        }

        /// <summary>
        /// #define PH_T の別名メソッドです。
        /// </summary>
        public int TANNI(int REC)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            return (int)((IMCINF06)HC06).MI_TANNI(vPHALGO_STRUCT, REC);
        }

        /// <summary>
        /// #define PH_O の別名メソッドです。
        /// </summary>
        public int ORGINAL_SHOHOU(int REC)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            return (int)((IMCINF06)HC06).MI_ORGINAL_SHOHOU(vPHALGO_STRUCT, REC);
        }

        /// <summary>
        /// #define PH_PC の別名メソッドです。
        /// </summary>
        public int PRINT_CTL_FLAG(int REC)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            return (int)((IMCINF06)HC06).MI_PRINT_CTL_FLAG(vPHALGO_STRUCT, REC);
        }

        /// <summary>
        /// #define系の処理をまとめた。
        /// </summary>
        /// <param name="REC">REC番号</param>
        /// <param name="Value">処理内容</param>
        public void SET_PRINT_CTL_FLAG(int REC, int Value)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vRET_HO_FLAG = RET_HO_FLAG();
            ((IMCINF07)HC07).FI_SET_NUM_HOKEN(vPHALGO_STRUCT, vRET_HO_FLAG, REC, 27u, Value);
        }

        /// <summary>
        /// #define PH_CK の別名メソッドです。
        /// </summary>
        public double CC_KANSAN(int REC)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            return ((IMCINF06)HC06).MI_CC_KANSAN(vPHALGO_STRUCT, REC);
        }

        /// <summary>
        /// #define PH_YR の別名メソッドです。
        /// </summary>
        public int YUKETU_RYOU(int REC)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            return (int)((IMCINF06)HC06).MI_YUKETU_RYOU(vPHALGO_STRUCT, REC);
        }

        /// <summary>
        /// #define PH_NI_N の別名メソッドです。
        /// </summary>
        public int NYUIN_NICHI(int REC)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            return (int)((IMCINF06)HC06).MI_NYUIN_NICHI(vPHALGO_STRUCT, REC);
        }

        /// <summary>
        /// #define PH_NI_M の別名メソッドです。
        /// </summary>
        public int NYUIN_GETU(int REC)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            return (int)((IMCINF06)HC06).MI_NYUIN_GETU(vPHALGO_STRUCT, REC);
        }

        /// <summary>
        /// #define PH_KBN の別名メソッドです。
        /// </summary>
        public int HOK_BYOUIN_NO(int REC)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            return (int)((IMCINF06)HC06).MI_HOK_BYOUIN_NO(vPHALGO_STRUCT, REC);
        }

        /// <summary>
        /// #define PH_COMMENT_NO の別名メソッドです。
        /// </summary>
        public int HOK_COMEH_NO(int REC)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            return (int)((IMCINF07)HC07).MI_HOK_COMEH_NO(vPHALGO_STRUCT, REC);
        }

        /// <summary>
        /// #define PH_HOKENGAI の別名メソッドです。
        /// </summary>
        public int HOKEN_GAI(int REC)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            return (int)((IMCINF07)HC07).MI_HOKEN_GAI(vPHALGO_STRUCT, REC);
        }

        /// <summary>
        /// #define PH_FWORK の別名メソッドです。
        /// </summary>
        public UInt16 HOKEN_FWORK(int REC)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            return ((IMCINF07)HC07).MI_HOKEN_FWORK(vPHALGO_STRUCT, REC);
        }

        /// <summary>
        /// #define KP_DENCD の別名メソッドです。
        /// </summary>
        public int HOKEN_KU_DENCD(int REC)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            return (int)((IMCINF07)HC07).MI_HOKEN_KU_DENCD(vPHALGO_STRUCT, REC);
        }

        /// <summary>
        /// #define系の処理をまとめた。
        /// </summary>
        /// <param name="REC">REC番号</param>
        /// <param name="DENCD">処理内容</param>
        public void SET_HOKEN_KU_DENCD(int REC, int DENCD)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vRET_HO_FLAG = RET_HO_FLAG();
            ((IMCINF07)HC07).FI_SET_NUM_HOKEN(vPHALGO_STRUCT, vRET_HO_FLAG, REC, 54u, DENCD);
        }

        /// <summary>
        /// #define KP_KBN の別名メソッドです。
        /// </summary>
        public int HOK_LOGIC(int REC, int OFF)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            return (int)((IMCINF07)HC07).MI_HOK_LOGIC(vPHALGO_STRUCT, REC, OFF);
        }

        /// <summary>
        /// 対象保険が労災であるか
        /// </summary>
        public bool HOKEN_HOUBETSU_isRousai(int REC)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vRET_HO_FLAG = RET_HO_FLAG();

            // A nonzero result is read as workers' compensation.
            if (((IMCINF03)HC03).MI_HOKEN_HOUBETSU_isRousai(vPHALGO_STRUCT, vRET_HO_FLAG, REC) == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 受診回数と日数をカウントします。
        /// </summary>
        public int GET_JYUSHIN_KAISUU(out int comehnoct, out int daysct, out int kou_flag)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vREC = REC();
            int vRET_HO_FLAG = RET_HO_FLAG();
            int vLOGIC = LOGIC();

            return ((IMCINF03)HC03).MI_GET_JYUSHIN_KAISUU(vPHALGO_STRUCT, vREC, vLOGIC, vRET_HO_FLAG,
                                                              out comehnoct, out daysct, out kou_flag);
        }

        /// <summary>
        /// GET_JYUSHIN_KAISUU の別名メソッドです。
        /// </summary>
        public int cm_GetJyushinKaisuu(out int comehnoct, out int daysct, out int kou_flag)
        {
            // This only forwards, so both names share the same counting and out-parameter
            // behaviour.
            return this.GET_JYUSHIN_KAISUU(out comehnoct, out daysct, out kou_flag);
        }

        /// <summary>
        /// （労災審査専用機能）
        /// 
        /// 保険オプションにより、労災の明細がex2.0WINから連携された、
        /// または労災参照に転送された時は、その明細に入室の記録を登録する。
        /// 入室数を明細区分、診療年月で数えて引数に返す。
        /// 
        /// ※ＥＸ用
        /// </summary>
        /// <returns>int型  1:登録された  0:労災診療データではないため登録なし</returns>
        public int GET_ROUSAI_JUSYIN_KAISUU(out int comehnoct, out int daysct, out int hatsubyo_c, out int kinkyu_c, bool debug_out, bool keikashochi_mode)
        {
            int vPHALGO_STRUCT = PHALGO_STRUCT();
            int vREC = REC();
            int vLOGIC = LOGIC();
            int vRET_HO_FLAG = RET_HO_FLAG();

            // The outputs are zeroed before the call because the engine takes them by ref; callers
            // always get 0 for any count the engine leaves untouched.
            comehnoct = 0;
            daysct = 0;
            hatsubyo_c = 0;
            kinkyu_c = 0;
            return ((IMCINF03)HC03).MI_GET_ROUSAI_JUSYIN_KAISUU(vPHALGO_STRUCT, vREC, vLOGIC, vRET_HO_FLAG,
                                                            ref comehnoct, ref daysct, ref hatsubyo_c, ref kinkyu_c,
                                                            debug_out ? 1 : 0, keikashochi_mode ? 1 : 0);
        }
        #endregion
    }
}
