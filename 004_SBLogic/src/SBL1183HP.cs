using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;

namespace SBLogic
{
	/// <summary>
	/// COM-visible module for code 0-1183. It reads past claims for the same code at week scope.
	/// </summary>
	[Guid("c0c4c7ef-7deb-41e1-af21-c0615b253456")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1183HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
        //定義されているロジック
        private string[] MyLogic = new string[] { "0-1183" };
        //参照する過去レセ
        private string[] MyReadPast = new string[]
        {
            "1183,週,0,1,1183,0,0,0,1",
        };
        //レセプトに定義されている請求年月の情報
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;
        // Constructor
		
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SBL1183HP()
		{
			}
		
		// Interface Methods
		
		/// <summary>
        /// サーバー側アルゴリズム中の定義ロジックのリストを返す
		/// </summary>
		public override uint[] GetLogicsHP()
		{
            // One rule is handled here. The week-scope history lets SBL_SANTEI_CK count earlier
            // uses of 1183.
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
				//★★★　フィルタ名：ロジック指定　●●●F
				//★★　フィルタ条件1　●●●1
				//★　フィルタ条件2　●●●2
	
				//<●●●1A>
				HOKEN_IF(hoken[rec].IS_GAIRAI());

					//<休息加算の算定回数>
					//<算定メソッド（ロジック）　●●●4>
					SBL_SANTEI_CK(rec, 3,0,112,0,128, 2,logic,hoken[rec].MASTER_TEN());
		                
				// Only outpatient records are scored. Any other record is invalidated, with no
				// count check.
				HOKEN_ELSE();
					//<算定メソッド（ロジック）　●●●4>
					SBL_JYOUTAI_KETUSTEI(rec,logic,SBLBase.HokenDefined.HO_MUKOU);
						
				// This closes the outpatient condition. Keep the IF and END_IF calls balanced.
				HOKEN_END_IF();
            }
	}
}
