using System;
using BireyKurum.Lib.CLib;

namespace Tahsilat.Lib.CLib
{
    /// <summary>
    /// Header of a collection that TahsilatIslemiCI.TahsilatKayit writes as one or more receipts:
    /// teller, year and series, dates, payment kind and the payer. MakbuzKesilirmi is "E" when
    /// numbered receipts are cut or "H" when not; MakbuzNoNasilOlussun is "" to use
    /// KesilecekMakbuzNo or "VEZNEMAKBUZBASLIKSON" to take the next number after the last header.
    /// </summary>
    public class TahsilatKayitMakbuzBaslik
    {
        public int TahsilatYili { get; set; }
        public long VezneId { get; set; }
        public string VezneAdi { get; set; } = "";
        public string MakbuzKesilirmi { get; set; } = "";
        public string MakbuzNoNasilOlussun { get; set; } = "";
        public string KesilecekSeri { get; set; } = "";
        public long KesilecekMakbuzNo { get; set; }
        public DateTime? MakbuzTarihi { get; set; }
        public DateTime? OdemeTarihi { get; set; }
        public int OdemeSekli { get; set; }
        public int OdemeTipi { get; set; }
        public string OdemeNo { get; set; } = "";
        public string BankaTahsilatIslemNo { get; set; } = "";
        public long BankaId { get; set; }
        public long SicilId { get; set; }
        public BvkSicilCL Sicil { get; set; } = new BvkSicilCL();
        public long AboneId { get; set; }
        public long TahsilatNoId { get; set; }
        public long EkspresVezneBeyanId { get; set; }
        public long EkspresVezneIslemNosu { get; set; }
        public string MakbuzMesaji { get; set; } = "";
        public string LogIslemNo { get; set; } = "";
    }
}
