/*
 * Reads, saves and deletes rows of the TAHSKASATEMINAT table, and builds small fixed lookup
 * tables. OkuId copies one row's columns onto a TahsilatKasaTeminatCL. OkuKey finds a row's ID by
 * its TAHSKASAID and ISLEMNO pair and then hands that ID to OkuId. Kayit uses OkuId to choose
 * between inserting and updating: a new row is created through VtIslem.VtDorlezaId, and then the
 * object's fields are written with GetUpdate. Iptal updates the audit columns and deletes the row
 * inside one TransactionScope, so either both changes are kept or neither is. The three lookup
 * methods build their tables in memory and never touch the database.
 */
using System.Data;
using Tahsilat.Lib.CLib;
using BelmeRo.WS.Vt;
using Kent.Common;
using System.Transactions;
using Oracle.DataAccess.Client;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;

namespace Tahsilat.WS.CIslem
{
    public class TahsilatKasaTeminatCI
    {
        /// <summary>
        /// Returns a new, empty object with KayitVarmi false when no row matches. The ID &gt; 0
        /// condition means an id of 0 or below always gives that empty result.
        /// </summary>
        public TahsilatKasaTeminatCL OkuId(long id)
        {
            TahsilatKasaTeminatCL vKasaTeminat = new TahsilatKasaTeminatCL();
            string vSql = @"Select * FROM TAHSKASATEMINAT WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable vTablo = null;
            vTablo = VtIslem.ExecuteReader(vSql);
            if (vTablo.Rows.Count > 0)
            {
                // Each row found overwrites the same object, so if several rows matched, the last
                // row's values would be the ones kept.
                for (int i = 0; i < vTablo.Rows.Count; i++)
                {
                    vKasaTeminat.KayitVarmi = true;
                    // Each assignment is written inside the SetDegisenler call, so the property is
                    // set and the same value is passed to SetDegisenler in one step; every column
                    // read here is handled the same way.
                    vKasaTeminat.SetDegisenler(vKasaTeminat.Id = ObjeDonustur.KentDbLong(vTablo.Rows[i]["ID"]));
                    vKasaTeminat.SetDegisenler(vKasaTeminat.KasaId = ObjeDonustur.KentDbLong(vTablo.Rows[i]["TAHSKASAID"]));
                    vKasaTeminat.SetDegisenler(vKasaTeminat.IslemNo = ObjeDonustur.KentDbLong(vTablo.Rows[i]["ISLEMNO"]));
                    vKasaTeminat.SetDegisenler(vKasaTeminat.IslemTarihi = ObjeDonustur.KentDbDate(vTablo.Rows[i]["ISLEMTARIHI"]));
                    vKasaTeminat.SetDegisenler(vKasaTeminat.BankaId = ObjeDonustur.KentDbLong(vTablo.Rows[i]["SBTBANKAID"]));
                    vKasaTeminat.SetDegisenler(vKasaTeminat.TeslimEden = ObjeDonustur.KentDbString(vTablo.Rows[i]["TESLIMEDEN"]));
                    vKasaTeminat.SetDegisenler(vKasaTeminat.HangiIsIcinAlindigi = ObjeDonustur.KentDbString(vTablo.Rows[i]["HANGIISICINALINDIGI"]));
                    vKasaTeminat.SetDegisenler(vKasaTeminat.IsinBslTarihi = ObjeDonustur.KentDbDate(vTablo.Rows[i]["ISINBSLTARIHI"]));
                    vKasaTeminat.SetDegisenler(vKasaTeminat.IsinBtsTarihi = ObjeDonustur.KentDbDate(vTablo.Rows[i]["ISINBTSTARIHI"]));
                    vKasaTeminat.SetDegisenler(vKasaTeminat.TemMekBslTarihi = ObjeDonustur.KentDbDate(vTablo.Rows[i]["TEMMEKBSLTARIHI"]));
                    vKasaTeminat.SetDegisenler(vKasaTeminat.TemMekBtsTarihi = ObjeDonustur.KentDbDate(vTablo.Rows[i]["TEMMEKBTSTARIHI"]));
                    vKasaTeminat.SetDegisenler(vKasaTeminat.TemIsKoduId = ObjeDonustur.KentDbLong(vTablo.Rows[i]["TAHSKASATEMINATISTANITIMIID"]));
                    vKasaTeminat.SetDegisenler(vKasaTeminat.TemMekTarihi = ObjeDonustur.KentDbDate(vTablo.Rows[i]["TEMINATMEKTARIHI"]));
                    vKasaTeminat.SetDegisenler(vKasaTeminat.TemMekNosu = ObjeDonustur.KentDbString(vTablo.Rows[i]["TEMINATMEKNOSU"]));
                    vKasaTeminat.SetDegisenler(vKasaTeminat.TemMekTutar = ObjeDonustur.KentDbDecimal(vTablo.Rows[i]["TEMMEKTUTAR"]));
                    vKasaTeminat.SetDegisenler(vKasaTeminat.TemMekAciklama = ObjeDonustur.KentDbString(vTablo.Rows[i]["TEMINATMEKACIKLAMA"]));
                    vKasaTeminat.SetDegisenler(vKasaTeminat.TemMekTuru = ObjeDonustur.KentDbInt(vTablo.Rows[i]["TEMMEKTURU"]));
                    vKasaTeminat.SetDegisenler(vKasaTeminat.TemMekCinsi = ObjeDonustur.KentDbInt(vTablo.Rows[i]["TEMMEKCINSI"]));
                    vKasaTeminat.SetDegisenler(vKasaTeminat.IadeTarihi = ObjeDonustur.KentDbDate(vTablo.Rows[i]["IADETARIHI"]));
                    vKasaTeminat.SetDegisenler(vKasaTeminat.IadeAciklama = ObjeDonustur.KentDbString(vTablo.Rows[i]["IADEACIKLAMA"]));
                    vKasaTeminat.SetDegisenler(vKasaTeminat.IadeSekli = ObjeDonustur.KentDbInt(vTablo.Rows[i]["IADESEKLI"]));
                    vKasaTeminat.SetDegisenler(vKasaTeminat.LogIslemNo = ObjeDonustur.KentDbString(vTablo.Rows[i]["LOGISLEMNO"]));
                    vKasaTeminat.SetDegisenler(vKasaTeminat.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(vTablo.Rows[i]["ILKKAYITKULLANICIID"]));
                    vKasaTeminat.SetDegisenler(vKasaTeminat.SonKayitKullaniciId = ObjeDonustur.KentDbLong(vTablo.Rows[i]["SONKAYITKULLANICIID"]));
                    vKasaTeminat.SetDegisenler(vKasaTeminat.IlkKayitTarihi = ObjeDonustur.KentDbDate(vTablo.Rows[i]["ILKKAYITTARIHI"]));
                    vKasaTeminat.SetDegisenler(vKasaTeminat.SonKayitTarihi = ObjeDonustur.KentDbDate(vTablo.Rows[i]["SONKAYITTARIHI"]));
                    vKasaTeminat.SetDegisenler(vKasaTeminat.LinkId = ObjeDonustur.KentDbLong(vTablo.Rows[i]["LINKID"]));
                }
            }
            return vKasaTeminat;
        }
        /// <summary>
        /// Finds the ID for the TAHSKASAID/ISLEMNO pair and loads the full row through OkuId. With
        /// no match, the empty object with KayitVarmi false is returned. If several rows share the
        /// pair, each is loaded in turn and only the last one is returned.
        /// </summary>
        public TahsilatKasaTeminatCL OkuKey(long pKasaId, long pIslemNo)
        {
            TahsilatKasaTeminatCL vKasaTeminat = new TahsilatKasaTeminatCL();
            string vSql = @"Select ID FROM TAHSKASATEMINAT WHERE ID > 0
                            AND TAHSKASAID = " + SqlVtIslem.SqlKolonEkle(pKasaId) + @"
                            AND ISLEMNO = " + SqlVtIslem.SqlKolonEkle(pIslemNo);
            DataTable vTablo = null;
            vTablo = VtIslem.ExecuteReader(vSql);
            if (vTablo.Rows.Count > 0)
            {
                for (int i = 0; i < vTablo.Rows.Count; i++)
                {
                    vKasaTeminat = OkuId(ObjeDonustur.KentLong(vTablo.Rows[i]["ID"]));
                }
            }
            return vKasaTeminat;
        }
        /// <summary>
        /// Returns the highest ISLEMNO among rows of the given kasa that have a positive ID. What
        /// it returns for a kasa with no rows depends on how KentLong converts the NULL that MAX
        /// gives.
        /// </summary>
        public long OkuSonIslemNo(long pKasaId)
        {
            long vSonIslemNo = 0;
            string vSql = @"Select MAX(ISLEMNO) AS SONISLEMNO FROM TAHSKASATEMINAT WHERE ID > 0 
                                   AND TAHSKASAID = " + SqlVtIslem.SqlKolonEkle(pKasaId);
            vSonIslemNo = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(vSql));
            return vSonIslemNo;
        }
        /// <summary>
        /// Treats the record as existing only when pIslem.Id is positive and OkuId actually finds
        /// that row. An Id that is set but not found in the table goes down the insert path.
        /// </summary>
        public TahsilatKasaTeminatCL Kayit(TahsilatKasaTeminatCL pIslem, ServisIstek paramIstek)
        {
            string vSql = "";
            TahsilatKasaTeminatCL vVtNesne = new TahsilatKasaTeminatCL();
            bool vKayitVarmi = false;
            // Kayit var mi?
            if (pIslem.Id > 0)
            {
                vVtNesne = OkuId(pIslem.Id); 
                vKayitVarmi = vVtNesne.KayitVarmi;
            }
            vVtNesne = new TahsilatKasaTeminatCL();
            // From this line vVtNesne is the caller's pIslem object itself, so every change below,
            // including the new Id and IslemNo on insert, also shows up in the object the caller
            // passed in.
            vVtNesne = pIslem;
            vVtNesne.SetDegisenler(vVtNesne.LogIslemNo = pIslem.LogIslemNo);

            // The last-change user, date and LinkId always come from the request and replace
            // whatever values the caller supplied.
            vVtNesne.SetDegisenler(vVtNesne.SonKayitKullaniciId = paramIstek.KullaniciId);
            vVtNesne.SetDegisenler(vVtNesne.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih));

