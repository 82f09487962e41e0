/*
 * Holds the filters and result of an analysis request. It has a year, string type codes, nullable
 * start and end dates, a start/end sicil code range and an int report type. Results come back in
 * Data, with IslemSonuc and IslemSonucAciklama.
 */
using System;
using System.Data;
using BelmeRo.Lib.CIstek;

namespace BireyKurum.Lib.CInterface
{
    [System.Serializable]
    public class AnalizlerType
    {
        public long IslemYili = 0;

        /// <summary>
        /// BolumTipi, BeyanTipi and both date properties have no initializer and are not set in the
        /// constructor. They stay null until a caller assigns them.
        /// </summary>
        public string BolumTipi { get; set; }
        public string BeyanTipi { get; set; }
        public DateTime? BslBeyanTarihi { get; set; }
        public DateTime? BtsBeyanTarihi { get; set; }
        public long BslSicilKodu = 0;
        public long BtsSicilKodu = 0;
        public int RaporTipi { get; set; }

        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        public DataSet Data =new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek();

        /// <summary>
        /// RaporTipi starts at 0. IslemSonuc starts false until the handler sets it.
        /// </summary>
        public AnalizlerType()
        {
            RaporTipi = 0;
            IslemSonuc = false;
            IslemSonucAciklama = "";
            Data = new DataSet();

            ServisKontrol = new ServisIstek();
        }
    }
}
