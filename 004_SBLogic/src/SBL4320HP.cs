using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;

namespace SBLogic
{
    /// <summary>
    /// COM-visible rule module for code 0-4320. The GUID is its COM class identity, so changing it
    /// breaks callers that create the class by that GUID.
    /// </summary>
    [Guid("91887a71-a09f-48c2-bbd3-9b074aed31c7")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
    public class SBL4320HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
		//定義されているロジック
        private string[] MyLogic = new string[]{"0-4320"};
        //参照する過去レセ
        private string[] MyReadPast = new string[]{};
        //レセプトに定義されている請求年月の情報
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;
        // Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
          public SBL4320HP()
        {
          }


        // Interface Methods
		
        /// <summary>
        /// サーバー側アルゴリズム中の定義ロジックのリストを返す
        /// </summary>
        public override uint[] GetLogicsHP()
        {
			// Only rule 0-4320 is handled here. No past claims are read, so the score depends only
			// on the current record.
			return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 参照する過去月のリストを返す（アルゴリズム名＋カンマ区切りのパラメータ）
        /// </summary>
        public override string[] ReadPast()
        {
			return MyReadPast;
        }

        /// <summary>
        /// サーバー側アルゴリズムの初期化
        /// </summary>
        /// <param name="CE">condition_info</param>
        public override void Init(object[] oVT)
        {
            // Base initialisation has to run first, because rec, logic and hoken are used later in
            // CalcHP_Core.
            base.Init(oVT);
        }
        /// <summary>
        /// 保険適用開始日を返す
        /// </summary>
        public override long STARTDATE()
        {
			return base.STARTDATE();
        }
        /// <summary>
        /// 保険適用終了日を返す
        /// </summary>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }
        /// <summary>
        /// レセプトに定義されている請求年月を返す（1:単月状態 2:突合状態）
        /// </summary>
        public override short SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// 事前算定区分の入口メソッド
        /// 　事前準備処理を実行する
        /// </summary>
        /// <param name="LogicID">演算対象のロジック</param>
        /// <param name="AlgoHandle">パラメータバッファのハンドル</param>
        /// <param name="AlgoRec"> 演算対象のレコード番号</param>
        /// <param name="Algologic"> 演算対象のロジック</param>
        /// <param name="Algo_Hoken_if_buf">保険if分と保険マスタ</param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        /// <summary>
        /// サーバー側アルゴリズム主処理
        /// </summary>
        protected override void CalcHP_Core()
        {
            // These stay 0 unless HO_FLAG() is true. A record read with the flag off therefore has
            // 0 months, which falls into the under-6 branch.
            int nyuinMonths = 0;
            int nyuinDays=0;
            int nyuinNissuu = 0;
            // The inpatient period is only fetched while the current condition flag is on.
            if (HO_FLAG())
            {
               ((SailBoatLib.ISBLFunction)(SBLBase.HokenDefined.SBLF)).MI_SBL_GET_NYUIN_PERIOD(PHALGO_STRUCT(), rec, out nyuinMonths, out nyuinDays, out nyuinNissuu);
            }
            //◆◇◆　各保険は　↓↓↓　以下をカスタマイズして下さい　↓↓↓　◆◇◆…………………………………………………
            HOKEN_IF(hoken[rec].IS_NYUIN());

                // Boundary: under 6 whole months take slot 1; 6 or more take slot 2.
                HOKEN_IF(nyuinMonths <6 );
                   // HOKEN_IF and HOKEN_ELSE are plain method calls, not C# branches, so the
                   // argument expressions in both arms are evaluated every time.
                   SBL_SANTEI(rec, rec, logic, (int)GETTEN_LOC( rec, 1,SBLBase.HokenDefined.TEN_NYUIN_SEIKATSU1()), 1);
                HOKEN_ELSE();
                    SBL_SANTEI(rec, rec, logic, (int)GETTEN_LOC(rec, 2, SBLBase.HokenDefined.TEN_NYUIN_SEIKATSU2()), 1);
                HOKEN_END_IF();
              // Records that are not inpatient are marked invalid instead of being scored.
              HOKEN_ELSE();
               //入院でない場合
                SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
               
            // Each HOKEN_IF must be closed by exactly one HOKEN_END_IF, or the condition nesting
            // shifts.
            HOKEN_END_IF();
        }
    }
}
