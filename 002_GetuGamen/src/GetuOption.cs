namespace GetuGamen
{
    /// <summary>
    /// 月末計算(getusb.exe)の実行オプションです。Funcs.StartGetuが起動引数にします。
    /// 既定値は何も付けない当月計算です。
    /// </summary>
    public class GetuOption
    {
        /// <summary>
        /// 印刷条件
        /// </summary>
        public InsatsuJouken Jouken = new InsatsuJouken();
        public GetuTmp.HnmainMode HnMainMode = GetuTmp.HnmainMode.HajimeKara;
        /// <summary>
        /// 電算ファイル(FDMO)用に計算する(/Z3)
        /// </summary>
        public bool IsFDMO;
        /// <summary>
        /// 複写レセプト(/Fu)
        /// </summary>
        public bool IsFukusha;
        /// <summary>
        /// 保険テキストを出力する(/L)
        /// </summary>
        public bool OutHokenTxt;
        /// <summary>
        /// 確定処理をしない(/K)
        /// </summary>
        public bool SkipKakutei;
        /// <summary>
        /// レセプトを作らない(/Z17)
        /// </summary>
        public bool SkipRecept;
        /// <summary>
        /// 件数照合(/Z15)
        /// </summary>
        public bool ShougouMode;
        /// <summary>
        /// 診療明細書を印刷する(/Z7、明細書のみは/Z31)
        /// </summary>
        public bool ShinryoMeisaiPrint;
        public bool ShinryoMeisaiOnly;
        /// <summary>
        /// 診療明細書を印刷しない(/Z8)
        /// </summary>
        public bool ShinryoMeisaiNotPrint;
        /// <summary>
        /// 保険別(/Z5)
        /// </summary>
        public bool HokenBetsu;
        /// <summary>
        /// 印刷設定にかかわらずgout.txtに出す
        /// </summary>
        public bool ForceGout;
        /// <summary>
        /// DPCデータ(1:/Z18、2:/Z19)
        /// </summary>
        public int DPCDataMode;
        /// <summary>
        /// 集計オプションファイル(sumopt.txt)を使う(/Z2)
        /// </summary>
        public bool UseSumOpt;
        /// <summary>
        /// 様式40(1:/Z30、2:/Z32)
        /// </summary>
        public int Youshiki40Mode;
    }
}
