// Stand-in for the national identity and address sharing services (KPS/AKS, one routing address),
// which can't be had: the register operations whose answers 004_ElbeDorWS's callers read, with the
// contracts of 003_ElbeDorLib, answered from an in-memory register that the setup call
// (IKpsKurulum.Ekle) fills. BilesikKutukSorgulaKimlikNoServis.Sorgula gives the held record of each
// identity number asked and names in HataBilgisi the numbers it does not hold;
// KimlikNoSorgulaAdresServis.Sorgula gives, for each number, its residence address number or no
// address. The other register operations are not served.
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using ElbeDor.Lib.BilesikKutukSorgulaKimlikNoServis;
using ElbeDor.Lib.KimlikNoSorgulaAdresServis;

namespace Stubs.Kps
{
    [ServiceContract]
    public interface IKpsKurulum
    {
        /// <summary>Puts a person in the register, replacing what it held under the number.</summary>
        [OperationContract]
        void Ekle(long kimlikNo, BilesikKutukBilgileri kutuk, long? adresNo);
    }

    class KpsKayit
    {
        public BilesikKutukBilgileri Kutuk;
        public long? AdresNo;
    }

    public class KpsKurulum : IKpsKurulum
    {
        public void Ekle(long kimlikNo, BilesikKutukBilgileri kutuk, long? adresNo)
        {
            KpsServis.Kayitlar[kimlikNo] = new KpsKayit { Kutuk = kutuk, AdresNo = adresNo };
        }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class KpsServis : BilesikKutukSorgulaKimlikNoServis, KimlikNoSorgulaAdresServis
    {
        internal static readonly ConcurrentDictionary<long, KpsKayit> Kayitlar = new ConcurrentDictionary<long, KpsKayit>();

        static KpsKayit Bul(long? kimlikNo)
        {
            KpsKayit kayit;
            return kimlikNo.HasValue && Kayitlar.TryGetValue(kimlikNo.Value, out kayit) ? kayit : null;
        }

        public BilesikKutukBilgileriSonucu Sorgula(List<BilesikKutukSorgulaKimlikNoSorguKriteri> kriterListesi)
        {
            BilesikKutukBilgileriSonucu sonuc = new BilesikKutukBilgileriSonucu { SorguSonucu = new List<BilesikKutukBilgileri>() };
            List<string> bulunmayan = new List<string>();
            foreach (BilesikKutukSorgulaKimlikNoSorguKriteri kriter in kriterListesi ?? new List<BilesikKutukSorgulaKimlikNoSorguKriteri>())
            {
                KpsKayit kayit = Bul(kriter.KimlikNo);
                if (kayit != null && kayit.Kutuk != null)
                    sonuc.SorguSonucu.Add(kayit.Kutuk);
                else
                    bulunmayan.Add(kriter.KimlikNo.ToString());
            }
            if (bulunmayan.Count > 0 || sonuc.SorguSonucu.Count == 0)
                sonuc.HataBilgisi = new Parametre { Kod = 1, Aciklama = "Kayıt bulunamadı: " + string.Join(", ", bulunmayan) };
            return sonuc;
        }

        public KimlikNoileKisiAdresBilgileriSonucu Sorgula(List<KimlikNoileAdresSorguKriteri> kriterListesi)
        {
            return new KimlikNoileKisiAdresBilgileriSonucu
            {
                SorguSonucu = (kriterListesi ?? new List<KimlikNoileAdresSorguKriteri>()).Select(k =>
                {
                    KpsKayit kayit = Bul(k.KimlikNo);
                    return new KimlikNoileKisiAdresBilgileri
                    {
                        YerlesimYeriAdresi = kayit != null && kayit.AdresNo.HasValue ? new KisiAdresBilgisi { AdresNo = kayit.AdresNo } : null
                    };
                }).ToList()
            };
        }
    }
}
