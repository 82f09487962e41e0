/*
 * Reads and writes rows of BVKTEBLIGATKULPARAMETRE, which hold names, titles, signature lines and
 * IBAN numbers for a BELGETIPI and SERVISKULLANICIID. OkuKey finds row IDs by that pair and loads
 * each one through OkuId, which maps every column into a BvkTebligatKullaniciParametreCL. Kayit
 * takes such an object and stamps the user and date from the ServisIstek. It creates a row with a
 * fresh ID when the object has none, then writes the object with the statement from GetUpdate.
 */
using System.Data;
using Tebligat.Lib.CLib;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;

namespace Tebligatlar.WS.CIslem
{
    ///<summary>
    ///Bvk Tebligat Kullanici Parametre Sinifi
    ///</summary> 
    public class BvkTebligatKullaniciParametreCI
    {
        /// <summary>
        /// Queries the row with the given ID and copies each column into a new object, calling
        /// SetDegisenler after every assignment. When nothing matches, the new object is returned
        /// untouched and KayitVarmi is not set by this method.
        /// </summary>
        public BvkTebligatKullaniciParametreCL OkuId(long id)
        {
            BvkTebligatKullaniciParametreCL out1 = new BvkTebligatKullaniciParametreCL();
            string komut = "Select * FROM " + "BVKTEBLIGATKULPARAMETRE" + " WHERE ID > 0  AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;

            dt = VtIslem.ExecuteReader(komut);

            // If more than one row matched, each pass overwrites the same object, so the last
            // row's values are the ones returned.
            if (dt.Rows.Count > 0)
            {

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                
                     // KayitVarmi marks the object as read from the database. Kayit checks it,
                     // together with Id, to decide whether a new row must be created first.
                     out1.KayitVarmi = true;
					
					out1.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]); out1.SetDegisenler(out1.Id);
					
					out1.BelgeTipi = ObjeDonustur.KentDbLong(dt.Rows[i]["BELGETIPI"]); out1.SetDegisenler(out1.BelgeTipi);
					
					out1.ServisKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SERVISKULLANICIID"]); out1.SetDegisenler(out1.ServisKullaniciId);
					
					out1.Mudurluk = ObjeDonustur.KentString(dt.Rows[i]["MUDURLUK"]); out1.SetDegisenler(out1.Mudurluk);
					
					out1.Turu = ObjeDonustur.KentString(dt.Rows[i]["TURU"]); out1.SetDegisenler(out1.Turu);
					
					out1.Duzenleyen = ObjeDonustur.KentString(dt.Rows[i]["DUZENLEYEN"]); out1.SetDegisenler(out1.Duzenleyen);
					
					out1.DuzenleyenUnvan = ObjeDonustur.KentString(dt.Rows[i]["DUZENLEYENUNVAN"]); out1.SetDegisenler(out1.DuzenleyenUnvan);
					
					out1.TebligEden = ObjeDonustur.KentString(dt.Rows[i]["TEBLIGEDEN"]); out1.SetDegisenler(out1.TebligEden);
					
					out1.TebligEdenUnvan = ObjeDonustur.KentString(dt.Rows[i]["TEBLIGEDENUNVAN"]); out1.SetDegisenler(out1.TebligEdenUnvan);
					
					out1.Onaylayan = ObjeDonustur.KentString(dt.Rows[i]["ONAYLAYAN"]); out1.SetDegisenler(out1.Onaylayan);
					
					out1.OnaylayanUnvan = ObjeDonustur.KentString(dt.Rows[i]["ONAYLAYANUNVAN"]); out1.SetDegisenler(out1.OnaylayanUnvan);
					
					// Column and property names differ in places. ACIKLAMA1 fills Aciklama,
					// MALIHIZMUDURADSOYAD fills MaliHizAdSoyad and TAHMEMURUNVAN fills
					// TahMemuruUnvani, so renaming either side must keep these pairs in step.
					out1.Aciklama = ObjeDonustur.KentString(dt.Rows[i]["ACIKLAMA1"]); out1.SetDegisenler(out1.Aciklama);
					
					out1.NoktaVurusluYazici = ObjeDonustur.KentString(dt.Rows[i]["NOKTAVURUSLUYAZICI"]); out1.SetDegisenler(out1.NoktaVurusluYazici);
					
					out1.Imza1AdSoyad = ObjeDonustur.KentDbString(dt.Rows[i]["IMZA1ADSOYAD"]); out1.SetDegisenler(out1.Imza1AdSoyad);
					
					out1.Imza1Unvan = ObjeDonustur.KentDbString(dt.Rows[i]["IMZA1UNVAN"]); out1.SetDegisenler(out1.Imza1Unvan);
					
					out1.Imza2AdSoyad = ObjeDonustur.KentDbString(dt.Rows[i]["IMZA2ADSOYAD"]); out1.SetDegisenler(out1.Imza2AdSoyad);
					
					out1.Imza2Unvan = ObjeDonustur.KentDbString(dt.Rows[i]["IMZA2UNVAN"]); out1.SetDegisenler(out1.Imza2Unvan);
					
