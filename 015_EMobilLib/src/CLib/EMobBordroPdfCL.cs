using System;

namespace EMobil.Lib.CLib
{
    /// <summary>
    /// Request and reply of a payroll printout: staff type, payroll id and how to send it
    /// (MesajTip 0 none, 1 mail, 2 SMS, 3 both) in, the PDF and the sending results out.
    /// </summary>
    [Serializable]
    public class EMobBordroPdfCL
    {
        public int PersonelTip { get; set; } = 0;
        public long BordroId { get; set; } = 0;
        public int MesajTip { get; set; } = 0;

        public byte[] Icerik { get; set; } = null;
        public string DosyaAdi { get; set; } = "";
        public bool Sonuc { get; set; } = false;
        public bool MailSonuc { get; set; } = false;
        public bool SmsSonuc { get; set; } = false;
        public string SonucAciklama { get; set; } = "";
    }
}