            vVtNesne.SetDegisenler(vVtNesne.LinkId = paramIstek.LinkNo);

            // The first-record columns are passed to SetDegisenlerBosalt by column name. On insert
            // they are written through VtDorlezaId below, using the request's user and system
            // date.
            vVtNesne.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            vVtNesne.SetDegisenlerBosalt("ILKKAYITTARIHI");
            // KayitEdildimi stays false unless the update at the end runs without throwing.
            vVtNesne.KayitEdildimi = false;

            // VtDorlezaId writes the row with its key and audit columns. It returns the new
            // primary key and a sequence number.
            if (vKayitVarmi == false)
            {
                // Yeni kayıt için ID bul
                KentIdReturn vVtAlanBul = new KentIdReturn();

                // Yeni Kayıt
                vVtAlanBul = VtIslem.VtDorlezaId("TAHSKASATEMINAT", new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyArttir,
                                                    new System.Collections.Generic.List<KentColumn>
                                                    {   new KentColumn { ColAd = "TAHSKASAID", ColValue = vVtNesne.KasaId }, 
                                                        new KentColumn { ColAd = "ISLEMNO", ColValue = vVtNesne.IslemNo },},
                                                    new System.Collections.Generic.List<KentColumn>
                                                    {   new KentColumn { ColAd = "ISLEMTARIHI", ColValue = vVtNesne.IslemTarihi}, 
                                                        new KentColumn { ColAd = "SBTBANKAID", ColValue = vVtNesne.BankaId}, 
                                                        new KentColumn { ColAd = "TAHSKASATEMINATISTANITIMIID", ColValue = vVtNesne.TemIsKoduId},

                                                        new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                                                        new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                                                        new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                                                        new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih},

                                                        new KentColumn { ColAd = "LOGISLEMNO", ColValue = pIslem.LogIslemNo}
                                                    });
                // The returned key and sequence value replace Id and IslemNo. Any IslemNo the
                // caller set for a new record is therefore overwritten, and the following
                // GetUpdate works on the row that was just inserted.
                vVtNesne.SetDegisenler(vVtNesne.Id = vVtAlanBul.PkValue);