					out1.Imza3AdSoyad = ObjeDonustur.KentDbString(dt.Rows[i]["IMZA3ADSOYAD"]); out1.SetDegisenler(out1.Imza3AdSoyad);
					
					out1.Imza3Unvan = ObjeDonustur.KentDbString(dt.Rows[i]["IMZA3UNVAN"]); out1.SetDegisenler(out1.Imza3Unvan);
					
					out1.Imza4AdSoyad = ObjeDonustur.KentDbString(dt.Rows[i]["IMZA4ADSOYAD"]); out1.SetDegisenler(out1.Imza4AdSoyad);
					
					out1.Imza4Nvan = ObjeDonustur.KentDbString(dt.Rows[i]["IMZA4UNVAN"]); out1.SetDegisenler(out1.Imza4Nvan);
					
					out1.Imza5AdSoyad = ObjeDonustur.KentDbString(dt.Rows[i]["IMZA5ADSOYAD"]); out1.SetDegisenler(out1.Imza5AdSoyad);
					
					out1.Imza5Unvan = ObjeDonustur.KentDbString(dt.Rows[i]["IMZA5UNVAN"]); out1.SetDegisenler(out1.Imza5Unvan);
					
					out1.Imza6AdSoyad = ObjeDonustur.KentDbString(dt.Rows[i]["IMZA6ADSOYAD"]); out1.SetDegisenler(out1.Imza6AdSoyad);
					
					out1.Imza6Unvan = ObjeDonustur.KentDbString(dt.Rows[i]["IMZA6UNVAN"]); out1.SetDegisenler(out1.Imza6Unvan);
					
					out1.TahMemuruAdSoyad = ObjeDonustur.KentDbString(dt.Rows[i]["TAHMEMURADSOYAD"]); out1.SetDegisenler(out1.TahMemuruAdSoyad);
					
					out1.TahMemuruUnvani = ObjeDonustur.KentDbString(dt.Rows[i]["TAHMEMURUNVAN"]); out1.SetDegisenler(out1.TahMemuruUnvani);
					
					out1.TahSefiAdSoyad = ObjeDonustur.KentDbString(dt.Rows[i]["TAHSEFIADSOYAD"]); out1.SetDegisenler(out1.TahSefiAdSoyad);
					
					out1.TahSefiUnvani = ObjeDonustur.KentDbString(dt.Rows[i]["TAHSEFIUNVANI"]); out1.SetDegisenler(out1.TahSefiUnvani);
					
					out1.MudurAdSoyad = ObjeDonustur.KentDbString(dt.Rows[i]["MUDURADSOYAD"]); out1.SetDegisenler(out1.MudurAdSoyad);
					
					out1.MudurUnvani = ObjeDonustur.KentDbString(dt.Rows[i]["MUDURUNVANI"]); out1.SetDegisenler(out1.MudurUnvani);
					
					out1.MaliHizAdSoyad = ObjeDonustur.KentDbString(dt.Rows[i]["MALIHIZMUDURADSOYAD"]); out1.SetDegisenler(out1.MaliHizAdSoyad);
					
					out1.MaliHizUnvani = ObjeDonustur.KentDbString(dt.Rows[i]["MALIHIZMUDURUNVANI"]); out1.SetDegisenler(out1.MaliHizUnvani);
					
					out1.ZarfIcerikAdi = ObjeDonustur.KentDbString(dt.Rows[i]["ZARFICERIKADI"]); out1.SetDegisenler(out1.ZarfIcerikAdi);
					
					out1.IletisimBilgileri = ObjeDonustur.KentDbString(dt.Rows[i]["ILETISIMBILGILERI"]); out1.SetDegisenler(out1.IletisimBilgileri);
					
					out1.Iban1 = ObjeDonustur.KentDbString(dt.Rows[i]["IBAN1"]); out1.SetDegisenler(out1.Iban1);
					
					out1.Iban2 = ObjeDonustur.KentDbString(dt.Rows[i]["IBAN2"]); out1.SetDegisenler(out1.Iban2);
					
					out1.Iban3 = ObjeDonustur.KentDbString(dt.Rows[i]["IBAN3"]); out1.SetDegisenler(out1.Iban3);
					
					out1.AdresZorunluDegil = ObjeDonustur.KentDbLong(dt.Rows[i]["ADRESZORUNLUDEGIL"]); out1.SetDegisenler(out1.AdresZorunluDegil);

					out1.LogIslemNo = ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"]); out1.SetDegisenler(out1.LogIslemNo);
					
