/*
 * Computes logic 1262 through SBL_SANTEI_CK and chooses the point value by a condition on two
 * HokenDefined values rather than on the record. When both are non-zero it uses a fixed 115
 * points; otherwise it uses the record's master points. Remaining members forward to SBLBaseHP or
 * return fields.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false), Guid("2385f86d-c9b1-4732-9ea7-6401dab5d3d6")]
    public class SBL1262HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-1262" };

        private string[] MyReadPast = new string[] { "1262,月,0,1,1262,0,0,0,1" };

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1262HP()
        {
        }

        public override UInt32[] GetLogicsHP()
        {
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

        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }

        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        public override Int16 SBPhase()
        {
            return MySBPhase;
        }

        public override void CalcHP(Int32 AlgoHandle,
                                          Int32 AlgoRec,
                                          Int32 Algologic,
                                          Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
			// The condition reads only HokenDefined members and never rec, so while those values
			// stay unchanged every record takes the same branch. KOU_HYOU and BYOUIN_OR_SHINRYOU
			// must both be non-zero for the 115-point call.
			HOKEN_IF(HokenDefined.KOU_HYOU != 0 && HokenDefined.BYOUIN_OR_SHINRYOU != 0);
			{
				SBL_SANTEI_CK(rec,
								2,		// 系列末尾２桁：標準２
								0,		// 抽出開始レコード
								80,		// 並び替え順（ｿｰﾄ1位）
								0,		// 抽出患者番号[自]
								96,		// 検索する保険のみ同一レセプトからの抽出
								1,		// 抽出レコード[自]
								logic,		// このロジック番号の判定結果を
								115);	// 点数115へ
			}
			// The two calls are identical except for the last argument; keep the other arguments
			// in step when changing either one.
			HOKEN_ELSE();
			{
				SBL_SANTEI_CK(rec,
								2,		// 系列末尾２桁：標準２
								0,		// 抽出開始レコード
								80,		// 並び替え順（ｿｰﾄ1位）
								0,		// 抽出患者番号[自]
								96,		// 検索する保険のみ同一レセプトからの抽出
								1,		// 抽出レコード[自]
								logic,		// このロジック番号の判定結果を
								hoken[rec].MASTER_TEN());	// このレセ点へ
			}
			HOKEN_END_IF();
        }
    }
}
