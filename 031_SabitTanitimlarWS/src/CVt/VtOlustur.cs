/*
 * Builds the database objects for the fixed-definition tables and then refills the SBTDEGERLER
 * lookup rows. GetVtHazirla assembles one VtObje description per table, function and view by
 * calling each class's DorlezaVtObje. GetVtOlustur passes each description to
 * VtIslem.VtObjeOlustur, runs ModObjeCL's SqlInsert, and then rewrites sections 1, 2 and 3 of
 * SBTDEGERLER from three in-memory lists. Failures are gathered as text into one returned string
 * instead of stopping the run, except for calls that sit outside a try block.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using static SabitTanitimlar.WS.CVt.ModulObje;
using System.Collections.Generic;
using SabitTanitimlar.Lib.CLib;

namespace SabitTanitimlar.WS.CVt
{
    public class VtOlustur : IVtOlustur
    {
        #region GetVtHazirla
        /// <summary>
        /// A new list and new description objects are built on every read, so each caller gets a
        /// fresh list. Tables come first, and the two functions and two views are added last.
        /// </summary>
        public List<VtObje> GetVtHazirla
        {
            get
            {
                List<VtObje> vtObjeler = new List<VtObje>();
                vtObjeler.Add(new VtSbtGenelParametre().DorlezaVtObje());
                vtObjeler.Add(new VtSbtDegerler().DorlezaVtObje());
                vtObjeler.Add(new VtSbtBolge().DorlezaVtObje());
                vtObjeler.Add(new VtSbtBirim().DorlezaVtObje());
                vtObjeler.Add(new VtSbtBirimSema().DorlezaVtObje());
                vtObjeler.Add(new VtSbtBirimYonetim().DorlezaVtObje());
                vtObjeler.Add(new VtSbtButceKodu().DorlezaVtObje());
                vtObjeler.Add(new VtSbtTatil().DorlezaVtObje());
                vtObjeler.Add(new VtSbtFaaliyetTuru().DorlezaVtObje());
                vtObjeler.Add(new VtSbtKullanimAmaci().DorlezaVtObje());
                vtObjeler.Add(new VtSbtKullanimTuru().DorlezaVtObje());
                vtObjeler.Add(new VtSbtMeslek().DorlezaVtObje());
                vtObjeler.Add(new VtSbtMeslekOda().DorlezaVtObje());
                vtObjeler.Add(new VtSbtSikayetTuru().DorlezaVtObje());
                vtObjeler.Add(new VtSbtSicilGrup().DorlezaVtObje());
                vtObjeler.Add(new VtSbtGecikmeOranlari().DorlezaVtObje());
                vtObjeler.Add(new VtSbtYapiSinifi().DorlezaVtObje());
                vtObjeler.Add(new VtSbtInsaatTuru().DorlezaVtObje());
                vtObjeler.Add(new VtSbtIsyeriSinifi().DorlezaVtObje());
                vtObjeler.Add(new VtSbtVergiGrubu().DorlezaVtObje());
                vtObjeler.Add(new VtSbtBeyanTipiVergiKalemi().DorlezaVtObje());
                vtObjeler.Add(new VtSbtVergiKalemiOdemePlani().DorlezaVtObje());
                vtObjeler.Add(new VtSbtKulTuruInsMaliyeti().DorlezaVtObje());
                vtObjeler.Add(new VtSbtAsinmaPayiCetveli().DorlezaVtObje());
                vtObjeler.Add(new VtSbtInsaatSinifi().DorlezaVtObje());
                vtObjeler.Add(new VtSbtYapiGrubu().DorlezaVtObje());
                vtObjeler.Add(new VtSbtYapiSinifiGrubuFiyatlari().DorlezaVtObje());
                vtObjeler.Add(new VtSbtVergiKalemi().DorlezaVtObje());


                vtObjeler.Add(new VtSbtGorev().DorlezaVtObje());
                vtObjeler.Add(new VtSbtGorevYeri().DorlezaVtObje());
                vtObjeler.Add(new VtSbtGorevSinifi().DorlezaVtObje());
                vtObjeler.Add(new VtSbtKabahatlerMaddesi().DorlezaVtObje());
                vtObjeler.Add(new VtSbtCezaMaddesi().DorlezaVtObje());
                vtObjeler.Add(new VtSbtUnvan().DorlezaVtObje());
                vtObjeler.Add(new VtSbtUyruk().DorlezaVtObje());
                vtObjeler.Add(new VtSbtYillikOranlar().DorlezaVtObje());
                vtObjeler.Add(new VtSbtAracMarka().DorlezaVtObje());
                vtObjeler.Add(new VtSbtBanka().DorlezaVtObje());
                vtObjeler.Add(new VtSbtFiyatGrubu().DorlezaVtObje());
                vtObjeler.Add(new VtSbtVergiKalemiFiyatlari().DorlezaVtObje());
                vtObjeler.Add(new VtSbtKulaniciVergiKalemleri().DorlezaVtObje());
                vtObjeler.Add(new VtSbtGrupDereceFiyatlari().DorlezaVtObje());
                vtObjeler.Add(new VtSbtGrupDereceKademe().DorlezaVtObje());
                vtObjeler.Add(new VtSbtMuafiyet().DorlezaVtObje());
                vtObjeler.Add(new VtSbtAraziTipi().DorlezaVtObje());
                vtObjeler.Add(new VtSbtAraziTipiFiyatlari().DorlezaVtObje());
                vtObjeler.Add(new VtSbtMahalleCsbmFiyatlari().DorlezaVtObje());
                vtObjeler.Add(new VtSbtUsulsuzlukFiyatlari().DorlezaVtObje());
                vtObjeler.Add(new VtSbtTapuRayicGidecegiYer().DorlezaVtObje());
                vtObjeler.Add(new VtSbtEkTahakkukVergiKalemi().DorlezaVtObje());
                vtObjeler.Add(new VtSbtYonSema().DorlezaVtObje());
                vtObjeler.Add(new VtSbtYonSemaPersonel().DorlezaVtObje());
                vtObjeler.Add(new VtSbtEczane().DorlezaVtObje());


                //functions & views
                vtObjeler.Add(new VtFn_SbtButce().DorlezaVtObje());
                vtObjeler.Add(new VtFn_SbtKulaniciVergikalemi().DorlezaVtObje());

                vtObjeler.Add(new VtV_SbtYonSema().DorlezaVtObje());
                vtObjeler.Add(new VtV_SbtVergiKalemi().DorlezaVtObje());
                
                return vtObjeler;
            }
        }
        #endregion

        /// <summary>
        /// Returns all error text joined together. It is null when nothing failed.
        /// </summary>
        public string GetVtOlustur()
        {
            string hata = null;
            VtIslem vtIslem = new VtIslem();
            // GetVtHazirla is read once here. Each text that VtObjeOlustur returns is appended to
            // hata. Concatenating null with null yields an empty string rather than null, which is
            // why the final check uses IsNullOrEmpty instead of a null test.
            foreach (VtObje vtObje in GetVtHazirla)
            {
                hata += vtIslem.VtObjeOlustur(vtObje);
            }
            // The text result is appended the same way, and this runs only after every object in
            // the list has been processed.
            hata += VtIslem.ExecuteNonQueryWithException(new ModObjeCL().SqlInsert);

            // i is the ID given to each inserted SBTDEGERLER row, and it keeps counting across all
            // three sections. For example, if three beyan types qualify they get IDs 1 to 3, and
            // the first tax type then gets 4.
            int i = 0;
            GelirBeyanTipleri gelirBeyanTipleri = new GelirBeyanTipleri();
            string query = "";
            //Gelir beyan
            query = "Delete FROM SBTDEGERLER Where BOLUM IN (1, 2, 3)";
            // Rows of sections 1, 2 and 3 are removed before any insert, so IDs starting at 1 are
            // written afresh. This call and the list reads are outside any try block, so an
            // exception from them leaves the method without returning the gathered text.
            VtIslem.ExecuteNonQuery(query);
            List<GelirBeyanTipiAdi> gelirBeyanTipiAdis = gelirBeyanTipleri.GelirBeyanTipiGenelListe();
            foreach (GelirBeyanTipiAdi gelirBeyanTipiAdi in gelirBeyanTipiAdis)
            {
                try
                {
                    // Entries with Tipi of 0 or below are skipped and do not use up an ID.
                    if (gelirBeyanTipiAdi.Tipi > 0)
                    {
                        i++;
                        // Each value is turned into SQL text by SqlKolonEkle and concatenated into
                        // the statement. The literal 1 is the section number, KODU takes the type
                        // code and ADI takes its name.
                        query = "Insert INto SBTDEGERLER (ID, BOLUM, KODU, ADI) VALUES (" +
                            SqlVtIslem.SqlKolonEkle(i) + ",1," +
                            SqlVtIslem.SqlKolonEkle(gelirBeyanTipiAdi.Tipi) + "," +
                            SqlVtIslem.SqlKolonEkle(gelirBeyanTipiAdi.TipiAdi) + ")";
                        VtIslem.ExecuteNonQuery(query);
                    }
                }
                catch (System.Exception exc)
                {
                    // A failed insert only appends its message, with no separator between
                    // messages, and the loop goes on to the next entry.
                    hata += exc.Message;
                }
            }

            //VergiTurleri
            SbtVergiTuruIslem sbtVergiTuruIslem = new SbtVergiTuruIslem();
            List<SbtVergiTuruAdi> sbtVergiTuruAdis = sbtVergiTuruIslem.VergiTuruListe();
            query = "Delete FROM SBTDEGERLER WHERE BOLUM = 2";
            // Section 2 is cleared once more right before its rows are written; section 3 below
            // follows the same pattern.
            VtIslem.ExecuteNonQuery(query);
            foreach (SbtVergiTuruAdi vergiTuruAdi in sbtVergiTuruAdis)
            {
                try
                {
                    // Only tax types with a positive Id are written, under section 2, continuing
                    // the shared ID counter.
                    if (vergiTuruAdi.Id > 0)
                    {
                        i++;
                        query = "Insert INto SBTDEGERLER (ID, BOLUM, KODU, ADI) VALUES (" +
                            SqlVtIslem.SqlKolonEkle(i) + ",2," +
                            SqlVtIslem.SqlKolonEkle(vergiTuruAdi.Id) + "," +
                            SqlVtIslem.SqlKolonEkle(vergiTuruAdi.Adi) + ")";
                        VtIslem.ExecuteNonQuery(query);
                    }
                }
                catch (System.Exception exc)
                {
                    hata += exc.Message;
                }
            }

            //GecikmeTipi
            SbtGecikmeTipiIslem sbtGecikmeTipiIslem = new SbtGecikmeTipiIslem();
            List<SbtGecikmeTipiAdi> sbtGecikmeTipiAdis = sbtGecikmeTipiIslem.GecikmeTipiListe();
            query = "Delete FROM SBTDEGERLER WHERE BOLUM = 3";
            VtIslem.ExecuteNonQuery(query);
            foreach (SbtGecikmeTipiAdi sbtGecikmeTipiAdi in sbtGecikmeTipiAdis)
            {
                try
                {
                    // Only delay types with a positive Id are written, under section 3.
                    if (sbtGecikmeTipiAdi.Id > 0)
                    {
                        i++;
                        query = "Insert INto SBTDEGERLER (ID, BOLUM, KODU, ADI) VALUES (" +
                            SqlVtIslem.SqlKolonEkle(i) + ",3," +
                            SqlVtIslem.SqlKolonEkle(sbtGecikmeTipiAdi.Id) + "," +
                            SqlVtIslem.SqlKolonEkle(sbtGecikmeTipiAdi.Adi) + ")";
                        VtIslem.ExecuteNonQuery(query);
                    }
                }
                catch (System.Exception exc)
                {
                    hata += exc.Message;
                }
            }

            // Returns null when no call produced any text, otherwise the joined messages.
            return string.IsNullOrEmpty(hata) ? null : hata;
        }

    }
}