					out1.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]); out1.SetDegisenler(out1.IlkKayitKullaniciId);
					
					out1.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]); out1.SetDegisenler(out1.SonKayitKullaniciId);
					
					// The audit columns are read back as well, so an object from OkuId carries its
					// first and last save user and date into Kayit. Kayit overwrites the last ones
					// and passes the first ones to SetDegisenlerBosalt.
					out1.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]); out1.SetDegisenler(out1.IlkKayitTarihi);
					
					out1.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]); out1.SetDegisenler(out1.SonKayitTarihi);

					out1.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]); out1.SetDegisenler(out1.LinkId);
                }
            }
            return out1;
        }



        /// <summary>
        /// Looks up row IDs by BELGETIPI and SERVISKULLANICIID and loads each one through OkuId, so
        /// every match costs a second query. No match returns a new, empty object. Several matches
        /// leave the last one loaded.
        /// </summary>
        public BvkTebligatKullaniciParametreCL OkuKey(long belgeTip, long kullaniciId)
        {
            BvkTebligatKullaniciParametreCL out1 = new BvkTebligatKullaniciParametreCL();
            string komut = "Select ID FROM " + "BVKTEBLIGATKULPARAMETRE" + " WHERE ID > 0 AND  BELGETIPI = " + SqlVtIslem.SqlKolonEkle(belgeTip) + " AND SERVISKULLANICIID=" +  SqlVtIslem.SqlKolonEkle(kullaniciId);
            DataTable dt = null;

            dt = VtIslem.ExecuteReader(komut);

            if (dt.Rows.Count > 0)
            {

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    {
                        out1 = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                    }
                }
            }

            return out1;
        }


        /// <summary>
        /// Stamps LinkId, SonKayitKullaniciId and SonKayitTarihi from paramIstek. When the object
        /// is new, it first inserts a keyed row through VtDorlezaId. It then runs the update built
        /// by GetUpdate in both cases, so a new row receives its remaining columns from that
        /// update.
        /// </summary>
        public BvkTebligatKullaniciParametreCL Kayit(BvkTebligatKullaniciParametreCL parametreCL, ServisIstek paramIstek)
        {
            string kom = "";

            BvkTebligatKullaniciParametreCL cl = new BvkTebligatKullaniciParametreCL();
            // cl is the caller's own object, not a copy. The stamps below and any new Id end up on
            // parametreCL, and the returned object is that same instance.
            cl = parametreCL;
            cl.LogIslemNo = parametreCL.LogIslemNo; cl.SetDegisenler(cl.LogIslemNo);

            cl.LinkId = paramIstek.LinkNo; cl.SetDegisenler(cl.LinkId);

            cl.SonKayitKullaniciId = paramIstek.KullaniciId; cl.SetDegisenler(cl.SonKayitKullaniciId);

            cl.SonKayitTarihi = paramIstek.SistemTarih; cl.SetDegisenler(cl.SonKayitTarihi);


            // The two first-save columns are passed to SetDegisenlerBosalt before GetUpdate builds
            // the statement. For a new row, their values are written instead through the column
            // list given to VtDorlezaId.
            cl.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            cl.SetDegisenlerBosalt("ILKKAYITTARIHI");
            // KayitEdildimi stays false until ExecuteNonQuery returns. If the insert or the update
            // throws, the exception propagates and the caller's object keeps false.
            cl.KayitEdildimi = false;

            // A new row is created only when the object was not loaded by OkuId and its Id
            // converts to 0. For example, a fresh object with Id 0 takes this branch and gets a
            // new ID. An object read by OkuKey with Id 17 and KayitVarmi true skips it and is only
            // updated. An object with KayitVarmi false but a non-zero Id also skips it and goes
            // straight to the update.
            if (!cl.KayitVarmi && ObjeDonustur.KentLong(cl.Id) == 0)
            {
                KentIdReturn idr = new KentIdReturn();
                // VtDorlezaId receives the ID column with start value 0, the
                // KentIdIslemTuru.IdArttirKeyYok mode, and the key, audit and log columns. The
                // first-save and last-save user and date both come from paramIstek here, and the
                // returned PkValue becomes cl.Id.
                idr = VtIslem.VtDorlezaId("BVKTEBLIGATKULPARAMETRE", new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null,
                     new System.Collections.Generic.List<KentColumn>{
                        new KentColumn{ColAd="BELGETIPI",ColValue=cl.BelgeTipi},
                        new KentColumn{ColAd="SERVISKULLANICIID",ColValue=cl.ServisKullaniciId},
                        new KentColumn{ColAd="ILKKAYITKULLANICIID",ColValue=paramIstek.KullaniciId},
                        new KentColumn{ColAd="ILKKAYITTARIHI",ColValue=paramIstek.SistemTarih},
                        new KentColumn{ColAd="SONKAYITKULLANICIID", ColValue=paramIstek.KullaniciId},
                        new KentColumn{ColAd="SONKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                        new KentColumn{ColAd="LOGISLEMNO", ColValue = parametreCL.LogIslemNo}
                     }
                   );
                cl.Id = idr.PkValue; cl.SetDegisenler(cl.Id);
            }

            // GetUpdate builds the statement from the object's current state, and the statement
            // runs for new and existing rows alike.
            kom = cl.GetUpdate();

            VtIslem.ExecuteNonQuery(kom);
            cl.KayitEdildimi = true;


            return cl;
        }
    }
}
