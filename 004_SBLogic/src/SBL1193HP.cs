using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;

namespace SBLogic
{
	/// <summary>
	/// COM-visible module for code 0-1193. It reads past claims for the same code at day scope.
	/// </summary>
	[Guid("fc2916b3-0c6f-4b0b-9f3a-f703c5e955f9")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1193HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{		
        //定義されているロジック
        private string[] MyLogic = new string[] { "0-1193" };
        //参照する過去レセ
        private string[] MyReadPast = new string[]
        {
            "1193,日,0,1,1193,0,0,0,1",
        };
        //レセプトに定義されている請求年月の情報
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;
        // Constructor
		
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SBL1193HP()
		{
			}
		
		// Interface Methods
		
		/// <summary>
        /// サーバー側アルゴリズム中の定義ロジックのリストを返す
		/// </summary>
		public override uint[] GetLogicsHP()
		{
            // One rule is handled here. Past claims for 1193 feed the count check in
            // SBL_SANTEI_CK.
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
		
				//<フィルタ処理 ●●●F>	
				//<単位　●●●1A>
				HOKEN_IF(hoken[rec].TANI_HOUR());
					//<時間<6H ●●●2A>
					HOKEN_IF(hoken[rec].SHOCHI_JIKAN() >= 4.0 && hoken[rec].SHOCHI_JIKAN() < 6.0);
					//<要介護度（初期データ大）ロジック指定　●●●3A>
						SBL_SANTEI_CK(rec, 4,0,0,0,0,1,logic,(int)GETTEN(rec,1193,55,1038,1,SBLBase.HokenDefined.TEN_JUUDO_DAYCARE21()));
					//<6Hｰ ●●●2B>
					HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN() >= 6.0);
					//<要介護度（初期データ大）ロジック指定　●●●3B>
						SBL_SANTEI_CK(rec, 4,0,0,0,0,1,logic, (int)GETTEN(rec,1193,55,1038,2,SBLBase.HokenDefined.TEN_JUUDO_DAYCARE22()));
					// Hour units with under 4 hours of treatment are invalidated. 3.9 h fails; 4.0
					// h scores slot 1.
					HOKEN_ELSE();
					//算定メソッド（ロジック）　●●●4
						SBL_JYOUTAI_KETUSTEI(rec,logic,SBLBase.HokenDefined.HO_MUKOU);
					// Bands are half-open: 4.0 <= h < 6.0 gives slot 1, and h >= 6.0 gives slot 2.
					// So 6.0 exactly goes to slot 2.
					HOKEN_END_IF();
				// When the unit is not hours, the time is never checked and the master points are
				// used directly.
				HOKEN_ELSE();
				//<要介護度（初期データ大）ロジック指定　●●●3C>
					SBL_SANTEI_CK(rec, 4,0,0,0,0,1,logic,hoken[rec].MASTER_TEN());
				// This closes the outer unit condition. The two END_IFs must pair with the two
				// IFs.
				HOKEN_END_IF();
            }
	}
}
