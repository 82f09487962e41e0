/*
 * Maintains the SBTMUAFIYET exemption table. It reads single rows by ID or by the KODU and
 * BEYANTIPI pair, saves a batch, and runs several searches. OkuId is where columns are copied onto
 * an SbtMuafiyetCL. OkuKey, BeyanTipiOku and Liste first select the matching IDs and then call
 * OkuId once per row, so a list of n rows costs n + 1 queries. Kayit walks a submitted list and
 * deletes, updates or inserts each item, and it uses OkuKey so that an existing key is never
 * inserted twice. MuafiyetListe returns the listed columns directly as a DataTable.
 */
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using System.Collections.Generic;
using System.Data;
using Kent.Common;

namespace SabitTanitimlar.WS.CIslem
{
    public class SbtMuafiyetCI
    {
        /// <summary>
        /// A row whose KODU is not above zero counts as absent. If nothing matches, the object
        /// comes back as constructed and KayitVarmi is not set to true. If several rows matched,
        /// each pass would overwrite the fields and the last row would win.
        /// </summary>
        public SbtMuafiyetCL OkuId(long id)
        {
            SbtMuafiyetCL Deger = new SbtMuafiyetCL();
            string SorguStr = "Select * FROM SBTMUAFIYET WHERE ID > 0 AND KODU > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable Dt = null;
            Dt = VtIslem.ExecuteReader(SorguStr);
            if (Dt.Rows.Count > 0)
            {
                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    Deger.KayitVarmi = true;
                    Deger.SetDegisenler(Deger.Id = ObjeDonustur.KentLong(Dt.Rows[i]["ID"]));
                    Deger.SetDegisenler(Deger.Kodu = ObjeDonustur.KentLong(Dt.Rows[i]["KODU"]));
                    Deger.SetDegisenler(Deger.Beyantipi = ObjeDonustur.KentLong(Dt.Rows[i]["BEYANTIPI"]));
                    Deger.SetDegisenler(Deger.Adi = ObjeDonustur.KentString(Dt.Rows[i]["ADI"]));
                    Deger.SetDegisenler(Deger.IndirimOrani = ObjeDonustur.KentDecimal(Dt.Rows[i]["INDIRIMORANI"]));
                    Deger.SetDegisenler(Deger.IndirimTutari = ObjeDonustur.KentDecimal(Dt.Rows[i]["INDIRIMTUTARI"]));
                    Deger.SetDegisenler(Deger.Koydenmahalledonus = ObjeDonustur.KentInt(Dt.Rows[i]["KOYDENMAHALLLEDONUS"]));
                    Deger.SetDegisenler(Deger.MuafSure = ObjeDonustur.KentDbDecimal(Dt.Rows[i]["MUAFSURE"]));
                    Deger.SetDegisenler(Deger.LogIslemNo = ObjeDonustur.KentString(Dt.Rows[i]["LOGISLEMNO"]));
                    Deger.SetDegisenler(Deger.IlkKayitKullaniciId = ObjeDonustur.KentLong(Dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    Deger.SetDegisenler(Deger.SonKayitKullaniciId = ObjeDonustur.KentLong(Dt.Rows[i]["SONKAYITKULLANICIID"]));
                    Deger.SetDegisenler(Deger.IlkKayitTarihi = ObjeDonustur.KentDate(Dt.Rows[i]["ILKKAYITTARIHI"]));
                    Deger.SetDegisenler(Deger.SonKayitTarihi = ObjeDonustur.KentDate(Dt.Rows[i]["SONKAYITTARIHI"]));
                    Deger.SetDegisenler(Deger.LinkId = ObjeDonustur.KentLong(Dt.Rows[i]["LINKID"]));
                }
            }
            return Deger;
        }
        /// <summary>
        /// Looks a record up by the pair of code and declaration type. Each matching ID is reloaded
        /// through OkuId, so the last match wins. If nothing matches, the object returned has
        /// KayitVarmi not set, which is what the new-record branch of Kayit tests.
        /// </summary>
        public SbtMuafiyetCL OkuKey(long kodu, long beyantipi)
        {
            SbtMuafiyetCL Deger = new SbtMuafiyetCL();
            string SorguStr = "Select * FROM SBTMUAFIYET WHERE ID > 0 AND KODU > 0 AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu);
            SorguStr = SorguStr + " AND BEYANTIPI=" + SqlVtIslem.SqlKolonEkle(beyantipi);
            DataTable Dt = null;
            Dt = VtIslem.ExecuteReader(SorguStr);
            if (Dt.Rows.Count > 0)
            {
                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    Deger = OkuId(ObjeDonustur.KentLong(Dt.Rows[i]["ID"]));
                }
            }
            return Deger;
        }
        /// <summary>
        /// Each item takes at most one branch. A positive Id with IptalOnayi deletes the row, a
        /// positive Id without it updates the row, and a zero Id without it inserts a row. Items
        /// whose Kodu is zero or less are skipped, and so are items with a zero Id and IptalOnayi
        /// set. All items share this request's LogIslemNo, user, link number and system date.
        /// </summary>
        public void Kayit(SbtMuafiyetType pType)
        {
            string SorguStr = "";
            SbtMuafiyetCL Deger = new SbtMuafiyetCL();
            foreach (var item in pType.Liste)
            {
                #region IptalOnayind Olanlar
                if (ObjeDonustur.KentLong(item.Id) > 0 && item.IptalOnayi && ObjeDonustur.KentLong(item.Kodu) > 0)
                {
                    Deger = OkuId(ObjeDonustur.KentLong(item.Id));
                    // The audit UPDATE and the DELETE share one TransactionScope. Complete is
                    // reached only if both succeed. If either throws, the scope is disposed
                    // without Complete, which rolls the transaction back.
                    using (var ts = new System.Transactions.TransactionScope())
                    {
                        try
                        {
                            // The row is stamped with this request's log number, user and date
                            // just before it is deleted.
                            SorguStr = @"UPDATE SBTMUAFIYET
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(Deger.Id);
                            SorguStr = string.Format(SorguStr, SqlVtIslem.SqlKolonEkle(pType.LogIslemNo), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                            VtIslem.ExecuteNonQuery(SorguStr);
                        }
                        catch (Oracle.DataAccess.Client.OracleException)
                        {
                            throw;
                        }
                        try
                        {
                            SorguStr = "Delete FROM SBTMUAFIYET WHERE ID > 0 AND ID = " + ObjeDonustur.KentLong(item.Id);
                            VtIslem.ExecuteNonQuery(SorguStr);
                        }
                        catch (Oracle.DataAccess.Client.OracleException)
                        {
                            throw;
                        }
                        ts.Complete();
                    }
                }
                #endregion
                #region Degisiklik Olanlar
                // No continue is needed after the delete branch: this branch and the insert branch
                // both require IptalOnayi to be false.
                if (ObjeDonustur.KentLong(item.Id) > 0 && !item.IptalOnayi && ObjeDonustur.KentLong(item.Kodu) > 0)
                {
                    long id = item.Id;
                    Deger = OkuId(id);
                    // Clearing the tracked changes means the UPDATE built by GetUpdate carries
                    // only the fields set below.
                    Deger.SetDegisenlerBosalt();
                    Deger.SetDegisenler(item.Id = id);
                    Deger.SetDegisenler(Deger.Kodu = item.Kodu);
                    Deger.SetDegisenler(Deger.Beyantipi = item.Beyantipi);
                    Deger.SetDegisenler(Deger.Adi = item.Adi);
                    Deger.SetDegisenler(Deger.IndirimTutari = item.IndirimTutari);
                    Deger.SetDegisenler(Deger.IndirimOrani = item.IndirimOrani);
                    Deger.SetDegisenler(Deger.Koydenmahalledonus = item.Koydenmahalledonus);
                    Deger.SetDegisenler(Deger.MuafSure = item.MuafSure);
                    Deger.SetDegisenler(Deger.LogIslemNo = pType.LogIslemNo);
                    Deger.SetDegisenler(Deger.LinkId = pType.ServisKontrol.LinkNo);
                    Deger.SetDegisenler(Deger.SonKayitKullaniciId = pType.ServisKontrol.KullaniciId);
                    Deger.SetDegisenler(Deger.SonKayitTarihi = pType.ServisKontrol.SistemTarih);
                    SorguStr = Deger.GetUpdate();
                    VtIslem.ExecuteNonQuery(SorguStr);
                    continue;
                }
                #endregion
                #region Yeni Kayit
                // Example: an item with Id 0, Kodu 12 and Beyantipi 3 is skipped if a row with
                // KODU 12 and BEYANTIPI 3 already exists. That includes a row inserted earlier in
                // this same loop.
                if (ObjeDonustur.KentLong(item.Id) == 0 && !item.IptalOnayi && ObjeDonustur.KentLong(item.Kodu) > 0)
                {
                    Deger = OkuKey(item.Kodu, item.Beyantipi);
                    if (Deger.KayitVarmi == true)
                    {
                        continue;
                    }
                    KentIdReturn KentReturn = new KentIdReturn();
                    // VtDorlezaId creates the row with a new ID appended after the current ones,
                    // keyed by BEYANTIPI and KODU, and fills the first and last record audit
                    // columns. The UPDATE below then fills in the business fields.
                    KentReturn = VtIslem.VtDorlezaId("SBTMUAFIYET", new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeySabit, new List<KentColumn> { new KentColumn { ColAd = "BEYANTIPI", ColValue = item.Beyantipi }, new KentColumn { ColAd = "KODU", ColValue = item.Kodu } }, new List<KentColumn>
                    {
                        new KentColumn {ColAd = "ILKKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId},
                        new KentColumn {ColAd = "ILKKAYITTARIHI", ColValue = pType.ServisKontrol.SistemTarih},
                        new KentColumn {ColAd = "SONKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId},
                        new KentColumn {ColAd = "SONKAYITTARIHI", ColValue = pType.ServisKontrol.SistemTarih},
                        new KentColumn {ColAd = "LOGISLEMNO", ColValue = pType.LogIslemNo},
                    });
                    // Deger came from OkuKey. It is cleared and filled from the item so that the
                    // UPDATE writes the business fields onto the row just created.
                    Deger.SetDegisenlerBosalt();
                    Deger.SetDegisenler(Deger.Id = KentReturn.PkValue);
                    Deger.SetDegisenler(Deger.Kodu = item.Kodu);
                    Deger.SetDegisenler(Deger.Beyantipi = item.Beyantipi);
                    Deger.SetDegisenler(Deger.Adi = item.Adi);
                    Deger.SetDegisenler(Deger.IndirimTutari = item.IndirimTutari);
                    Deger.SetDegisenler(Deger.IndirimOrani = item.IndirimOrani);
                    Deger.SetDegisenler(Deger.Koydenmahalledonus = item.Koydenmahalledonus);
                    Deger.SetDegisenler(Deger.MuafSure = item.MuafSure);
                    Deger.SetDegisenler(Deger.LogIslemNo = pType.LogIslemNo);
                    Deger.SetDegisenler(Deger.LinkId = pType.ServisKontrol.LinkNo);
                    Deger.SetDegisenler(Deger.SonKayitKullaniciId = pType.ServisKontrol.KullaniciId);
                    Deger.SetDegisenler(Deger.SonKayitTarihi = pType.ServisKontrol.SistemTarih);
                    SorguStr = Deger.GetUpdate();
                    VtIslem.ExecuteNonQuery(SorguStr);
                    continue;
                }
                #endregion
            }
        }
        /// <summary>
        /// Lists every exemption of one declaration type in code order. Rows are loaded one by one
        /// through OkuId. Because OkuId also requires KODU above zero, a matching row with a KODU
        /// of zero or less would come back as an empty object in the list.
        /// </summary>
        public List<SbtMuafiyetCL> BeyanTipiOku(int paramBeyanTipi)
        {
            List<SbtMuafiyetCL> Liste = new List<SbtMuafiyetCL>();
            SbtMuafiyetCL Deger = new SbtMuafiyetCL();
            string SorguStr = "Select B.ID FROM SBTMUAFIYET B  WHERE B.ID > 0 AND B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(paramBeyanTipi);
            SorguStr += " ORDER BY B.KODU";
            DataTable Dt = null;
            Dt = VtIslem.ExecuteReader(SorguStr);
            if (Dt.Rows.Count > 0)
            {
                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    Deger = new SbtMuafiyetCL();
                    Deger = OkuId(ObjeDonustur.KentLong(Dt.Rows[i]["ID"]));
                    Liste.Add(Deger);
                }
            }
            return Liste;
        }
        /// <summary>
        /// paramAramaTuru chooses the search. With 1, codes are paramKodu or above, ordered by
        /// code, and every code is returned when paramKodu is not above zero. With 2, ADI must
        /// start exactly with paramAdi. With 3, ADI must contain paramAdi. Searches 2 and 3 are
        /// ordered by name. paramAdi must not be null for searches 2 and 3.
        /// </summary>
        public List<SbtMuafiyetCL> Liste(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            List<SbtMuafiyetCL> Liste = new List<SbtMuafiyetCL>();
            SbtMuafiyetCL Deger = new SbtMuafiyetCL();
            int aramaTuru = paramAramaTuru;
            long kodu = paramKodu;
            string adi = paramAdi;
            int stringUzunluk = 0;
            string SorguStr = "Select ID FROM SBTMUAFIYET WHERE ID > 0 AND KODU > 0 ";
            if (aramaTuru == 1)
            {
                if (kodu > 0)
                    SorguStr = SorguStr + " AND KODU >= " + SqlVtIslem.SqlKolonEkle(kodu);
                SorguStr += " ORDER BY KODU";
            }
            if (aramaTuru == 2)
            {
                if (adi.Length > 0)
                {
                    stringUzunluk = adi.Length;
                    // Example: "Eng" compares the first three characters of ADI with "Eng". The
                    // match is exact, with no upper-casing, unlike IlDoldur.
                    SorguStr = SorguStr + " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(stringUzunluk) + ") = " + SqlVtIslem.SqlKolonEkle(adi);
                }
                SorguStr += " ORDER BY ADI";
            }
            if (aramaTuru == 3)
            {
                if (adi.Length > 0)
                {
                    // Wrapping the name in % turns LIKE into a contains match. Example: "yas"
                    // becomes "%yas%".
                    adi = "%" + adi + "%";
                    SorguStr = SorguStr + " AND ADI LIKE " + SqlVtIslem.SqlKolonEkle(adi);
                }
                SorguStr += " ORDER BY ADI";
            }
            // Any other search value leaves only the ID and KODU checks in place and adds no ORDER
            // BY, so row order is whatever the database returns.
            DataTable Dt = VtIslem.ExecuteReader(SorguStr);
            if (Dt.Rows.Count > 0)
            {
                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    Deger = new SbtMuafiyetCL();
                    Deger = OkuId(ObjeDonustur.KentLong(Dt.Rows[i]["ID"]));
                    Liste.Add(Deger);
                }
            }
            return Liste;
        }
        /// <summary>
        /// Same searches as Liste, returned as a DataTable without a per-row OkuId. The numbering
        /// is different here: 2 filters by declaration type when paramBeyanTipi is above zero, 3 is
        /// the name prefix match, and 4 is the contains match.
        /// </summary>
        public DataTable MuafiyetListe(int paramAramaTuru, long paramKodu, long paramBeyanTipi, string paramAdi)
        {
            int aramaTuru = paramAramaTuru;
            long kodu = paramKodu;
            string adi = paramAdi;
            int stringUzunluk = 0;
            string SorguStr = "Select ID, KODU, BEYANTIPI,ADI, INDIRIMORANI, INDIRIMTUTARI, KOYDENMAHALLLEDONUS,MUAFSURE " +
                        " FROM SBTMUAFIYET WHERE ID > 0 AND KODU > 0 ";
            if (aramaTuru == 1)
            {
                if (kodu > 0)
                    SorguStr = SorguStr + " AND KODU >= " + SqlVtIslem.SqlKolonEkle(kodu);
                SorguStr += " ORDER BY KODU";
            }
            if (aramaTuru == 2)
            {
                if (paramBeyanTipi > 0)
                    SorguStr = SorguStr + " AND BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(paramBeyanTipi);
                SorguStr += " ORDER BY KODU";
            }
            if (aramaTuru == 3)
            {
                if (adi.Length > 0)
                {
                    stringUzunluk = adi.Length;
                    SorguStr = SorguStr + " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(stringUzunluk) + ") = " + SqlVtIslem.SqlKolonEkle(adi);
                }
                SorguStr += " ORDER BY ADI";
            }
            if (aramaTuru == 4)
            {
                if (adi.Length > 0)
                {
                    adi = "%" + adi + "%";
                    SorguStr = SorguStr + " AND ADI LIKE " + SqlVtIslem.SqlKolonEkle(adi);
                }
                SorguStr += " ORDER BY ADI";
            }
            DataTable Dt = VtIslem.ExecuteReader(SorguStr);
            // Naming the table is needed before a DataTable can be serialized.
            Dt.TableName = "SBTMUAFIYET";
            return Dt;
        }
    }
}
