/*
 * Has no serialization attribute, so WCF treats it as a plain public type and sends its public
 * fields; a field made private would drop out of the message. WCF deserialization calls no
 * constructor, so the constructor's assignments only apply to objects built with new. A received
 * object holds exactly what the sender put in.
 */
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CLib;
using Tahsilat.Lib.CLib;

namespace Tahsilat.Lib.CInterface
{
    /// <summary>
    /// Tahsilat iadesi isteği ve cevabı: iade başlığı ve satırları, iadenin yapıldığı makbuz,
    /// vezne ve sicil. Sonuç IslemSonuc ve IslemSonucAciklama ile döner.
    /// </summary>
    public class BvkTahakkukIadeType
    {
        public long Id = 0;
        public int Yili = 0;
        public long IslemNosu = 0;
        public long SonIslemNosu = 0;
        /// <summary>
        /// The receipt is kept as three separate values, the series as text and the year and number
        /// as numbers.
        /// </summary>
        public int VezneMakbuzYili = 0;
        public string VezneMakbuzSeri = "";
        public long VezneMakbuzNosu = 0;
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public TahsilatVezneCL Vezne = new TahsilatVezneCL();
        public BvkTahsilatMakbuzBaslikCL MakbuzBaslik = new BvkTahsilatMakbuzBaslikCL();
        public BvkSicilCL Sicil = new BvkSicilCL();
        public BvkBeyanDetayEkspresVezneCL EkspresVezne = new BvkBeyanDetayEkspresVezneCL();
        public BvkTahsilatIadeBaslikCL TahsilatIadeBaslikCL = new BvkTahsilatIadeBaslikCL();
        public List<BvkTahsilatIadeDetayCL> TahsilatIadeDetayCLList = new List<BvkTahsilatIadeDetayCL>();
        public DataSet Data = new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek();

        public BvkTahakkukIadeType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            ServisKontrol = new ServisIstek();
        }
    }
}
