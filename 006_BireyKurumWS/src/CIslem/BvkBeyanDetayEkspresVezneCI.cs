/*
 * Reads and writes one row of the BVKBEYANDETAYEKSPRESVEZNE table for a given declaration id,
 * using BvkBeyanDetayEkspresVezneCL as the carrier object. OkuId queries by id and copies each
 * column into a fresh object, setting KayitVarmi when a row comes back. Kayit first calls OkuId
 * only to learn whether the row exists. It then builds a new object from the caller's values plus
 * request metadata, and issues either the update or the insert SQL that the object generates.
 */
using Kent.Common;
using Oracle.DataAccess.Client;
using System.Data;

namespace BireyKurum.WS.CIslem
{
    public class BvkBeyanDetayEkspresVezneCI
    {

        /// <summary>
        /// Returns a new object even when nothing matches; in that case KayitVarmi is not touched
        /// and the fields keep the object's defaults.
        /// </summary>
        public BireyKurum.Lib.CLib.BvkBeyanDetayEkspresVezneCL OkuId(long beyanId)
        {
            Lib.CLib.BvkBeyanDetayEkspresVezneCL islem = new Lib.CLib.BvkBeyanDetayEkspresVezneCL();
            // The extra BVKBEYANID > 0 condition means an id of zero or below matches no row, so
            // it behaves like a missing record.
            string sorgu = "Select * FROM BVKBEYANDETAYEKSPRESVEZNE WHERE BVKBEYANID > 0 AND BVKBEYANID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(beyanId);

            DataTable ds = null;
            ds = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sorgu);
            if (ds.Rows.Count > 0)
            {
                // Every row is copied into the same object, so if several rows share the id, the
                // last row's values are the ones returned.
                for (int i = 0; i < ds.Rows.Count; i++)
                {
                    islem.KayitVarmi = true;
                    // The assignment expression yields the value just stored in the property, and
                    // that value is what SetDegisenler receives; the same pattern repeats for
                    // every column.
                    islem.SetDegisenler(islem.BeyanId = ObjeDonustur.KentDbLong(ds.Rows[i]["BVKBEYANID"]));
                    islem.SetDegisenler(islem.Tarih = ObjeDonustur.KentDbDate(ds.Rows[i]["TARIH"]));
                    islem.SetDegisenler(islem.MukellefTipi = ObjeDonustur.KentDbInt(ds.Rows[i]["MUKELLEFTIPI"]));
                    islem.SetDegisenler(islem.KamuSicilimi = ObjeDonustur.KentDbInt(ds.Rows[i]["KAMUSICILIMI"]));
                    islem.SetDegisenler(islem.TcKimlikNo = ObjeDonustur.KentDbLong(ds.Rows[i]["TCKIMLIKNO"]));
                    islem.SetDegisenler(islem.VergiDairesi = ObjeDonustur.KentDbString(ds.Rows[i]["VERGIDAIRESI"]));
                    islem.SetDegisenler(islem.VergiNo = ObjeDonustur.KentDbString(ds.Rows[i]["VERGINO"]));
                    islem.SetDegisenler(islem.Adi = ObjeDonustur.KentDbString(ds.Rows[i]["ADI"]));
                    islem.SetDegisenler(islem.Soyadi = ObjeDonustur.KentDbString(ds.Rows[i]["SOYADI"]));
                    islem.SetDegisenler(islem.FirmaYetkilisi = ObjeDonustur.KentDbString(ds.Rows[i]["FIRMAYETKILISI"]));
                    islem.SetDegisenler(islem.BabaAdi = ObjeDonustur.KentDbString(ds.Rows[i]["BABAADI"]));
                    islem.SetDegisenler(islem.AnaAdi = ObjeDonustur.KentDbString(ds.Rows[i]["ANAADI"]));
                    islem.SetDegisenler(islem.DogumYeri = ObjeDonustur.KentDbString(ds.Rows[i]["DOGUMYERI"]));
                    islem.SetDegisenler(islem.DogumTarihi = ObjeDonustur.KentDbDate(ds.Rows[i]["DOGUMTARIHI"]));
                    islem.SetDegisenler(islem.Adres = ObjeDonustur.KentDbString(ds.Rows[i]["ADRES"]));
                    islem.SetDegisenler(islem.EvTelefon = ObjeDonustur.KentDbString(ds.Rows[i]["EVTEL"]));
                    islem.SetDegisenler(islem.IsTelefon = ObjeDonustur.KentDbString(ds.Rows[i]["ISTEL"]));
                    islem.SetDegisenler(islem.CepTelefon = ObjeDonustur.KentDbString(ds.Rows[i]["CEPTEL"]));
                    islem.SetDegisenler(islem.Aciklama = ObjeDonustur.KentDbString(ds.Rows[i]["ACIKLAMA"]));
                    islem.SetDegisenler(islem.LogIslemNo = ObjeDonustur.KentDbString(ds.Rows[i]["LOGISLEMNO"]));
                    islem.SetDegisenler(islem.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(ds.Rows[i]["ILKKAYITKULLANICIID"]));
                    islem.SetDegisenler(islem.SonKayitKullaniciId = ObjeDonustur.KentDbLong(ds.Rows[i]["SONKAYITKULLANICIID"]));
                    islem.SetDegisenler(islem.IlkKayitTarihi = ObjeDonustur.KentDbDate(ds.Rows[i]["ILKKAYITTARIHI"]));
                    islem.SetDegisenler(islem.SonKayitTarihi = ObjeDonustur.KentDbDate(ds.Rows[i]["SONKAYITTARIHI"]));
                    islem.SetDegisenler(islem.LinkId = ObjeDonustur.KentDbLong(ds.Rows[i]["LINKID"]));
                }
            }
            return islem;
        }


