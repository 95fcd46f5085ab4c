/*
 * Handles logic 14722. It first looks for a record of logic 14703 for the current record, then
 * calls SBL_MUKOU_KO_LC_REIGAI against logic 14708 with one of two ID lists. When that record
 * exists, the list also carries 14710 and 14716, plus a trailing argument of 4. Otherwise only the
 * current logic is listed. The one past-receipt entry names 14703 in its fifth field, the same
 * logic the search looks for.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;

namespace SBLogic
{
	[Guid("B7F96F69-876F-429b-A04A-0DF6B05D6438")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL14722HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
        //定義されているロジック
        private string[] MyLogic = new string[] { "0-14722" };
        //参照する過去レセ
        private string[] MyReadPast = new string[]
        {
            "14722,月,0,1,14703,0,0,0,1",
        };
        //レセプトに定義されている請求年月の情報
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;
        // Constructor
		
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SBL14722HP()
		{
			}
		
		// Interface Methods
		
		/// <summary>
        /// サーバー側アルゴリズム中の定義ロジックのリストを返す
		/// </summary>
		public override uint[] GetLogicsHP()
		{
            return ParseMyLogic(MyLogic);
		}
		
		/// <summary>
		/// 参照する過去月のリストを返す（アルゴリズム名＋カンマ区切りのパラメータ）
		/// </summary>
		public override string[] ReadPast()
		{
			// This returns the field itself, not a copy, so every caller gets the same array
			// instance.
			return MyReadPast;
		}
		
		/// <summary>
		/// サーバー側アルゴリズムの初期化
		/// </summary>
		/// <param name="CE">condition_info</param>
		public override void Init(object[] oVT)
		{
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
			//◆◇◆　各保険は　↓↓↓　以下をカスタマイズして下さい　↓↓↓　◆◇◆…………………………………………………
            int hekkin_rec = SBL_SEARCH_1_BY_LC(rec, 14703, 2, 0, 80, 0, 96, 0, 0, 0, 0, 0);

            // HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF are ordinary method calls, so C# executes both
            // SBL_MUKOU_KO_LC_REIGAI calls below. Which branch counts is left to the state those
            // inherited methods keep, so keep the three calls in this order around the two
            // branches.
            HOKEN_IF(HOKEN_EXIST(hekkin_rec));　//183:14703
            // Each uint list here ends in 0, like every uint list passed in this code. The list is
            // {logic, 14710, 14716, 0} here and {logic, 0} below, and only this branch passes the
            // extra 4.
            SBL_MUKOU_KO_LC_REIGAI(rec, oya_logic, 14708, new uint[] { logic, 14710, 14716, 0 }, 4); //965:14708,14710,14716
            HOKEN_ELSE();
            SBL_MUKOU_KO_LC_REIGAI(rec, oya_logic, 14708, new uint[] { logic, 0 }); //965:14708
            HOKEN_END_IF();
           }       
	}
}
