using System;
using System.Collections.Generic;
using System.Data;

namespace Tahsilat.Lib.CInterface
{
    /// <summary>
    /// Carries one transfer from a cash box to a bank: the slip header, its receipt lines, and
    /// the filters of the receipt and transfer lists. IslemSonuc holds the error text; empty means
    /// the operation went through.
    /// </summary>
    public class TahsilatKasaBankaTransferType
    {
        public long KasaId = 0;
        public int Yili = 0;
        public long IslemNo = 0;
        public long SonIslemNo = 0;

        public String IslemSonuc = "";

        public CLib.TahsilatKasaBankaBaslikCL KasaBankaBaslik = new CLib.TahsilatKasaBankaBaslikCL();
        public List<CLib.TahsilatKasaBankaOdemeCL> TahsilatKasaBankaOdemeCL = new List<CLib.TahsilatKasaBankaOdemeCL>();

        public DateTime? BslIslemTarihi = null;
        public DateTime? BtsIslemTarihi = null;
        /// <summary>
        /// Comma separated payment kinds and tax kinds; empty applies no filter.
        /// </summary>
        public string MakbuzOdemeTurleri = "";
        public string VergiTuru = "";
        public decimal OdemeToplami = 0;

        public DataSet Data = new DataSet();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
    }
}
