using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;

namespace SBLogic
{
	/// <summary>
	/// COM-visible module for code 0-14838. Keep the GUID stable, because it is the COM identity.
	/// </summary>
	[Guid("D70CD8E7-07B5-4155-9B90-DC884E3DC070")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL14838HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		//定義されているロジック
        private string[] MyLogic = new string[]{"0-14838"};
        //参照する過去レセ
        private string[] MyReadPast = new string[]{};
        //レセプトに定義されている請求年月の情報
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;
        // Constructor
		
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SBL14838HP()
		{
			}
		
		// Interface Methods
		
		/// <summary>
		/// サーバー側アルゴリズム中の定義ロジックのリストを返す
		/// </summary>
		public override uint[] GetLogicsHP()
		{
			// This module handles one rule and reads no past claims.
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
            HOKEN_IF(hoken[rec].SHOCHI_JIKAN() >= 0.5);
			   // Reached only when treatment time is 0.5 hours or more, inclusive. Exactly 0.5
			   // still earns the full master points.
			   SBL_SANTEI(rec,rec,logic,hoken[rec].MASTER_TEN(), 1);
            // Anything under 0.5 hours, including 0 or an unset time, goes to this branch.
            HOKEN_ELSE();
               // A short treatment invalidates the entry instead of scoring it at a lower rate.
               SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
            // This closes the time condition. Keep the IF and END_IF counts balanced.
            HOKEN_END_IF();
        }
    }
}
