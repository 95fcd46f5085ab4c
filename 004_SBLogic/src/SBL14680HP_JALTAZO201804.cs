/*
 * Creates the infant add-on for inpatient meals on top of SBLBaseHP_JALTAZO201804. It applies when
 * NENREI() is at least 3 and below 6. The add-on rate is a flat 0.4, with no date-range branch.
 * FI_cm_sum_shoteitenwrate derives the points from that rate. A positive value creates the add-on
 * through KASAN_AND_SETLOC_STR. When HO_FLAG() holds, the method counts this logic's records,
 * excluding infant add-on entries, and defers a call for logics 14680/18138 if two or more remain.
 * SET_PRITY runs with nyu_rec inside the age block and with rec after it.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// HP 入院時食事療養注1・２
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14680HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
    {
        /// <summary>
        /// GetLogicsHP parses this name with ParseMyLogic.
        /// </summary>
        string[] MyLogic = new string[] { "0-14680" };			// 自論理式名
        /// <summary>
        /// With no ReadPast codes, ReadPast returns an empty array.
        /// </summary>
        string[] MyReadPast = new string[] { };			// TRC API CALL PATH 設定
        short MySBPhase = SBPHASE_DEFAULT;			// SB FSPhase 番号

        public SBL14680HP_JALTAZO201804()
        {
        }
                
        ///<summary>基本論理番号配列取得処理</summary>
        /// <returns>基本論理番号配列</returns>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        ///<summary>ReadPast計算処理</summary>
        /// <returns>ReadPastコードの配列（件数　＝　行数）</returns>
        public override string[] ReadPast()
        {
            return (MyReadPast);
        }

        ///<summary>計算共通引数の初期化</summary>
        /// <param name="oVT">各論理初期化型</param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        ///<summary>計算の対象とする保険組合せの適用開始日取得関数</summary>
        /// <returns>適用開始日(YYYYMMDD)</returns>
        public override long STARTDATE()
        {
            return (base.STARTDATE());
        }

        ///<summary>計算の対象とする保険組合せの適用終了日取得関数</summary>
        /// <returns>適用終了日(YYYYMMDD)</returns>
        public override long ENDDATE()
        {
            return (base.ENDDATE());
        }

        ///<summary>SBL内部フェーズ番号取得処理</summary>
        /// <returns>SBL内部フェーズ番号</returns>
        public override short SBPhase()
        {
            return (MySBPhase);
        }

        /// <summary>計算処理</summary>
        /// <param name="AlgoHandle">計算データ全体のハンドル</param>
        /// <param name="AlgoRec">対象レセプトのハンドル</param>
        /// <param name="Algologic">自論理式のハンドル</param>
        /// <param name="Algo_Hoken_if_buf">算定ループ構文のスタック高(-1:非対象,0:if外を示す)</param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            /**
             * HP_CalcHP前の入力項目
             *  変数名                  型                  説明
             *  -------------------        ---------           ------------------
             *  AlgoHandle              int                 計算データ全体のハンドル
             *  AlgoRec                 int                 対象レセプトのハンドル
             *  Algologic               int                 自論理式のハンドル
             *  Algo_Hoken_if_buf       int                 算定ループ構文のスタック高(-1:非対象,0:if外を示す)
             * 
             *  dummy                   VARIANT             引数のダミー引数
             *
             *  HP_CalcHP_Core関数内の入力項目
             *  変数名                  型                  説明
             *  -------------------        ---------           ------------------
             *  rec                     int                 対象レセプトのハンドル
             *  logic                   UInt32              自論理式
             *  master                  CSdbOocBar          マスター情報
             *  entry                   CSdbHoken           処理リスト情報
             */
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // These two values become the age bounds through SET_NUM, so the age test is 3 <=
            // NENREI() < 6.
            int nyuin_yakan = 0;
            int point = 0;
            string kasankame = "";			//加算先
            int nyu_rec = 0;				//入院基本料頭
            int tmpSeq = 0;
            double kasan_rate = 0;
            // The search below replaces this array by reference. Its initial size of 5 does not
            // cap the hit count the search returns.
            System.Array arrShokusaRec = new int[5];

            SET_NUM(ref nyuin_yakan, 3);
            SET_NUM(ref tmpSeq, 6);
            HOKEN_IF(hoken[rec].NENREI() >= nyuin_yakan && hoken[rec].NENREI() < tmpSeq);
            // Unlike the other infant add-on logic, this rate does not depend on the calculation
            // date.
            SET_NUM(ref kasan_rate, 0.4); //2019年10月 入院時食事療養費注1~4の幼児加算率
            SET_NUM(ref kasankame, "幼児加算");  //幼児加算
            // The points come from rec at rate 0.4. A result of 0 or less skips the add-on, the
            // search and the first SET_PRITY call.
            SET_NUM(ref point, ((IMCINF03)HC03).FI_cm_sum_shoteitenwrate(PHALGO_STRUCT(), rec, 1, kasan_rate));//fixed by 20180929
            HOKEN_IF(point > 0);	//６歳未満の幼児加算が検索できなかった場合にはレセ加算を作成しない

            // The location of the new add-on entry is written into nyu_rec.
            KASAN_AND_SETLOC_STR(CM_KASAN, CM_SEITAI_YOU, point, ref nyu_rec, kasankame);

            // When HO_FLAG() holds, rec is replaced by REC(). The search below and the final
            // SET_PRITY call both use the new value.
            if (HO_FLAG())
            {
                rec = REC();
            }
            int ct;
            if (HO_FLAG())
            {
                //2016/07/01 入時食：調査の日のみ算定可：レセ加算作成完了
                if ((ct = SBL_SEARCH_BY_LC(rec, logic, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref arrShokusaRec)) >= 2)
                {
                    // total fixes the loop bound at the starting count while ct is decremented.
                    // For example, 3 hits with one infant add-on entry leave ct at 2, which
                    // triggers the deferred call. 2 hits with one such entry leave ct at 1, and
                    // nothing is deferred.
                    for (int i = 0, total = ct; i < total; i++)
                    {
                        // nyu_rec is overwritten by each searched record, so SET_PRITY below
                        // receives the last one visited rather than the add-on location.
                        nyu_rec = (int)arrShokusaRec.GetValue(i);
                        if (hoken[nyu_rec].SHOCHI_ID3() == HokenDefined.CM_KASAN
                            && hoken[nyu_rec].SHOCHI_NCODE() == HokenDefined.CM_SEITAI_YOU)
                        {
                            ct--;
                        }
                    }
                    // The deferred call goes through HC07 as IMCINF07 with fixed logic numbers
                    // 14680 and 18138.
                    if (ct >= 2)
                    {
                        ((IMCINF07)HC07).DeferCall(PHALGO_STRUCT(), 14680, 18138, 1);
                    }
                }
            }
            // This ends the point > 0 block.
            HOKEN_END_IF();

            uint[] vntPriOutput = {logic, 0};
            SET_PRITY(vntPriOutput, 2, nyu_rec);

            // This ends the age block, so the last SET_PRITY call runs regardless of age.
            HOKEN_END_IF();
            uint[] vntPriInput = { logic, 0 };
            SET_PRITY(vntPriInput, 2, rec);
        }
    }
}
