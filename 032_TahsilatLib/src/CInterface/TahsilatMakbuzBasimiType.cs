/*
 * Two classes for receipt printing. TahsilatMakbuzBasimiType selects receipts by MakbuzYili,
 * VezneKodu, MakbuzSeri and the range BslMakbuzNosu to BtsMakbuzNosu, and it returns one
 * TahsilatMakbuzBilgileri per receipt in MakbuzBilgileri. Each entry groups one receipt's header,
 * sicil, bank and ekspres vezne data with its detail lines.
 */
using System.Collections.Generic;
using System.Data;

namespace Tahsilat.Lib.CInterface
{
    public class TahsilatMakbuzBasimiType
    {
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public int MakbuzYili = 0;
        public long VezneKodu = 0;
        public string MakbuzSeri = "";
        /// <summary>
        /// BslMakbuzNosu and BtsMakbuzNosu bound the receipt range; for example, 100 and 105 give
        /// six numbers when both ends count.
        /// </summary>
        public long BslMakbuzNosu = 0;
        public long BtsMakbuzNosu = 0;
        public CLib.TahsilatVezneCL Vezne = new CLib.TahsilatVezneCL();
        public CLib.TahsilatGenelParametreCL Parametre = new CLib.TahsilatGenelParametreCL();
        public List<TahsilatMakbuzBilgileri> MakbuzBilgileri = new List<TahsilatMakbuzBilgileri>();
        public DataSet Data = new DataSet();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        /// <summary>
        /// Repeats the initial values of IslemSonuc and IslemSonucAciklama.
        /// </summary>
        public TahsilatMakbuzBasimiType()
        {
            this.IslemSonuc = false;
            this.IslemSonucAciklama = "";
        }
    }

    /// <summary>
    /// One receipt's full print data; MakbuzNosu identifies it among the entries in
    /// MakbuzBilgileri.
    /// </summary>
    public class TahsilatMakbuzBilgileri
    {
        public long MakbuzNosu = 0;
        public CLib.BvkTahsilatMakbuzBaslikCL MakbuzBaslik = new CLib.BvkTahsilatMakbuzBaslikCL();
        public BireyKurum.Lib.CLib.BvkSicilCL Sicil = new BireyKurum.Lib.CLib.BvkSicilCL();
        public SabitTanitimlar.Lib.CLib.SbtBankaCL Banka = new SabitTanitimlar.Lib.CLib.SbtBankaCL();
        public BireyKurum.Lib.CLib.BvkBeyanDetayEkspresVezneCL EkspresVezne = new BireyKurum.Lib.CLib.BvkBeyanDetayEkspresVezneCL();
        public List<CLib.BvkTahsilatMakbuzDetayCL> MakbuzDetayList = new List<CLib.BvkTahsilatMakbuzDetayCL>();

    }
}
