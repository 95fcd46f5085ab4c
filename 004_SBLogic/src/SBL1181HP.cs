using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	[Guid("ce34b3fd-2d46-4c79-8685-f92ef15bf5d2")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1181HP : SBLBaseHP, ISBLogicHP
	{
		#region 固有利用領域
		string[] MyLogic = 	
			{
				"0-1181"
			};
		
		string[] MyReadPast =	
			{
				"1181,週,0,1,1181,0,0,0,1"
			};

		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		#endregion

		#region 基底クラスの初期化まわり
		/// <summary>
		/// ロジッククラスのコンストラクタ
		/// </summary>
		public SBL1181HP()
		{
		}

		/// <summary>
		/// ロジック呼出し順序
		/// </summary>
		/// <returns></returns>
		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}

		/// <summary>
		/// 過去データ読み込み要求を出す
		/// </summary>
		/// <returns></returns>
		public override string[] ReadPast()
		{
			return MyReadPast;
		}

		/// <summary>
		/// 初期化処理
		/// </summary>
		/// <param name="oVT"></param>
		public override void Init(object[] oVT)
		{
			base.Init(oVT);
		}

		/// <summary>
		/// 保険有効開始日
		/// </summary>
		/// <returns></returns>
		public override long STARTDATE()
		{
			return base.STARTDATE();
		}

		/// <summary>
		/// 保険有効終了日
		/// </summary>
		/// <returns></returns>
		public override long ENDDATE()
		{
			return base.ENDDATE();
		}

		/// <summary>
		/// 審査支払区分制度
		/// </summary>
		/// <returns></returns>
		public override short SBPhase()
		{
			return MySBPhase;
		}
		#endregion
		

		#region 算定ロジック
		/// <summary>
		/// 算定処理
		/// </summary>
		/// <param name="AlgoHandle">医科全ロジッククラスのポインタハンドル</param>
		/// <param name="AlgoRec">患者ごとの SHINREC レコード位置</param>
		/// <param name="Algologic">計算中のロジック番号</param>
		/// <param name="Algo_Hoken_if_buf">if および endif 制御構造用のバッファ</param>
		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		/// <summary>
		/// 入院期間と算定回数に応じて点数を算定し、算定できない場合は無効とします。
		/// </summary>
		protected override void CalcHP_Core()
		{
			int nyuinNissuu = 0;
			int nyuinMonths = 0;
			int nyuinDays = 0;
			int ho_rec = 0;

			// When HO_FLAG is false, the stay values remain 0. That sends the record into the
			// first branch below.
			if (HO_FLAG())
			{
				// 入院期間取得;
				((ISBLFunction)HokenDefined.SBLF)
					.MI_SBL_GET_NYUIN_PERIOD(PHALGO_STRUCT(), rec, out nyuinMonths, out nyuinDays, out nyuinNissuu);
			}

			// The weekly limit is 1 by default. It is raised to 2 when a record for logic 8008
			// exists that has not been voided or ignored.
			int mucyu = 1;

			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 8008, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));

			SET_NUM(ref mucyu, 2);

			HOKEN_END_IF();

			int ct = rec;
			uint[] logics = new uint[] { logic, 0 };
			int count = 0;
			double tensu = 0;
			// The count covers this logic only. The trailing 0 in logics ends the list.
			SBL_COUNT_SUM_LC_DOUBLE(ct, logics, 1, 3, 0, 112, 0, 0, 0, out count, out tensu);
			

			int logic_tensu = 0;


			// The points start at 0. If no branch sets them, the fee is marked invalid below.
			SET_NUM(ref logic_tensu, 0);
			
			// The semicolon ends the call, so the braced block always executes in C#. Only the
			// HOKEN_IF/ELSE calls decide which SET_NUM takes effect.
			HOKEN_IF(nyuinMonths==0&&!(nyuinDays>28));
			{
				// With no whole month of stay and 28 days or less, up to 2 per week are allowed,
				// whatever mucyu is.
				HOKEN_IF(count <= 2);
				{
					SET_NUM(ref logic_tensu, (int)GETTEN(rec, 1181, 55, 1001, 1, HokenDefined.TEN_NYUIN_SEISIN1()));
				}
				HOKEN_END_IF();
			}
			// A stay within 6 months uses the first point table, limited by mucyu.
			HOKEN_ELSE_IF(NYUIN_GETU_INAI(nyuinMonths, nyuinDays, 6));
			{
				HOKEN_IF(count <= mucyu);
				{
					SET_NUM(ref logic_tensu, (int)GETTEN(rec, 1181, 55, 1001, 1, HokenDefined.TEN_NYUIN_SEISIN1()));
				}
				HOKEN_END_IF();
			}	
			HOKEN_ELSE();
			{
				// A longer stay uses the second point table (TEN_NYUIN_SEISIN2), with the same
				// limit.
				HOKEN_IF(count <= mucyu);
				{
					SET_NUM(ref logic_tensu, (int)GETTEN(rec, 1181, 55, 1001, 2, HokenDefined.TEN_NYUIN_SEISIN2()));
				}
				HOKEN_END_IF();
			}	
			HOKEN_END_IF();
	

			// Positive points charge the fee once. Otherwise its status is set to HO_MUKOU.
			HOKEN_IF(logic_tensu > 0);
			{
				SBL_SANTEI(rec, rec, logic, logic_tensu, 1);
			}
			HOKEN_ELSE();
			{
				SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
			}
			HOKEN_END_IF();
		}
		#endregion
	}
}
