using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// 14410 外来後期(退院時併せて算定)
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false), Guid("908784FD-6EF1-4339-B138-C482886B86A9")]
    public class SBL14410HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Parent and child. The child is passed as oya_logic + 1, so the numbers must stay
        /// consecutive. Unlike the other modules, the past read for 14411 is by day (日), not by
        /// month.
        /// </summary>
        private string[] MyLogic = new string[] { "0-14410", "0-14411" };
        
        //検索過去レセ参照指示
        private string[] MyReadPast = new string[] {"14411,日,0,1,14410,0,0,0,1"};
       
        /// <summary>
        /// 14410 外来後期(退院時併せて算定)用
        /// </summary>
        /// 検索借用レスポンス値 //新調後
        /// KanaID,DataUmu,Table,GroupRel,PiValue,KoiFlg,InCount,OutCount,OrderBy
        /// ----------------------------------------------------------------------
        /// 14411,日,0,1,14410,0,0,0,1  //外来後期(退院時併せて算定) 新調後       日単位過去レセ
        /// 
        
        //処理フェーズ用変数
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// 外来後期(退院時併せて算定)(constructer)
        /// </summary>
        public SBL14410HP()
        {
        }

        /// <summary>
        /// 新旧判定付きの論理ナンバーの配列
        /// </summary>
        /// <returns>新旧区分をあわせもった論理ナンバーの配列（パーサーでパースされる）</returns>
        /// <remarks>
        /// "0-2210"...新しい論理
        /// "1-2210"...古い論理
        /// 
        /// パーサーは呼び出し元責任で行う
        /// </remarks>
        public override UInt32[] GetLogicsHP()
        {
            // Both logic strings are parsed, so the host calls this module for parent and child
            // alike.
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 呼び出し時の遡及指定方式。
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// 1レス目：呼び出し時の遡及指定方式。（KanaID，DataUmu，Table，GroupRel，PiValue，KoiFlg，InCount，OutCount，OrderBy）
        /// </remarks> 
        public override string[] ReadPast()
        {
            return MyReadPast;
        }   
         
        /// <summary>
        /// 初期処理（医科/ＤＰＣ共有）
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// 算定開始日
        /// </summary>
        /// <returns></returns>
        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// 算定終了日
        /// </summary>
        /// <returns></returns>
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// SB処理フェーズ取得
        /// </summary>
        /// <returns></returns>
        public override Int16 SBPhase()
        {
            // The default phase is kept for both logics.
            return MySBPhase;
        }

        /// <summary>
        /// 論理チェック
        /// </summary>
        /// <param name="AlgoHandle">アルゴハンドル</param>
        /// <param name="AlgoRec">アルゴレコードナンバー</param>
        /// <param name="Algologic">アルゴ論理ナンバー</param>
        /// <param name="Algo_Hoken_if_buf">アルゴ保険組合せ</param>
        /// <remarks>
        /// 継承は不可
        /// 過去データ参照の指示方法
        /// 外部変数へのセットはしない（SBL_SET_INRYOU関数を使用する）
        /// </remarks>
        public override void CalcHP(Int32 AlgoHandle,
                                          Int32 AlgoRec,
                                          Int32 Algologic,
                                          Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// 実際の処理
        /// </summary>
        /// <remarks>
        ///     医科用の処理
        /// </remarks>
        protected override void CalcHP_Core()
        {
            // Series 5 is used here. Every other search argument is zero, so no sort, start record
            // or insurance filter narrows the parent search. The child number is passed without
            // the UInt32 cast that SBL2010 and SBL2000 use.
            SBL_MUKOU_KO_LC(rec,
                                     oya_logic,                 // 親ロジック
                                     oya_logic + 1,             // 子ロジック群の小さい番号
                                     5,
                                     0, 0, 0, 0, 0);
        }
    }
}
