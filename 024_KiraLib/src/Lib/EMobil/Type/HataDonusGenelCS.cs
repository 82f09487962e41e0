namespace Kira.Lib.Lib.EMobil.Type
{
    /// <summary>
    /// Error codes the mobile service returns; EMobilKiraCI.HataAciklama gives their texts.
    /// </summary>
    public enum HataDonusGenelCS
    {
        Hesaplama_Hata_Olustu = 11101,
        Beyan_Tanimli_Degil = 11111
    }
}