                vVtNesne.SetDegisenler(vVtNesne.IslemNo = ObjeDonustur.KentLong(vVtAlanBul.UiValue));
            }
            // Both new and existing records finish with this statement, which GetUpdate builds
            // from the object. It runs outside any TransactionScope, so an insert done by
            // VtDorlezaId is not rolled back if this statement fails.
            vSql = vVtNesne.GetUpdate();
            VtIslem.ExecuteNonQuery(vSql);
            vVtNesne.KayitEdildimi = true;
            return vVtNesne;
        }
        /// <summary>
        /// When Id is 0 or below, nothing is run and a new object is returned with IptalEdildimi
        /// left unset. Otherwise the row is loaded first, so that on failure the loaded record can
        /// be returned carrying the error text.
        /// </summary>
        public TahsilatKasaTeminatCL Iptal(TahsilatKasaTeminatCL pIslem, ServisIstek paramIstek)
        {
            string vSql = "";
            TahsilatKasaTeminatCL vVtNesne = new TahsilatKasaTeminatCL();
            if (ObjeDonustur.KentLong(pIslem.Id) > 0)
            {
                vVtNesne = OkuId(pIslem.Id);
                using (TransactionScope tScope = new TransactionScope())
                { // Transaction
                    try
                    {
                        // The audit columns are stamped with the request's user and date and with
                        // the caller's LogIslemNo before the row is deleted. Both statements run
                        // in the same transaction scope.
                        vSql = @"UPDATE TAHSKASATEMINAT
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(pIslem.Id);
                        vSql = string.Format(vSql, SqlVtIslem.SqlKolonEkle(pIslem.LogIslemNo), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                        VtIslem.ExecuteNonQuery(vSql);
                    }
                    catch (OracleException ex)
                    {
                        // The scope is disposed without Complete, so nothing done inside it is
                        // committed. SonucAciklama is set to KentHata's text for the Oracle error
                        // number, or to the fixed message when GetHata returns null.
                        tScope.Dispose();
                        vVtNesne.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                        return vVtNesne;
                    }
                    try
                    {
                        vSql = @"Delete FROM TAHSKASATEMINAT WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(pIslem.Id);
                        VtIslem.ExecuteNonQuery(vSql);
                    }
                    catch (OracleException ex)
                    {
                        // Disposing here also discards the audit update that already ran, since
                        // Complete has not been called yet.
                        tScope.Dispose();
                        vVtNesne.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                        return vVtNesne;
                    }
                    // Complete is reached only after both the update and the delete have
                    // succeeded, and the changes are committed when the using block ends.
                    tScope.Complete();
                } // Transaction
                // On success the caller gets a fresh object whose only meaningful value is
                // IptalEdildimi set to true; none of the deleted row's fields are returned.
                vVtNesne = new TahsilatKasaTeminatCL();
                vVtNesne.IptalEdildimi = true;
            }
            return vVtNesne;
        }

        /// <summary>
        /// Builds a fixed TEMINATTURU table with three ID/ADI rows (1 to 3) and no database read;
        /// the table name is set so callers can find it by that name.
        /// </summary>
        public DataTable TeminatTuru()
        {
            DataTable dtTeminatTuru = new DataTable();
            dtTeminatTuru.Columns.Add("ID", typeof(int));
            dtTeminatTuru.Columns.Add("ADI", typeof(string));
            dtTeminatTuru.Rows.Add(1, "Banka");
            dtTeminatTuru.Rows.Add(2, "Nakit");
            dtTeminatTuru.Rows.Add(3, "Hazine");
            dtTeminatTuru.TableName = "TEMINATTURU";
            return dtTeminatTuru;
        }

        /// <summary>
        /// Builds a fixed TEMINATCINSI table with two ID/ADI rows, IDs 1 and 2.
        /// </summary>
        public DataTable TeminatCinsi()
        {
            DataTable dtTeminatCinsi = new DataTable();
            dtTeminatCinsi.Columns.Add("ID", typeof(int));
            dtTeminatCinsi.Columns.Add("ADI", typeof(string));
            dtTeminatCinsi.Rows.Add(1, "Kesin Kati Teminat");
            dtTeminatCinsi.Rows.Add(2, "Geçici Teminat");
            dtTeminatCinsi.TableName = "TEMINATCINSI";
            return dtTeminatCinsi;
        }

        /// <summary>
        /// Builds a fixed TEMINATIADE table. Row 0 holds a prompt text rather than a return choice,
        /// and IDs 1 and 2 are the actual options.
        /// </summary>
        public DataTable TeminatIade()
        {
            DataTable dtTeminatIade = new DataTable();
            dtTeminatIade.Columns.Add("ID", typeof(int));
            dtTeminatIade.Columns.Add("ADI", typeof(string));
            dtTeminatIade.Rows.Add(0, "İade Seçiniz");
            dtTeminatIade.Rows.Add(1, "İade Bankaya");
            dtTeminatIade.Rows.Add(2, "İade Şahıs");
            dtTeminatIade.TableName = "TEMINATIADE";
            return dtTeminatIade;
        }
    }
}
