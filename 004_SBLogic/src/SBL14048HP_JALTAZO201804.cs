/*
 * Decides for each record whether logic 14048 is charged and at what points. It picks a points
 * level from the third day count returned by COUNT_NYUIN_KIKAN_NISUU. The lookup members return
 * the fixed field values, and Init, STARTDATE, ENDDATE and CalcHP forward to the base class. The
 * rule itself is in CalcHP_Core, which works on the inherited rec and logic fields.
 */
using System.Windows.Forms;


using SBLBase;

namespace SBLogic
{
    public class SBL14048HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
	{
		#region ========================= HP ログックID、必須 ========================================
		/// <summary>
		/// Logic IDs this class handles; GetLogicsHP converts them to numbers through ParseMyLogic
		/// on every call.
		/// </summary>
		string[] MyLogic = { "0-14048" };
		#endregion
		#region ========================= HP 戻り日指定のレセプトがあるログックIDを配列で指定、任意 ========================
		string[] MyReadPast = { 
							};
		#endregion
		#region ========================= HP FORM表示タイプ、特定健診・後期高齢以外は、既定値 ====================
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		#endregion


        public SBL14048HP_JALTAZO201804()
		{
		}
		override public uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        override public string[] ReadPast()
        {
            return MyReadPast;
        }
        override public void Init(object[] oVT)
        {
            base.Init(oVT);
        }
		override public long STARTDATE()
        {
            return base.STARTDATE();
		}
		override public long ENDDATE()
        {
            return base.ENDDATE();
		}
		override public short SBPhase()//FORM表示タイプを返す
    	{
			return MySBPhase;
		}
		override public void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
			return;
		}
		protected override void CalcHP_Core()
		{
            // Only m_nis, the third out value, chooses the points level; the other two are filled
            // by the call.
            int m_ns, m_ty, m_nis;//入院回数
            COUNT_NYUIN_KIKAN_NISUU(out m_ns, out m_ty, out m_nis);
            int tmp_ten = MASTER_TEN(rec); //●もともとの点数を参照！
            // Days 1–14 take LC 1 and days 15–30 take LC 2. For example, m_nis 20 fails the first
            // test and takes LC 2, while 31 or more falls to zero points.
            if (m_nis <= 14)
            {
                tmp_ten = (int)GETTEN_LOC(rec, (int)1, tmp_ten);// 点数As Long   '-- LC(key) == 1の点数を取得 --
                SETDENCD_LOC(rec, (int)1);                      //-- LC(key) == 1：減算：背景色 --
            }
            else if (m_nis <= 30)
            {
                tmp_ten = (int)GETTEN_LOC(rec, (int)2, tmp_ten);// 点数As Long   '-- LC(key) == 2の点数を取得 --
                SETDENCD_LOC(rec, (int)2);                      //-- LC(key) == 2：減算：背景色 --
            }
            else
            {
                tmp_ten = 0;
            }

            // A result of zero or less marks the record invalid instead of charging it. That
            // result can come from the over-30 branch or from a GETTEN_LOC lookup.
            if (tmp_ten > 0)
            {
                SBL_SANTEI(rec, rec, logic, tmp_ten, (int)1);             //-- tmp_ten = transtypeのレコード　rec - 点数tmp_ten -- 
            }
            else
            {
                SBL_JYOUTAI_KETUSTEI(rec, logic, (int)HokenDefined.HO_MUKOU); //無効
            }
		}
    }
}
