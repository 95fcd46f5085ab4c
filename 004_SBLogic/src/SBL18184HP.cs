/*
 * Prepares arguments for logic 18184 and passes them to MUKOU_KO_LC_ID1_REI_REIS, the only call in
 * CalcHP_Core that acts on the record. The arguments are two logic lists plus scalar settings; one
 * list slot is filled at run time with a value from LogicPair. The remaining members return fixed
 * values or forward to the base.
 */
using System.Windows.Forms;


using SBLBase;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL18184HP : SBLBaseHP, ISBLogicHP
	{
		#region ========================= HP ログックID、必須 ========================================
		string[] MyLogic = { "0-18184" };
		#endregion
		#region ========================= HP 戻り日指定のレセプトがあるログックIDを配列で指定、任意 ========================
		string[] MyReadPast = { 
							};
		#endregion
		#region ========================= HP FORM表示タイプ、特定健診・後期高齢以外は、既定値 ====================
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		#endregion


        public SBL18184HP()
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
            // Together with the current logic and logic 992, this range constant forms the first
            // three arguments, in that order.
            int m_ns = HokenDefined.R_1RAIIN;
            uint m_yakuzaikeicd = logic; //●取得したい薬剤コードを指定
            int m_logic2 = 992; //992 ●日数情報を獲得
            // Seven entries, the last of which is 0.
            uint[] m_if_logic = { 18183, //栄養マネジメント加算を算定している場合

                    //--●ロジック・レセプト（医科・入院）--
                    981, //地域包括支援センターによる栄養管理
                    989, //在宅患者栄養管理計画
                    997, //（経過措置）在宅患者栄養指導管理加算

                    5469, //栄養食事指導料
                    4881, //（経過措置）在宅患者栄養指導

                    0//★★Key_Zero
                };
            // Seventeen entries at indices 0–16. The last two start as 0 and serve only as slots.
            uint[] m_fuka1= { 
                //--●ロジック・レセプト（医科・入院）--
                1510,//　訪問看護指示料	
                1058,//　訪問看護測　在宅悪性腫瘍患者指導管理　2（ハ）

                //●除外レセプト条件
                4701, //訪問診療料（同一建物２０人以上３人１日） 1
                4702, //訪問診療料（同一建物２０人以上６人１週間） 1
                4704, //訪問診療料（同一建物２０人以上・その他） 1
                4705, // 訪問診療料（同一建物２０人未満） 1
                4708, // 訪問診療料（同一建物２０人未満） 1



                //●栄養マネジメント加算画面からの算定
                18183, //栄養マネジメント加算
               
                //●栄養更新情報提供料画面からの算定
                14802, //栄養更新情報提供料
               
                // ●ＩＣＴ連携加算画面からの算定
                5524, // ＩＣＴ連携加算１ １
								5526, // ＩＣＴ連携加算２ ２
										
							 //●栄養スクリーニング加算画面からの算定
								5787, // 栄養スクリーニング加算の取扱い（1回目（経過措置算定時を含む）がＢＭＩなし、２回目がＢＭＩあり）
								5786, // 栄養スクリーニング加算の取扱い（1回目（経過措置算定時を含む）がＢＭＩあり、２回目がＢＭＩなし）
								//口腔移行加算、在宅患者訪問口腔リハビリテーション移行加算
								5794, //口腔移行加算（Ⅰ）1
								5792, //口腔移行加算（Ⅰ）2
								//在宅患者訪問口腔リハビリテーション指導管理料（経過措置）
								//1.歯科訪問診療2又は歯科訪問診療2注8の「ハ」を算定した月に、入院した場合
								0,
								//2.在宅患者訪問口腔リハビリテーション指導管理料（経過措置）3を算定した月に、入院した場合
								0,
             }; 

            // Index 15 is the first of the two zero slots, so after this line only index 16 stays
            // 0. The value comes from LogicPair.GetLogic for 1421 and 17000.
            m_fuka1[15] = LogicPair.GetLogic(1421, 17000); // 訪問看護療養費の特別指示書

            // The fourth argument is passed as null; both arrays are passed after their setup
            // above.
            MUKOU_KO_LC_ID1_REI_REIS(m_ns, m_yakuzaikeicd, (uint)m_logic2, null, m_if_logic, m_fuka1
                );
			return;
		}
    }
}
