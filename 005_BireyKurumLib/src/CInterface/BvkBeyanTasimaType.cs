/*
 * Carries a request to move beyan records. It holds the current sicil and address keys, the
 * matching Yeni target values and an IslemSekli selector, and returns a result flag, a message and
 * a DataSet. The region list and ServisKontrol are replaced in the constructor.
 */
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CLib;
using SabitTanitimlar.Lib.CLib;
using System.Collections.Generic;
using System.Data;

namespace BireyKurum.Lib.CInterface
{
    public class BvkBeyanTasimaType
    {
        public long BolgeId = 0;
        public int BeyanTipi = 0;
        /// <summary>
        /// BeyanTipiler is a string beside the int BeyanTipi. It can carry several types where
        /// BeyanTipi carries one.
        /// </summary>
        public string BeyanTipiler = "";
        public int BolumTipi = 0;
        public long SicilId = 0;
        public long SicilKodu = 0;
        public string SicilAdiSoyadi = "";
        public string SicilAdres = "";
        public int IslemSekli = 0;
        public long MahalleId = 0;
        public long SokakId = 0;
        public long AdresNo = 0;
        public long BeyanId = 0;
        public long YeniSicilKodu = 0;
        public long YeniAdresNo = 0;
        public string YeniAdres = "";
        /// <summary>
        /// A null IslemTarihi means no date was supplied.
        /// </summary>
        public System.DateTime? IslemTarihi = null;

        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        public DataSet Data = new DataSet();

        public List<SbtBolgeCL> BolgeListe = new List<SbtBolgeCL>();

        public ServisIstek ServisKontrol = new ServisIstek();

        public BvkBeyanTasimaType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            Data = new DataSet();
            BolgeListe = new List<SbtBolgeCL>();

            ServisKontrol = new ServisIstek();
        }
    }
}
