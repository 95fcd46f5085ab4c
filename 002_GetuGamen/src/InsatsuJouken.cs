namespace GetuGamen
{
    /// <summary>
    /// 印刷条件（FormInsatsuJoukenで指定し、Funcs.StartGetuがgetusb.exeのオプションにします）。
    /// 既定値はすべて条件なしです。
    /// </summary>
    public class InsatsuJouken
    {
        /// <summary>
        /// 仮レセプトを従来でない方のフォーマットで出す(/H)
        /// </summary>
        public bool IsBeteran;
        /// <summary>
        /// 仮レセプト(/Z9)
        /// </summary>
        public bool bKarirece;
        /// <summary>
        /// 長期高額療養(マル長)の印刷条件
        /// </summary>
        public InsatsuJoukenMarucho joukenMarucho;
        public InsatsuJoukenTensuu joukenTensuu;
        /// <summary>
        /// 点数条件の点数
        /// </summary>
        public int joukenTensuuVal;
        /// <summary>
        /// 項目ごとのRDT(RDTKO)出力(/Gk)
        /// </summary>
        public bool outRdtKo;
        /// <summary>
        /// レセごとのRDT(RDTRC)出力(/Gr)
        /// </summary>
        public bool outRdtRc;
        /// <summary>
        /// 処方ごとのRDT(RDTSH)出力(/Gs)
        /// </summary>
        public bool outRdtSh;
    }
}
