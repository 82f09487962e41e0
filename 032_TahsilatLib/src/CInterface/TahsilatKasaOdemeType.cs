using System.Data;

namespace Tahsilat.Lib.CInterface
{
    /// <summary>
    /// Carries one payment out of a cash box, with the cash box, year and operation number that
    /// key it, and the payer's register record.
    /// </summary>
    public class TahsilatKasaOdemeType
    {
        public long KasaId = 0;
        public int Yili = 0;
        public long IslemNo = 0;
        public long SonIslemNo = 0;

        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        public CLib.TahsilatKasaOdemeCL Odeme = new CLib.TahsilatKasaOdemeCL();
        public BireyKurum.Lib.CLib.BvkSicilCL Sicil = new BireyKurum.Lib.CLib.BvkSicilCL();
        public DataSet Data = new DataSet();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
    }
}
