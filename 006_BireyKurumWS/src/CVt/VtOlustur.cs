/*
 * Gathers this module's database objects into one ordered list and creates them in that order.
 * GetVtHazirla builds the list: tables first, then functions, then views, with the VtSu tables,
 * functions and views placed at the end of each group. GetVtOlustur walks that list with a single
 * VtIslem and appends each VtObjeOlustur result to one string. Only after the last object does it
 * run the insert statement from ModulObje.ModObje.
 */
using System.Collections.Generic;

using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
namespace BireyKurum.WS.CVt
{
    public class VtOlustur : IVtOlustur
    {
        
        /// <summary>
        /// Each read constructs every definition object anew and returns a new list. Reading it
        /// twice does all the work twice and yields two separate lists.
        /// </summary>
        public List<VtObje> GetVtHazirla
        {
            get
            {
                // Position in this list is the creation order GetVtOlustur follows, so an object
                // has to come after anything it references, as the foreign-key note below shows.
                var liste = new List<VtObje>();
                liste.Add(new VtBvkGenelParametre().DorlezaVtObje());
                liste.Add(new VtBvkSicil().DorlezaVtObje());
                liste.Add(new VtBvkSicilPlaka().DorlezaVtObje());
                liste.Add(new VtBvkSicilDosyaNo().DorlezaVtObje());
                liste.Add(new VtBvkSicilSube().DorlezaVtObje());
                liste.Add(new VtBvkBeyan().DorlezaVtObje());
                liste.Add(new VtBvkBeyanTasima().DorlezaVtObje());
                liste.Add(new VtBvkBeyanDetayEkspresVezne().DorlezaVtObje());
                // BVKBEYAN is added before BVKMOBILBEYAN, and BVKMOBILKULLANICI before
                // BVKMOBILBEYAN, because the latter holds foreign keys to both.
                // The water module's tables before BVKTAHAKKUKDETAY, whose SUENDEXID points at SUENDEX.
                liste.AddRange(VtSu.Tablolar);
                liste.Add(new VtBvkTahakkukNo().DorlezaVtObje());
                liste.Add(new VtBvkTahakkukBaslik().DorlezaVtObje());
                liste.Add(new VtBvkTahakkukDetay().DorlezaVtObje());
                liste.Add(new VtBvkBeyanKapanisBaslik().DorlezaVtObje());
                liste.Add(new VtBvkBeyanKapanisDetay().DorlezaVtObje());
                liste.Add(new VtBvkTahakkukIptalBaslik().DorlezaVtObje());
                liste.Add(new VtBvkTahakkukIptalDetay().DorlezaVtObje());
                liste.Add(new VtBireyKurumYetki().DorlezaVtObje());
                liste.Add(new VtTopluSmsMesajParametre().DorlezaVtObje());
                liste.Add(new VtBvkDuzeltmeIadeParametre().DorlezaVtObje());
                liste.Add(new VtBvkMobilKullanici().DorlezaVtObje());
                liste.Add(new VtBvkMobilVergiKalemi().DorlezaVtObje());
                liste.Add(new VtBvkMobilBeyan().DorlezaVtObje());
                liste.Add(new VtBvkMobilTahakkuk().DorlezaVtObje());
                // The function definitions start here, after every table in the list, so they are
                // created once all tables have been handled.
                liste.Add(new VtFn_BvkBeyanKapanisTarihi().DorlezaVtObje());
                liste.Add(new VtFn_BvkBeyanKapanmismi().DorlezaVtObje());

                liste.Add(new VtFn_BvkBolumTipi().DorlezaVtObje());
                liste.Add(new VtFn_BvkBolumTipiAdi().DorlezaVtObje());
                liste.Add(new VtFn_BvkSicilAdres().DorlezaVtObje());
                liste.Add(new VtFn_BvkSicilAdresId().DorlezaVtObje());
                liste.Add(new VtFn_BvkTahakkukIpalToplami().DorlezaVtObje());
                liste.Add(new VtFn_BvkTahakkukIptalToplamEx().DorlezaVtObje());
                liste.Add(new VtFn_Gecikme().DorlezaVtObje());
                liste.Add(new VtFn_GecikmeHesap().DorlezaVtObje());
                liste.Add(new VtFn_BvkBeyanTipiAdi().DorlezaVtObje());
                liste.Add(new VtFn_BvkSicilDosyaNo().DorlezaVtObje());
                liste.Add(new VtFn_BvkTahBeyanVergiYilTaksit().DorlezaVtObje());
                liste.Add(new VtFn_BvkThkBeyanVergiYilTaksit().DorlezaVtObje());
                liste.Add(new VtFn_ThkDetayIdDosyaNo().DorlezaVtObje());
                liste.Add(new VtFn_BolumTipiDosyaNo().DorlezaVtObje());
                liste.Add(new VtFn_TcnoDogrulama().DorlezaVtObje());
                liste.Add(new VtFn_ThkDetayButceKodu().DorlezaVtObje());
                liste.Add(new VtFn_ThkDetayButceAdi().DorlezaVtObje());
                liste.Add(new VtFn_ThkDetayGecikmeButceKodu().DorlezaVtObje());
                liste.Add(new VtFn_ThkDetayGecikmeButceAdi().DorlezaVtObje());
                liste.Add(new VtFn_AktifMukellefAdet().DorlezaVtObje());
                liste.Add(new VtFn_MukellefAdet().DorlezaVtObje());
                liste.Add(new VtFn_SicilBeyanDosyaNo().DorlezaVtObje());

                liste.Add(new VtFn_PesinOdemeIndirimiHesap().DorlezaVtObje());
                liste.Add(new VtFn_PesinOdemeIndirimiOran().DorlezaVtObje());
                liste.Add(new VtFn_SmsGunKontrol().DorlezaVtObje());
                liste.Add(new VtFn_BolumTipiSicilBorc().DorlezaVtObje());
                liste.Add(new VtFn_BolumTipiSicilBorcex().DorlezaVtObje());
                liste.Add(new VtFn_Emlaksicilborcex().DorlezaVtObje());
                liste.Add(new VtFn_BvkMukelefTipiAdi().DorlezaVtObje());
                liste.Add(new VtFn_BvkOdemeEmriBilgi().DorlezaVtObje());
                liste.Add(new VtFn_BvkHacizVarakasiBilgi().DorlezaVtObje());
                liste.Add(new VtFn_ReklamAciklama().DorlezaVtObje());
                // VtSu.Fonksiyonlar closes the function block, so the water functions are created
                // before any view.
                liste.AddRange(VtSu.Fonksiyonlar);

                // Views come last and are created after all the tables and functions listed above
                // them.
                liste.Add(new VtV_BvkBeyan().DorlezaVtObje());
                liste.Add(new VtV_BvkBeyanAdres().DorlezaVtObje());
                liste.Add(new VtV_BvkTahakkuk().DorlezaVtObje());
                liste.Add(new VtV_BvkTahakkukDetay().DorlezaVtObje());
                liste.Add(new VtV_BvkTahakkukIptal().DorlezaVtObje());
                liste.Add(new VtV_BvkTahakkukTahsilatDetay().DorlezaVtObje());
                liste.Add(new VtV_BvkBorc().DorlezaVtObje());
                liste.Add(new VtV_BvkBorcEx().DorlezaVtObje());
                // VtSu.Viewler is the final group, so anything added after it would be created
                // last.
                liste.AddRange(VtSu.Viewler);

                return liste;
            }
        }

        /// <summary>
        /// Returns the results of every creation step joined into one string, followed by the
        /// result of the module insert.
        /// </summary>
        public string GetVtOlustur()
        {
            // In C#, += on a null string treats null as empty, so the result starts with the first
            // object's text.
            string sonuc = null;
            VtIslem vt = new VtIslem();
            foreach (VtObje vtObje in GetVtHazirla)
            {
                sonuc += vt.VtObjeOlustur(vtObje);
            }
            // The insert sits after the loop, so it executes only once every object in the list
            // has gone through VtObjeOlustur.
            sonuc += VtIslem.ExecuteNonQueryWithException(new ModulObje.ModObje().SqlInsert);
            return sonuc;
        }
    }
}
