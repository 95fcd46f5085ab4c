/*
 * For logic 0-18599, resets a record's points to its master value. Records with non-zero id_hogai
 * are skipped. When id_sum is positive but differs from MASTER_TEN, it is overwritten and the
 * result is stored as HO_HYOUKA.
 */
using System;
using SBLBase;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SBLogic
{
	/// <summary>塗布剤(種類・回数) 限度額等調整</summary>
	[
	AutomationProxy(false),
	ClassInterface(ClassInterfaceType.None)
	]
	public class SBL18599_JALTAZO202204 : SBLBaseHP_JALTAZO202204, ISBLogicHP
	{
		/// <summary>自クラスで使用する変数</summary>
		string[] MyLogic = new string[] { "0-18599" };
		string[] MyReadPast = new string[] { "" };
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		public SBL18599_JALTAZO202204() { }  //コンストラクタ
		//--------------------------------------------------------------------
		//初期段階処理、各種テーブル用意 
		// コンポによって継承して追記して良い
		// 継承したクラスで、下記メソッドを宣言する
		//--------------------------------------------------------------------
		public override uint[] GetLogicsHP()
		{
			//Main様のインタフェースにロジック番号を渡す配列作成
			return ParseMyLogic(MyLogic);
		}
		public override string[] ReadPast()
		{
			return MyReadPast;
		}
		public override void Init(object[] oVT)
		{
			base.Init(oVT);
		}
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }
        public override Int16 SBPhase()
         {
             return MySBPhase;
        }

		// 塗布剤(種類・回数) 限度額等調整
		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)//算定処理の組み立て(Main様　APIコール)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}
		// ********  塗布剤(種類・回数) 限度額等調整　(0-18599)  *********
		protected override void CalcHP_Core()
		{
			// m_rec stays 0 when passed to MI_SETRONRIKEKKA. Example: id_sum 30 with master 50
			// becomes 50, while id_sum 0 or 50 is left as is and no result is stored.
			int m_rec = 0;
			//高額療養費のみの時は処理を行わない
			if (hoken[rec].id_hogai != 0)
				return;
			//１点でもある場合には、変更してOK
			if(hoken[rec].id_sum > 0
				//所定点数と異なっていて
				&& hoken[rec].id_sum != hoken[rec].MASTER_TEN()
				)
			{
				//所定点数に変更
				hoken[rec].id_sum = hoken[rec].MASTER_TEN();
				((SailBoatLib.IMCINF07)SBLBase.HokenDefined.HC07).MI_SETRONRIKEKKA(PHALGO_STRUCT(),m_rec,RET_HO_FLAG(),rec,(int)logic,
				HokenDefined.HO_HYOUKA);
			}

		}
	}
}
