using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;

namespace SBLogic
{
	/// <summary>
	/// COM-visible module for code 0-1171. It reads its own day-scope history.
	/// </summary>
	[Guid("044fdfc3-74d2-411a-8a3c-cfc3cbd06d9c")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1171HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
        //定義されているロジック
        private string[] MyLogic = new string[] { "0-1171" };
        //参照する過去レセ
        private string[] MyReadPast = new string[]
        {
            "1171,日,0,1,1171,0,0,0,1",
        };
        //レセプトに定義されている請求年月の情報
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;
        // Constructor
		
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SBL1171HP()
		{
			}
		
		// Interface Methods
		
		/// <summary>
        /// サーバー側アルゴリズム中の定義ロジックのリストを返す
		/// </summary>
		public override uint[] GetLogicsHP()
		{
            // One rule is handled here. Past 1171 entries at day scope feed the count check.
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
            // Base setup has to run before CalcHP_Core reads rec, logic and hoken.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        /// <summary>
        /// サーバー側アルゴリズム主処理
        /// </summary>
        protected override void CalcHP_Core()
        {
			//◆◇◆　各保険は　↓↓↓　以下をカスタマイズして下さい　↓↓↓　◆◇◆…………………………………………………
			//★★★　フィルタ名：ロジック指定　●●●F
			//★★　フィルタ条件1　●●●1
			//★　フィルタ条件2　●●●2
		
			//●●●1A
			SBL_SANTEI_CODE_CK( rec, 4, 0, 0, 0, 0, 1, logic, 
                hoken[rec].SHOCHI_ID3(),
                hoken[rec].SHOCHI_NCODE(),
                hoken[rec].MASTER_TEN());
        }
    }
}
