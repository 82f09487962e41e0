using System;

namespace EMobil.Lib.CLib
{
    /// <summary>
    /// Request and reply of a receipt printout: the receipt header id and how to send it
    /// (MesajTip 0 none, 1 mail, 2 SMS, 3 both) in, the PDF and the sending results out.
    /// </summary>
    [Serializable]
    public class EMobMakbuzPdfCL
    {
        public long MakbuzBaslikId { get; set; } = 0;
        public int MesajTip { get; set; } = 0;

        public byte[] Icerik { get; set; } = null;
        public string DosyaAdi { get; set; } = "";
        public string EPosta { get; set; } = "";
        public string CepTelefonu { get; set; } = "";
        public bool MailSonuc { get; set; } = false;
        public bool SmsSonuc { get; set; } = false;
        public string SonucAciklama { get; set; } = "";
    }
}
