/*
 * Computes the points for one inpatient basic-fee record under the twelve logic codes in MyLogic.
 * CalcHP_Core first looks for a companion record whose codes depend on the calculation-date
 * period, and for a second record whose code depends on the logic. For claims passing
 * HOKEN_HOUBETSU_isRousai without an 18290 record, it either calls DeferCall with a paired logic
 * or scales the points by 1.3 or 1.01 by stay length. That scaling folds in other qualifying
 * records so the combined total is scaled at once. The record is then calculated with SBL_SANTEI,
 * skipped when deferred, or marked HO_MUKOU when either required record is absent.
 */
using System;

using System.Runtime.InteropServices;
using SailBoatLib;

using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// 結核病棟入院基本料１－１－２（総合入院体制加算３）
	/// parent : SBLBase.SBLBaseHP
	/// </summary>
	[ClassInterface( ClassInterfaceType.None ), Guid( "07EDDD9B-9604-4e0c-892F-EE354381E1F4" ), AutomationProxy( false )]
	public class SBL14815HP: SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		#region "メンバ定義"
		// 結核病棟入院基本料１－１－２（総合入院体制加算３）・ロジック配列
		private string[] MyLogic = new string[] { "0-14815", "0-14816", "0-14817", "0-14818", "0-14877", "0-14878", "0-14879", "0-14880", 
													"0-18161", "0-18162", "0-18163", "0-18164" };
		/// <summary>
		/// Empty, so ReadPast reports no past logic to read.
		/// </summary>
		private string[] MyReadPast = new string[ 0 ];
		// 審査用SB区分
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		#endregion

		public SBL14815HP() : base() 
		{
		}
		#region "定義したロジックの返却"
		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic( MyLogic );
		}
		#endregion

		#region "定義した参照過去ロジックの返却"
		public override string[] ReadPast()
		{
			return MyReadPast;
		}
		#endregion
		
		#region "VTからの情報読込処理"
		public override void Init( object[] oVT )
		{
			base.Init( oVT );
		}
		#endregion

		#region "適用開始日・終了日の取得"
		/// <summary>
		/// 結核病棟入院基本料１－１－２（総合入院体制加算３）／適用開始日付
		/// </summary>
		public override long STARTDATE()
		{
			return base.STARTDATE();
		}

		/// <summary>
		/// 結核病棟入院基本料１－１－２（総合入院体制加算３）／適用終了日付
		/// </summary>
		public override long ENDDATE()
		{
			return base.ENDDATE();
		}

		/// <summary>
		/// 結核病棟入院基本料１－１－２（総合入院体制加算３）／SB区分 審査が必要る場合は設定を行う
		/// </summary>
		public override short SBPhase()
		{
			return MySBPhase;
		}
		#endregion

		#region "外部エントリポイント/CalcHP"
		public override void CalcHP( int AlgoHandle,
									 int AlgoRec,
									 int Algologic,
									 int Algo_Hoken_if_buf
									)
		{
			base.CalcHP( AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf );
		}
		#endregion

		#region "ロジック計算処理"
		protected override void CalcHP_Core()
		{
			uint[] lcs = null;

			// Starts at -1, the same value the search arrays below use as an end marker;
			// HOKEN_EXIST(nCom) at the end decides between calculating and HO_MUKOU.
			Int32 nCom = -1;
			// The three date periods choose both the companion codes searched for and lcs, the
			// logic codes whose other records are folded into the scaled total; later periods add
			// 4588, 14877 and 14878.
			HOKEN_IF( CHECK_KEISAN_HANNI( GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE ) );
			SET_NUM( ref nCom, SBL_SEARCH_1_BY_LC_ARRAY( rec, new uint[] { 4585, 4586, 4588, 0 }, 6 ) );
			if ( HO_FLAG() )
			{
				// Assigned only under HO_FLAG so lcs matches the period branch that was taken.
				lcs = new uint[] { 4585, 4586, 4588, 14813, 14814, 14815, 14816, 14817, 14818, 14877, 14878 };
			}
			HOKEN_ELSE_IF( CHECK_KEISAN_HANNI( GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE ) );
			SET_NUM( ref nCom, SBL_SEARCH_1_BY_LC_ARRAY( rec, new uint[] { 4585, 4586, 0 }, 6 ) );
			if ( HO_FLAG() )
			{
				lcs = new uint[] { 4585, 4586, 14813, 14814, 14815, 14816, 14817, 14818 };
			}
			HOKEN_ELSE();
			SET_NUM( ref nCom, SBL_SEARCH_1_BY_LC( rec, 4585, 6 ) );
			if ( HO_FLAG() )
			{
				lcs = new uint[] { 4585, 14813, 14814, 14815, 14816, 14817, 14818 };
			}
			HOKEN_END_IF();

			uint nTou = 0;
			// Maps each logic to the record code that must also be present, e.g. 14816 and its
			// paired 18162 both need 6257; a logic outside these cases leaves nTou at 0.
			switch ( logic )
			{
				case 14815:
				case 18161:
					nTou = 6256;
					break;
				case 14816:
				case 18162:
					nTou = 6257;
					break;
				case 14817:
				case 18163:
					nTou = 6258;
					break;
				case 14818:
				case 18164:
					nTou = 6259;
					break;
				case 14877:
				case 14879:
					nTou = 6340;
					break;
				case 14878:
				case 14880:
					nTou = 6341;
					break;
			}
			Int32 nJyousya = SBL_SEARCH_1_BY_LC( rec, nTou, 8 );

			Int32 nTen = MASTER_TEN( rec );
			Single fSumTen = 0;
			Single fSumHikaku = 0;
			Single fNyuugaiTen = 0;
			Single fNyuugaiHikaku = 0;
			System.Array areadoin = new int[5];
			double fTen = 0;
			Boolean fHoudoubunryou = false;
			Int32 nNyuinKikanStart;
			Int32 nNyuinKikanEnd;
			Int32 nNyuinKikanKeisan;

			COUNT_NYUIN_KIKAN_NISUU( out nNyuinKikanStart, out nNyuinKikanEnd, out nNyuinKikanKeisan );

			HOKEN_IF( HOKEN_HOUBETSU_isRousai( rec ) );
			// An existing 18290 record skips the whole scaling block, leaving nTen at its master
			// points.
			HOKEN_IF( HOKEN_NOT_EXIST( SBL_SEARCH_1_BY_LC( rec, 18290, 8 ) ) );
			if ( HO_FLAG() )
			{
				if ( logic == 14815 || logic == 14816 || logic == 14817 || logic == 14818 )
				{
					Int32 nBun;
					// The four base logics map one-to-one onto 18161–18164, e.g. 14817 gives 18161
					// + 2 = 18163.
					nBun = 18161 + ( Int32 ) logic - 14815;
					( ( SailBoatLib.IMCINF07 ) HokenDefined.HC07 ).DeferCall( PHALGO_STRUCT(), ( Int32 ) logic, nBun, 1 );
					// Set so the final step does not also run SBL_SANTEI for a deferred logic.
					fHoudoubunryou = true;
				}
			}
			if ( HO_FLAG() )
			{
				if ( logic == 14877 || logic == 14878 )
				{
					int nShinryou;
					// 14877 and 14878 defer to 14879 and 14880.
					nShinryou = ( Int32 ) logic + 2;
					( ( SailBoatLib.IMCINF07 ) HokenDefined.HC07 ).DeferCall( PHALGO_STRUCT(), ( Int32 ) logic, nShinryou, 1 );
					fHoudoubunryou = true;

				}
			}

			if ( HO_FLAG() )
			{
				foreach ( uint lc in lcs )
				{
					SBL_SEARCH_BY_LC( rec, lc, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref areadoin );
					// areadoin holds up to five record indexes from the search; -1 ends the list
					// early.
					foreach ( Int32 nRecA in areadoin )
					{
						if ( nRecA == -1 ) { break; }//終了

						if ( nRecA != rec )//同一レコードは当然除く
						{
							fNyuugaiTen = 0;
							fNyuugaiHikaku = 0;
							// Only records whose logic result for lc has the HO_HYOUKA bit and
							// that are not CM_KASAN additions are folded in.
							if ( ( GETRONRIKEKKA( nRecA, lc ) & HokenDefined.HO_HYOUKA ) != 0 && hoken[nRecA].SHOCHI_ID3() != HokenDefined.CM_KASAN )
							{
								if ( lc == 4585 || lc == 4586 )
								{
									// For 4585 and 4586 the unscaled points are recovered by
									// dividing id_sum by the same factor this record will use;
									// other codes supply id_14 directly.
									if ( nNyuinKikanKeisan <= 14 )
									{
										fNyuugaiTen = R4SHA5NYU( hoken[nRecA].id_sum / 1.3 );
									}
									else
									{
										fNyuugaiTen = R4SHA5NYU( hoken[nRecA].id_sum / 1.01 );
									}
								}
								else
								{
									fNyuugaiTen = hoken[nRecA].id_14;
								}
								fNyuugaiHikaku = hoken[nRecA].id_sum;

								// Records whose unscaled and stored values match contribute
								// nothing to either sum.
								if ( fNyuugaiTen != fNyuugaiHikaku )// 差がついているかどうかチェック
								{
									fSumTen = fSumTen + fNyuugaiTen;
									fSumHikaku = fSumHikaku + fNyuugaiHikaku;
								}
							}
						}
					}
				}
			}
			HOKEN_IF( nNyuinKikanKeisan <= 14 );//入院期間が14日以内の患者
			SET_NUM( ref fTen, 1.3 );
			KasanRousaiCode( ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN13, logic );
			HOKEN_ELSE();
			SET_NUM( ref fTen, 1.01 );
			KasanRousaiCode( ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN101, logic );
			HOKEN_END_IF();

			// Scales the combined base once and gives this record the total minus what the other
			// records already hold, so any rounding remainder lands here. E.g. nTen 100, fSumTen
			// 50, fSumHikaku 64, factor 1.3: 195 differs from 64 + 130 = 194, so nTen becomes 195
			// − 64 = 131. When they agree the record is scaled alone.
			HOKEN_IF( R4SHA5NYU( ( fSumTen + nTen ) * fTen ) != fSumHikaku + R4SHA5NYU( nTen * fTen ) );
			SET_NUM( ref nTen, R4SHA5NYU( ( fSumTen + nTen ) * fTen ) - fSumHikaku );
			HOKEN_ELSE();
			SET_NUM( ref nTen, R4SHA5NYU( nTen * fTen ) );
			HOKEN_END_IF();
			HOKEN_END_IF();
			HOKEN_END_IF();
			// Both the date-period companion and the nTou record must exist; a deferred logic is
			// left uncalculated here.
			HOKEN_IF( HOKEN_EXIST( nCom ) && HOKEN_EXIST( nJyousya ) );
			HOKEN_IF( fHoudoubunryou );
			HOKEN_ELSE();
			SBL_SANTEI( rec, rec, logic, nTen, 2 );
			HOKEN_END_IF();
			HOKEN_ELSE();
			SBL_JYOUTAI_KETUSTEI( rec, logic, HokenDefined.HO_MUKOU );
			HOKEN_END_IF();

		}
		#endregion
	}
}