        /// <summary>
        /// The returned object is the one that was written, not pIslem; callers check KayitEdildimi
        /// or SonucAciklama on it.
        /// </summary>
        public BireyKurum.Lib.CLib.BvkBeyanDetayEkspresVezneCL Kayit(BireyKurum.Lib.CLib.BvkBeyanDetayEkspresVezneCL pIslem, BelmeRo.Lib.CIstek.ServisIstek pIstek)
        {
            Lib.CLib.BvkBeyanDetayEkspresVezneCL islem = new Lib.CLib.BvkBeyanDetayEkspresVezneCL();

            // Example: BeyanId 0 returns at once with only SonucAciklama set, and no query is run.
            if (pIslem.BeyanId <= 0)
            {
                islem.SonucAciklama = "Beyan Id tanımlı değil(BvkBeyanDetayEkspresVezneCI_Kayit)";
                return islem;
            }

            string sorgu = "";

            // The read result is used only for its KayitVarmi flag and is replaced on the next
            // line, so stored column values never reach the write.
            islem = new WS.CIslem.BvkBeyanDetayEkspresVezneCI().OkuId(pIslem.BeyanId);
            bool kayitVarmi = islem.KayitVarmi;

            // Only the fields pIslem supplies are copied; pIslem's own LinkId and its first and
            // last save user and date values are ignored in favour of the request's.
            islem = new Lib.CLib.BvkBeyanDetayEkspresVezneCL();
            islem.SetDegisenler(islem.BeyanId = pIslem.BeyanId);
            islem.SetDegisenler(islem.Tarih = pIslem.Tarih);
            islem.SetDegisenler(islem.MukellefTipi = pIslem.MukellefTipi);
            islem.SetDegisenler(islem.KamuSicilimi = pIslem.KamuSicilimi);
            islem.SetDegisenler(islem.TcKimlikNo = pIslem.TcKimlikNo);
            islem.SetDegisenler(islem.VergiDairesi = pIslem.VergiDairesi);
            islem.SetDegisenler(islem.VergiNo = pIslem.VergiNo);
            islem.SetDegisenler(islem.Adi = pIslem.Adi);
            islem.SetDegisenler(islem.Soyadi = pIslem.Soyadi);
            islem.SetDegisenler(islem.FirmaYetkilisi = pIslem.FirmaYetkilisi);
            islem.SetDegisenler(islem.BabaAdi = pIslem.BabaAdi);
            islem.SetDegisenler(islem.AnaAdi = pIslem.AnaAdi);
            islem.SetDegisenler(islem.DogumYeri = pIslem.DogumYeri);
            islem.SetDegisenler(islem.DogumTarihi = pIslem.DogumTarihi);
            islem.SetDegisenler(islem.Adres = pIslem.Adres);
            islem.SetDegisenler(islem.EvTelefon = pIslem.EvTelefon);
            islem.SetDegisenler(islem.IsTelefon = pIslem.IsTelefon);
            islem.SetDegisenler(islem.CepTelefon = pIslem.CepTelefon);
            islem.SetDegisenler(islem.Aciklama = pIslem.Aciklama);
            islem.SetDegisenler(islem.LogIslemNo = pIslem.LogIslemNo);
            // Link, last-save user and last-save date come from the service request on every save,
            // whether it updates or inserts.
            islem.SetDegisenler(islem.LinkId = pIstek.LinkNo);
            islem.SetDegisenler(islem.SonKayitKullaniciId = pIstek.KullaniciId);
            islem.SetDegisenler(islem.SonKayitTarihi = pIstek.SistemTarih);
            // Stays false until a statement has run; if ExecuteNonQuery throws, the exception
            // leaves the method before the flag is set.
            islem.KayitEdildimi = false;

            // The two checks below are mutually exclusive because kayitVarmi is a bool: an
            // existing row (for example id 42 found by OkuId) takes the update path, and a missing
            // one takes the insert path.
            if (kayitVarmi)
            {
                sorgu = islem.GetUpdate();
                BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(sorgu);
                islem.KayitEdildimi = true;
            }
            if (kayitVarmi == false)
            {
                // First-save user and date are set only when inserting, so an update never assigns
                // them on this object.
                islem.SetDegisenler(islem.IlkKayitKullaniciId = pIstek.KullaniciId);
                islem.SetDegisenler(islem.IlkKayitTarihi = pIstek.SistemTarih);
                sorgu = islem.GetInsert();
                BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(sorgu);
                islem.KayitEdildimi = true;
            }

            return islem;
        }
    }
}
