/*
 * Input and result holder for the TecilIptal operation. It carries paired Bsl/Bts dilekce and vade
 * dates and sicil codes, identifiers of the record involved, the loaded Sicil, a GridListe
 * DataSet, and the IslemSonuc flag with its description.
 */
using System;
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CLib;
using System.Data;

namespace Tecil.Lib.CInterface
{
    public class TecilIptalType
    {
        public DateTime? BslDilekceTarihi { get; set; }
        public DateTime? BtsDilekceTarihi { get; set; }
        /// <summary>
        /// The two Vade dates are plain fields, unlike the Dilekce dates above, which are
        /// properties; all four start null.
        /// </summary>
        public DateTime? BslVadeTarihi;
        public DateTime? BtsVadeTarihi;
        
        /// <summary>
        /// The numeric identifiers and counts all start at zero, so a zero value means nothing has
        /// been set.
        /// </summary>
        public int TecilTipi = 0;
        public long BslSicilKodu = 0;
        public long BtsSicilKodu = 0;
        public int TaksitSayisi = 0;
        public long SicilId = 0;
        public long SicilKodu = 0;
        public long IslemNo = 0;
        public long BeyanId = 0;
        public long TecilBaslikId = 0;
        public bool PesinTekmi = false;
        public bool PesinCiftmi = false;
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public BvkSicilCL Sicil = new BvkSicilCL();
        public DataSet GridListe = new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek();

        /// <summary>
        /// Re-applies the values the field initializers already gave. A new instance therefore has
        /// false flags, an empty description and fresh Sicil, GridListe and ServisKontrol objects.
        /// </summary>
        public TecilIptalType()
        {
            PesinTekmi = false;
            PesinCiftmi = false;
            IslemSonuc = false;
            IslemSonucAciklama = "";
            Sicil = new BvkSicilCL();
            GridListe = new DataSet();
            ServisKontrol = new ServisIstek();
        }
    }
}
