/*
 * Carries the inputs of a KPS update run over a BslSicilKodu to BtsSicilKodu range, together with
 * KisiSayisi, Kodu, Gun and OlumDurumu. The outcome comes back in IslemSonuc, IslemSonucAciklama
 * and Data.
 */
using System.Data;
using BelmeRo.Lib.CIstek;

namespace BireyKurum.Lib.CInterface
{
    [System.Serializable]
    public class TcKpsGuncellemeType
    {
        /// <summary>
        /// This is an auto-property, so it gets its ServisIstek instance only from the constructor.
        /// </summary>
        public ServisIstek ServisKontrol { get; set; }
        public long KisiSayisi { get; set; }
        public long BslSicilKodu { get; set; }
        public long BtsSicilKodu { get; set; }
        public long Kodu { get; set; }
        public long Gun { get; set; }
        public int OlumDurumu { get; set; }
        public bool IslemSonuc { get; set; }
        public string IslemSonucAciklama { get; set; }

        public CLib.BvkSicilCL Sicil = new CLib.BvkSicilCL();
        public DataSet Data = new DataSet();

        public TcKpsGuncellemeType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }
    }
}
