using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    /// <summary>
    /// 看護体制強化加算１、２／HP_記録加算
    /// 2014/02/17	【H26年度対応】	(1)大阪ベースの点数項目を確認する
    /// 2019/09/10	【H28年度対応】	(1)[T01]専門看護師２名病棟目　複数月対応
    /// 2014/06/30	【H26年度対応】	(1)「記録料」追加
    /// </summary>
    [Guid("3708b347-2e05-40a4-9fa9-55e05c9a5d74")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1424HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        #region プライベートメンバ

        // 対象点数表を示す配列を返します。
        private string[] MyLogic = new string[]{
            "0-1424"	// 看護体制強化加算１、２／HP_記録加算
        };

        // 必要過去レコードの情報を表す文字列を返します。
        private string[] MyReadPast = new string[] {
            "1424,月,3,1,1424,0,0,0,1",
            "1424,月,"+SBLBase.HokenDefined.GS.SBL_ReadPast_KOTSUENTEIRYOUMONTH+",1,1424,0,0,0,3"
        };

        #endregion  //プライベートメンバ

        #region コンストラクタ

        /// <summary>
        /// 看護体制強化加算１、２／HP_記録加算
        /// </summary>
        public SBL1424HP()
        {
        }

        #endregion  //コンストラクタ

        #region パブリック メソッド

        /// <summary>
        /// 対象点数表を示す配列を返します。
        /// </summary>
        /// <returns>点数表のリスト</returns>
        public override UInt32[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 過去レコード照合処理
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="oVT">ブースターから呼び出し時のパラメータ</param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// テーブルが有効となり始める診療・調剤年月日
        /// </summary>
        /// <returns>年月日</returns>
        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }


        /// <summary>
        /// テーブルが無効となる診療・調剤年月日
        /// </summary>
        /// <returns>年月日</returns>
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        // HP対策点数処理フェーズの取得
        private Int16 MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;
        /// <summary>
        /// 点数処理フェーズが設定されます。
        /// </summary>
        /// <returns></returns>
        public override Int16 SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// 点数制御を行います。
        /// </summary>
        /// <param name="AlgoHandle">２号精神用患者情報ハンドル</param>
        /// <param name="AlgoRec">レセプトID</param>
        /// <param name="Algologic">ロジックID</param>
        /// <param name="Algo_Hoken_if_buf">保険点数情報ハンドル</param>
        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            // ※ロジック固有の処理の前にOptionFunc()を呼ぶことで、
            //   オプション設定が有効になるように準備しています。
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        #endregion

        #region ロジック カスタマイズ部

        // HP対策点数表固有処理
        /// <summary>
        /// 点数処理
        /// </summary>
        protected override void CalcHP_Core()
        {
            // Confirms the master points, using judgement type 2 with 3 and 96 as its range
            // arguments. MyReadPast pulls 3 months of records for table 1424, plus a window sized
            // by SBL_ReadPast_KOTSUENTEIRYOUMONTH.
            SBL_SANTEI_CK(rec,//*** 処理対象ｎ番目レコード
                2,					//*** 判定タイプ
                0,	//*** 医科/歯科/入外
                0,					//*** 最低/初回/２～最大
                3,
                96,
                1,
                logic,	//*** ロジックNO
                hoken[rec].MASTER_TEN()	//*** ﾏｽﾀ基本料金
            );
        }

        #endregion
    }
}
