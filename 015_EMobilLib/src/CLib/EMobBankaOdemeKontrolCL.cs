namespace EMobil.Lib.CLib
{
    /// <summary>
    /// Bank payment check request: the reference number of the payment to look up. The service
    /// posts to the bank address in its own parameters (EMOBPARAMETRE), not to PostUrl.
    /// </summary>
    public class EMobBankaOdemeKontrolCL
    {
        public string PostUrl { get; set; } = "";

        public string ReferansNo { get; set; } = "";
    }
}
