using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;

namespace SBLogic
{
	/// <summary>
	/// COM-visible module for code 0-14849. Keep the GUID stable for registered callers.
	/// </summary>
	[Guid("405C1B65-D7EF-4cab-A305-2F783F3158A2")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL14849HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		//定義されているロジック
        private string[] MyLogic = new string[]{"0-14849"};
        //参照する過去レセ
        private string[] MyReadPast = new string[]{};
        //レセプトに定義されている請求年月の情報
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;
        // Constructor
		
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SBL14849HP()
		{
		}
		
		// Interface Methods
		
		/// <summary>
		/// サーバー側アルゴリズム中の定義ロジックのリストを返す
		/// </summary>
		public override uint[] GetLogicsHP()
		{
			// This module handles a single rule and reads no past claims.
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
            int hekkin_rec1 = SBL_SEARCH_1_BY_LC(rec, 16603, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0); //965:16603

            // The search looks for an entry of code 16603 on the current claim. Its presence
            // decides whether the 20% reduction applies.
            HOKEN_IF(HOKEN_EXIST(hekkin_rec1));
             //当月レセに「医科（生活療養）20％減算」の記載がある場合
             SBL_SANTEI(rec, rec, logic,hoken[rec].MASTER_TEN() * 80 / 100, 1);
             // Without the reduction entry, the full master points are granted unchanged.
             HOKEN_ELSE();
             //当月レセに「医科（生活療養）20％減算」の記載がない場合
            SBL_SANTEI(rec, rec, logic,hoken[rec].MASTER_TEN(), 1);
            // This closes the only condition block, so the IF and END_IF counts stay equal.
            HOKEN_END_IF();    
 
         }
   }
}
