namespace EMobil.Lib.CLib
{
    /// <summary>
    /// Bank payment check request: the bank's post address and the reference number of the
    /// payment to look up.
    /// </summary>
    public class EMobBankaOdemeKontrolCL
    {
        public string PostUrl { get; set; } = "";

        public string ReferansNo { get; set; } = "";
    }
}
