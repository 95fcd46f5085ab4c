/*
 * Computes a billing category code and a point value for one record of logic 4363/4364, and hands
 * both to the base class. CalcHP passes its arguments to the base class, and CalcHP_Core works on
 * the record that rec selects through hoken. The category starts from the SHOCHI_JIKAN band and
 * then gains fixed amounts as related records are found. The points are scaled by the same
 * findings. Both results are written with SET_HOKEN_KU_DENCD, once as computed and once raised by
 * 110000, and are passed to SBL_SANTEI_CK.
 */
using System;
using SBLBase;
using System.Windows.Forms;
using System.Xml.Xsl;
using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace SBLogic
{
    /// <summary> 
    /// 介護医療院
    /// </summary>
    /// <remarks>4363、4364は１ロジック</remarks>
    [Guid("faaea7db-15a4-4455-bfe0-d23d5c0b4c43")]
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL4363HP : SBLBaseHP, ISBLogicHP
    {
        //---------------------------------
        #region 変数定義部
        //---------------------------------------------

        private string[] MyLogic = new string[] { "0-4363", "0-4364" };
        /// <summary>
        /// Empty, so ReadPast reports no group IDs as already read.
        /// </summary>
        private string[] MyReadPast = new string[] { };

        /// <summary>
        /// 請求明細書の分類に使用
        /// </summary>
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        //---------------------------------------------
        #endregion
        //---------------------------------
        #region ISBLogic のメンバ
        //---------------------------------
        public SBL4363HP()
        { }

        /// <summary>
        /// ロジック番号の配列を返す
        /// </summary>
        /// <returns>正常な配列を返すこと。null にしないで!</returns>
        public override uint[] GetLogicsHP()
        {
            // Both strings in MyLogic go through ParseMyLogic, so this logic answers for two
            // numbers; the returned array must not be null.
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 読込済のGrpID名。テーブル名ではありません
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// このレセコンのイニシャライズメソッド
        /// </summary>
        /// <param name="oVT">基底クラスの初期化にそのまま渡す。</param>
        public override void Init(object[] oVT)
        {
            //---------------------------------
            base.Init(oVT);
            //---------------------------------
        }

        /// <summary>
        /// このロジックの対象期間の開始年月日を数値で提供する
        /// </summary>
        /// <returns>数値11桁 yyyymmdd00000 西暦</returns>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// このロジックの対象期間の終了年月日を数値で提供する
        /// </summary>
        /// <returns>数値 yyyymmdd00000 西暦</returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// このレセコンのフェースマネージャにレセプトコンピューターの制御を行わせるために、どのレセプト形態なのか、ということを伝える必要がある。そのための関数
        /// </summary>
        /// <returns>ロジックの中で定義してある、保険者（社保、国保）の定数を返さないとダメです。</returns>
        public override short SBPhase()
        {
            // Stays at HokenDefined.SBPHASE_DEFAULT, since nothing in this class assigns it.
            return MySBPhase;
        }

        /// <summary>
        /// このクラスのメイン関数、点数設定関数
        /// </summary>
        /// <param name="AlgoHandle"></param>
        /// <param name="AlgoRec"></param>
        /// <param name="Algologic"></param>
        /// <param name="Algo_Hoken_if_buf"></param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            //--------------
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
            //--------------
        }

        /// <summary>
        /// このクラスのメイン部分の処理
        /// </summary>
        protected override void CalcHP_Core()
        {
            // The category and the points are built step by step in these locals; wk first holds
            // the count of extra persons and is later reused for a search result.
            int 請求区分 = 0;
            int 点数 = 0;
            double 看取り = 0.0d;
            int wk = 0;
            int iOldnyuin = 0;
            int iOldStart = 0;
            int iOldEnd = 0;
            int iOldTen = 0;
            int 追加点数 = 0;

            // 項目と点数から主コードに読み替え
            
            請求区分 = 0;
            // The SHOCHI_JIKAN bands set the starting category: below 0.5 gives 1100, below 1.0
            // gives 1200 and below 1.5 gives 1300.
            HOKEN_IF(hoken[rec].SHOCHI_JIKAN() < 0.5); SET_NUM(ref 請求区分, 1100); SET_NUM(ref 点数, HokenDefined.TEN_SHINTAI_KAIGO1());
            HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN() < 1.0); SET_NUM(ref 請求区分, 1200); SET_NUM(ref 点数, KAIGO_GETTEN(new int[] { -1, -1, -1, -1, -1, -1, 402, 404, }));
            HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN() < 1.5); SET_NUM(ref 請求区分, 1300); SET_NUM(ref 点数, KAIGO_GETTEN(new int[] { -1, -1, -1, -1, -1, -1, 584, 587, }));
            // From 1.5 up, wk counts each further 0.5 step; for SHOCHI_JIKAN 2.5, (2.5 - 1.5) /
            // 0.5 + 1 = 3.
            HOKEN_ELSE(); SET_NUM(ref wk, ((hoken[rec].SHOCHI_JIKAN() - 1.5) / 0.5) + 1); //１人目を除く人数

            // A hit for 4363 sets 看取り to 0 and takes the per-person addition from HokenDefined;
            // otherwise 看取り is 40 and the addition comes from KAIGO_GETTEN.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 4363, 8)));  //短期入所を利用している場合
                SET_NUM(ref 看取り, 0.0d);
                SET_NUM(ref 追加点数, HokenDefined.TEN_SHINTAI_KAIGO_ADD());
            HOKEN_ELSE();
                SET_NUM(ref 看取り, 40.0d);
                SET_NUM(ref 追加点数, KAIGO_GETTEN(new int[] { -1, -1, -1, -1, -1, -1, 83, -1 }));
            HOKEN_END_IF();
            // In the band from 1.5 up, wk 3 gives 1300 + 300 = 1600, and any wk above 5 caps the
            // category at 1900.
            HOKEN_IF(wk <= 5); // 合計で６人以内
                SET_NUM(ref 請求区分, 1300 + (100 * wk));
            HOKEN_ELSE();
                SET_NUM(ref 請求区分, 1900); // ６人以上
            HOKEN_END_IF();
            // The points grow by the per-person addition once for each person counted in wk.
            SET_NUM(ref 点数, KAIGO_GETTEN(new int[] { -1, -1, -1, -1, -1, -1, 584, 587 }) + (追加点数 * wk));
          HOKEN_END_IF();
            // Adds the 0 or 40 chosen above, so 1600 becomes 1640.
            ADD(ref 請求区分, 看取り);
            // 情報提供体制加算
            iOldStart = SBL_SEARCH_1_BY_LC(rec, 5434, 6);// 情報提供①
            // The branches below test each of these search results only for whether a record
            // exists.
            iOldEnd = SBL_SEARCH_1_BY_LC(rec, 5435, 6);// 情報提供②
            iOldnyuin = SBL_SEARCH_1_BY_LC(rec, 5436, 6);// 入院時情報連携加算基本部分
            iOldTen = SBL_SEARCH_1_BY_LC(rec, 5437, 6); // 入院時情報連携加算Ⅱ（７日以下）
            // These steps run in order, so each multiplier applies to the points already scaled by
            // the earlier steps.
            HOKEN_IF(HOKEN_EXIST(iOldTen));
                SET_NUM(ref 点数, R4SHA5NYU(点数 * 0.95)); //短期入所療養介護において入院早期に退院された場合
                ADD(ref 請求区分, 20);
            HOKEN_END_IF();
            // One of +20 or +10 is added here, so 1640 with no hit becomes 1650.
            HOKEN_IF(HOKEN_EXIST(iOldnyuin));
                SET_NUM(ref 点数, R4SHA5NYU(点数 * 2.0)); // 入院時情報連携加算
                ADD(ref 請求区分, 20);
            HOKEN_ELSE();
                ADD(ref 請求区分, 10);
            HOKEN_END_IF();
            // The later search wins: if both records are present, only the 1.5 multiplier and +3
            // apply; with neither, 1650 becomes 1651.
            HOKEN_IF(HOKEN_EXIST(iOldEnd));
                SET_NUM(ref 点数, R4SHA5NYU(点数 * 1.5)); // 情報提供②
                ADD(ref 請求区分, 3);
            HOKEN_ELSE_IF(HOKEN_EXIST(iOldStart));
                SET_NUM(ref 点数, R4SHA5NYU(点数 * 1.25)); // 情報提供①
                ADD(ref 請求区分, 2);
            HOKEN_ELSE();
                ADD(ref 請求区分, 1); // 情報提供なしの場合
            HOKEN_END_IF();

            //請求区分：特定診療のパラメーター
            wk = SBL_SEARCH_1_BY_LC_ARRAY(rec, new UInt32 [] { 4820, 14613, 14615, 0 }, 4);
            //特定診療指標部分がない場合
            HOKEN_IF(HOKEN_NOT_EXIST(wk));
                // Called with 4 only when none of 4820, 14613 or 14615 is found.
                SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, 点数);
            HOKEN_END_IF();
            
            //レセの請求区分にセット
            SET_HOKEN_KU_DENCD(rec, 請求区分);

            // 再請求区分は単位が違うので請求区分に110000を足す
            ADD(ref 請求区分, 110000);
            // The same record receives a second category, the first one raised by 110000, so 1651
            // becomes 111651.
            SET_HOKEN_KU_DENCD(rec, 請求区分);

            // Runs in every case, after both categories have been written.
            SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1, logic, 点数);
        }

        //-----------------
        #endregion
        //-----------------
    }
}
