/*
 * Registers logic 1028 for a points calculation in the default phase, with no past-record reads,
 * and supplies CalcHP_Core, which the base class reaches through CalcHP. The core calls SBL_SANTEI
 * with hoken[rec].MASTER_TEN() and then walks a HOKEN_IF/HOKEN_ELSE_IF/HOKEN_END_IF chain that
 * calls KASAN. The chain is keyed on the calculation date, on hoken[rec].IsSHINSEIJI() and on an
 * age under 6. These are ordinary method calls, not C# branches, so C# evaluates every statement
 * between them, arguments included, on each run. rec is shared state and is reset from REC() after
 * each KASAN when HO_FLAG() is true.
 */
using System.Runtime.InteropServices;

using SailBoatLib;
using SBLBase;
using System;

namespace SBLogic
{
	/// <summary>
	/// With ClassInterfaceType.None no class interface is generated, so COM clients reach the
	/// object only through interfaces it implements such as ISBLogicHP; the Guid fixes its CLSID.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
    [Guid("5ca99f9b-3eb6-4276-a6a4-d1ac9a4f2622")]
	[AutomationProxy(false)]
	public class SBL1028HP : SBLBaseHP, ISBLogicHP
	{
		public SBL1028HP() : base(){ }

		string[] MyLogic = { "0-1028" };
		string[] MyReadPast = { };
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		

		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}

		public override string[] ReadPast()
		{
			return MyReadPast;
		}
		public override void Init(object[] oVT)
		{
			base.Init(oVT);		// フレームワーク内では、かならずコール
			// ここから↓はロジック固有の初期化処理
		}
		public override long STARTDATE()
		{
			// ここには、対象とするレセプトの「開始日」を記載
			return base.STARTDATE();
		}
		public override long ENDDATE()
		{
			// ここには、対象とするレセプトの「終了日」を記載
			return base.ENDDATE();
		}
		public override short SBPhase()
		{
			return MySBPhase;
		}

		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);		// フレームワーク内では、かならずコール
		}
		protected override void CalcHP_Core()
		{
			// This runs before the chain starts, so it happens whatever the date, flag or age turn
			// out to be.
			SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(),1);

			// The later-starting range is tested first, so a date inside both ranges takes this
			// branch; only dates covered by the H12 range alone reach the branch below.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),(int)HokenDefined.H2204_START_DATE,(int)HokenDefined.KEISAN_END_DATE) );
				HOKEN_IF(hoken[rec].IsSHINSEIJI());
					// GETTEN_CODE is evaluated as an argument before KASAN runs; this branch
					// passes 254 as the code, while the age branches pass CM_KYUKYU_NYUYOUJI with
					// the same point source.
					KASAN( HokenDefined.CM_KASAN, 254, GETTEN_CODE(HokenDefined.CM_KASAN, 254,0, HokenDefined.TEN_KYUKYU_NYUYOUJI()));
					// NOTE:
					// 【注】KASAN内部で、自己書き換えが発生するのだが、
					// 再計算処理のとき、それを抑止することもできない。
					// -----------------
					//保険書き込むと自動的にレセが自分をさしていることに
					//なってしまうので、保険の書き込みが終わった後に
					//自分を指すように変更
                    if (HO_FLAG() == true)
					{
						// Resetting rec matters because the age test that follows reads
						// hoken[rec].
						rec=REC();
					}
				HOKEN_ELSE_IF(hoken[rec].NENREI()<6);
					KASAN( HokenDefined.CM_KASAN, HokenDefined.CM_KYUKYU_NYUYOUJI, GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_KYUKYU_NYUYOUJI,0, HokenDefined.TEN_KYUKYU_NYUYOUJI()));
					//保険書き込むと自動的にレセが自分をさしていることに
					//なってしまうので、保険の書き込みが終わった後に
					//自分を指すように変更
                    if (HO_FLAG() == true)
					{
						rec=REC();
					}
				HOKEN_END_IF();
			HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),(int)HokenDefined.H12_START_DATE,(int)HokenDefined.KEISAN_END_DATE) );
				HOKEN_IF(hoken[rec].NENREI()<6);
					KASAN( HokenDefined.CM_KASAN, HokenDefined.CM_KYUKYU_NYUYOUJI, GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_KYUKYU_NYUYOUJI,0, HokenDefined.TEN_KYUKYU_NYUYOUJI()));
					//保険書き込むと自動的にレセが自分をさしていることに
					//なってしまうので、保険の書き込みが終わった後に
					//自分を指すように変更
                    if (HO_FLAG() == true)
					{
						rec=REC();
					}
				HOKEN_END_IF();
			HOKEN_END_IF();
		}
	}
}
