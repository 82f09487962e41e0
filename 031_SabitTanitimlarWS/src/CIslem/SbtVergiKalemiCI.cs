/*
 * Reads, saves, deletes and lists tax item records in the SBTVERGIKALEMI table through SQL strings
 * built with SqlVtIslem.SqlKolonEkle and run by VtIslem. OkuId is the one place that maps a row to
 * an SbtVergiKalemiCL, and it also fills group and budget-code names with further lookups. The
 * key, declaration-type, navigation and list methods first find matching IDs and then call OkuId
 * for each one. Kayit creates a row through VtDorlezaId when no stored item is found and then
 * writes the fields through the object's GetUpdate SQL. SabitVergiKalemiYukle inserts a fixed set
 * of items whose IDs are not yet found.
 */
using System;
using System.Data;
using System.Transactions;

using Oracle.DataAccess.Client;
using System.Collections.Generic;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using Kent.Common;
using BelmeRo.Lib.CIstek;
using SabitTanitimlar.Lib.CLib;


namespace SabitTanitimlar.WS.CIslem
{
    /// <summary>
    /// Has no fields, so every call starts from a fresh state. Each method opens its own queries,
    /// and only Iptal wraps its statements in a transaction.
    /// </summary>
    public class SbtVergiKalemiCI
    {
        #region Okuma
        /// <summary>
        /// Returns an empty SbtVergiKalemiCL with KayitVarmi left at its default when no row
        /// matches. Otherwise the object is filled column by column and the group and three
        /// budget-code names are attached.
        /// </summary>
        public SbtVergiKalemiCL OkuId(long id)
        {
            SbtVergiKalemiCL VergiKalemi = new SbtVergiKalemiCL();
            // The ID > 0 AND KODU > 0 filter hides rows with a zero or negative ID or code. A
            // stored row with KODU 0 therefore reads as not found.
            string sSql = @"Select * FROM SBTVERGIKALEMI WHERE ID > 0 AND KODU > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dtKayit = null;
            dtKayit = VtIslem.ExecuteReader(sSql);
            if (dtKayit.Rows.Count > 0)
            {
                // Each pass overwrites the same object. If several rows matched, the values of the
                // last row remain.
                for (int i = 0; i < dtKayit.Rows.Count; i++)
                {
                    VergiKalemi.KayitVarmi = true;
                    // Each assignment expression's value is passed to SetDegisenler, which the
                    // Kayit path relies on when GetUpdate builds its SQL from these fields.
                    VergiKalemi.SetDegisenler(VergiKalemi.Id = ObjeDonustur.KentDbLong(dtKayit.Rows[i]["ID"]));
                    VergiKalemi.SetDegisenler(VergiKalemi.Kodu = ObjeDonustur.KentDbLong(dtKayit.Rows[i]["KODU"]));
                    VergiKalemi.SetDegisenler(VergiKalemi.Adi = ObjeDonustur.KentDbString(dtKayit.Rows[i]["ADI"]));
                    VergiKalemi.SetDegisenler(VergiKalemi.VergiTuru = ObjeDonustur.KentDbInt(dtKayit.Rows[i]["VERGITURU"]));
                    VergiKalemi.SetDegisenler(VergiKalemi.Tahakkuklumu = ObjeDonustur.KentDbInt(dtKayit.Rows[i]["TAHAKKUKLUMU"]));
                    VergiKalemi.SetDegisenler(VergiKalemi.Carpan = ObjeDonustur.KentDbDecimal(dtKayit.Rows[i]["CARPAN"]));
                    VergiKalemi.SetDegisenler(VergiKalemi.Bolen = ObjeDonustur.KentDbInt(dtKayit.Rows[i]["BOLEN"]));
                    VergiKalemi.SetDegisenler(VergiKalemi.GecikmeAlinirmi = ObjeDonustur.KentDbInt(dtKayit.Rows[i]["GECIKMEALINIRMI"]));
                    VergiKalemi.SetDegisenler(VergiKalemi.GecikmeTipi = ObjeDonustur.KentDbInt(dtKayit.Rows[i]["GECIKMETIPI"]));
                    VergiKalemi.SetDegisenler(VergiKalemi.AylikGecikmeOrani = ObjeDonustur.KentDbDecimal(dtKayit.Rows[i]["AYLIKGECIKMEORANI"]));
                    VergiKalemi.SetDegisenler(VergiKalemi.GecikmeHesapSekli = ObjeDonustur.KentDbInt(dtKayit.Rows[i]["GECIKMEHESAPSEKLI"]));
                    VergiKalemi.SetDegisenler(VergiKalemi.KdvDurumu = ObjeDonustur.KentDbInt(dtKayit.Rows[i]["KDVDURUMU"]));
                    VergiKalemi.SetDegisenler(VergiKalemi.KdvOrani = ObjeDonustur.KentDbDecimal(dtKayit.Rows[i]["KDVORANI"]));
                    VergiKalemi.SetDegisenler(VergiKalemi.YeniYilArtisiYapilirmi = ObjeDonustur.KentDbInt(dtKayit.Rows[i]["YENIYILAARTISIYAPILIRMI"]));
                    VergiKalemi.SetDegisenler(VergiKalemi.BeyanAnaGelirmi = ObjeDonustur.KentDbInt(dtKayit.Rows[i]["BEYANANAGELIRIMI"]));
                    VergiKalemi.SetDegisenler(VergiKalemi.TaksitSayisi = ObjeDonustur.KentDbInt(dtKayit.Rows[i]["TAKSITSAYISI"]));
                    VergiKalemi.SetDegisenler(VergiKalemi.ThkTarihineGunEkle = ObjeDonustur.KentDbInt(dtKayit.Rows[i]["THKTARIHINEGUNEKLE"]));
                    VergiKalemi.SetDegisenler(VergiKalemi.VadeTarihiAyinSonIsGunu = ObjeDonustur.KentDbInt(dtKayit.Rows[i]["VADETARIHIAYINSONISGUNU"]));
                    VergiKalemi.SetDegisenler(VergiKalemi.VadeTarihiAyinSonGunu = ObjeDonustur.KentDbInt(dtKayit.Rows[i]["VADETARIHIAYINSONGUNU"]));
                    VergiKalemi.SetDegisenler(VergiKalemi.PesinOdemeIndirimiVarmi = ObjeDonustur.KentDbInt(dtKayit.Rows[i]["PESINODEMEINDIRIMIUYGULANIR"]));    // (Varmi=1, Yokmu=0)
                    VergiKalemi.SetDegisenler(VergiKalemi.PesinOdemeOpsiyonGunu = ObjeDonustur.KentDbInt(dtKayit.Rows[i]["PESINODEMEINDIRIMIOPSIYONGUN"]));
                    VergiKalemi.SetDegisenler(VergiKalemi.PesinOdemeIndirimOrani = ObjeDonustur.KentDbInt(dtKayit.Rows[i]["PESINODEMEINDIRIMORANI"]));
                    VergiKalemi.SetDegisenler(VergiKalemi.SgkGonderilir = ObjeDonustur.KentDbInt(dtKayit.Rows[i]["SGKGONDERILIR"]));
                    VergiKalemi.SetDegisenler(VergiKalemi.ReklamMuafAlani = ObjeDonustur.KentDbDecimal(dtKayit.Rows[i]["REKLAMMUAFALANI"]));
                    VergiKalemi.SetDegisenler(VergiKalemi.ReklamYuvarlama = ObjeDonustur.KentDbDecimal(dtKayit.Rows[i]["REKLAMYUVARLAMA"]));
                    VergiKalemi.SetDegisenler(VergiKalemi.VergiGrubuId = ObjeDonustur.KentDbLong(dtKayit.Rows[i]["SBTVERGIGRUBUID"]));
                    // The group name is set without SetDegisenler. Like the budget code and name
                    // fields below, it is filled from a separate lookup rather than from a column
                    // of this table.
                    SbtVergiGrubuCL VergiGrubu = new SbtVergiGrubuCI().OkuId(VergiKalemi.VergiGrubuId);
                    VergiKalemi.VergiGrubuAdi = VergiGrubu.Adi;
                    // One ButceKodu variable serves three lookups in turn: the main budget code,
                    // then the KDV code, then the delay code. Each lookup's Kodu and Adi are
                    // copied before the next lookup replaces the variable.
                    SbtButceKoduCL ButceKodu = new SbtButceKoduCL();
                    VergiKalemi.SetDegisenler(VergiKalemi.ButceKoduId = ObjeDonustur.KentDbLong(dtKayit.Rows[i]["SBTBUTCEKODUID"]));
                    ButceKodu = new SbtButceKoduCI().OkuId(VergiKalemi.ButceKoduId);
                    VergiKalemi.ButceKodu = ButceKodu.Kodu;
                    VergiKalemi.ButceAdi = ButceKodu.Adi;
                    VergiKalemi.SetDegisenler(VergiKalemi.ButceKdvKoduId = ObjeDonustur.KentDbLong(dtKayit.Rows[i]["SBTBUTCEKDVKODUID"]));
                    ButceKodu = new SbtButceKoduCI().OkuId(VergiKalemi.ButceKdvKoduId);
                    VergiKalemi.ButceKdvKodu = ButceKodu.Kodu;
                    VergiKalemi.ButceKdvAdi = ButceKodu.Adi;
                    VergiKalemi.SetDegisenler(VergiKalemi.ButceGecikmeKoduId = ObjeDonustur.KentDbLong(dtKayit.Rows[i]["SBTBUTCEGECIKMEKODUID"]));
                    ButceKodu = new SbtButceKoduCI().OkuId(VergiKalemi.ButceGecikmeKoduId);
                    VergiKalemi.ButceGecikmeKodu = ButceKodu.Kodu;
                    VergiKalemi.ButceGecikmeAdi = ButceKodu.Adi;
                    VergiKalemi.SetDegisenler(VergiKalemi.VergiPasif = ObjeDonustur.KentDbInt(dtKayit.Rows[i]["VERGIPASIF"]));
                    VergiKalemi.SetDegisenler(VergiKalemi.YapilandirGirmez = ObjeDonustur.KentDbInt(dtKayit.Rows[i]["YAPILANDIRGIRMEZ"]));
                    VergiKalemi.SetDegisenler(VergiKalemi.LogIslemNo = ObjeDonustur.KentDbString(dtKayit.Rows[i]["LOGISLEMNO"]));
                    VergiKalemi.SetDegisenler(VergiKalemi.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dtKayit.Rows[i]["ILKKAYITKULLANICIID"]));
                    VergiKalemi.SetDegisenler(VergiKalemi.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dtKayit.Rows[i]["SONKAYITKULLANICIID"]));
                    VergiKalemi.SetDegisenler(VergiKalemi.IlkKayitTarihi = ObjeDonustur.KentDbDate(dtKayit.Rows[i]["ILKKAYITTARIHI"]));
                    VergiKalemi.SetDegisenler(VergiKalemi.SonKayitTarihi = ObjeDonustur.KentDbDate(dtKayit.Rows[i]["SONKAYITTARIHI"]));
                    VergiKalemi.SetDegisenler(VergiKalemi.LinkId = ObjeDonustur.KentDbLong(dtKayit.Rows[i]["LINKID"]));
                }
            }
            // Callers must check KayitVarmi rather than null, because an object is always
            // returned.
            return VergiKalemi;
        }

        /// <summary>
        /// Resolves a code to an ID and then reads the full item through OkuId. If several rows
        /// share the code, the last ID read wins.
        /// </summary>
        public SbtVergiKalemiCL OkuKey(long kodu)
        {
            SbtVergiKalemiCL VergiKalemi = new SbtVergiKalemiCL();
            string sSql = @"Select ID FROM SBTVERGIKALEMI WHERE ID > 0 AND KODU > 0 AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dtKayit = null;
            dtKayit = VtIslem.ExecuteReader(sSql);
            if (dtKayit.Rows.Count > 0)
            {
                for (int i = 0; i < dtKayit.Rows.Count; i++)
                {
                    VergiKalemi = OkuId(ObjeDonustur.KentLong(dtKayit.Rows[i]["ID"]));
                }
            }
            return VergiKalemi;
        }

        /// <summary>
        /// Returns the item with the given code only if SBTBEYANTIPIVERGIKALEMI links it to the
        /// given declaration type. Otherwise an empty object is returned, so this also works as a
        /// membership check.
        /// </summary>
        public SbtVergiKalemiCL VergiKalemiBeyanTipineGoreOkuKey(int beyanTipi, long kodu)
        {
            SbtVergiKalemiCL VergiKalemi = new SbtVergiKalemiCL();
            string sSql = @"Select V.ID AS ID FROM SBTVERGIKALEMI V, SBTBEYANTIPIVERGIKALEMI BT WHERE V.ID > 0 AND BT.ID > 0 ";
            sSql += " AND V.ID = BT.SBTVERGIKALEMIID ";
            sSql += " AND BT.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(beyanTipi);
            sSql += " AND V.KODU = " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dtKayit = null;
            dtKayit = VtIslem.ExecuteReader(sSql);
            if (dtKayit.Rows.Count > 0)
            {
                for (int i = 0; i < dtKayit.Rows.Count; i++)
                {
                    VergiKalemi = OkuId(ObjeDonustur.KentLong(dtKayit.Rows[i]["ID"]));
                }
            }
            return VergiKalemi;
        }

        /// <summary>
        /// Same join as the key variant, but it matches on the item ID. For an existing ID it
        /// returns an empty object whenever the item is not linked to that declaration type.
        /// </summary>
        public SbtVergiKalemiCL VergiKalemiBeyanTipineGoreOkuId(int beyanTipi, long id)
        {
            SbtVergiKalemiCL VergiKalemi = new SbtVergiKalemiCL();
            string sSql = @"Select V.ID AS ID FROM SBTVERGIKALEMI V, SBTBEYANTIPIVERGIKALEMI BT WHERE V.ID > 0 AND BT.ID > 0 ";
            sSql += " AND V.ID = BT.SBTVERGIKALEMIID ";
            sSql += " AND BT.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(beyanTipi);
            sSql += " AND V.ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dtKayit = null;
            dtKayit = VtIslem.ExecuteReader(sSql);
            if (dtKayit.Rows.Count > 0)
            {
                for (int i = 0; i < dtKayit.Rows.Count; i++)
                {
                    VergiKalemi = OkuId(ObjeDonustur.KentLong(dtKayit.Rows[i]["ID"]));
                }
            }
            return VergiKalemi;
        }


        /// <summary>
        /// Same as VergiKalemiBeyanTipineGoreOkuId except that the link table is
        /// SBTEKTAKKUKVERGIKALEMI. An item can therefore be found here and not there, or the
        /// reverse.
        /// </summary>
        public SbtVergiKalemiCL EKVergiKalemiBeyanTipineGoreOkuId(int beyanTipi, long id)
        {
            SbtVergiKalemiCL VergiKalemi = new SbtVergiKalemiCL();
            string sSql = @"Select V.ID AS ID FROM SBTVERGIKALEMI V, SBTEKTAKKUKVERGIKALEMI BT WHERE V.ID > 0 AND BT.ID > 0 ";
            sSql += " AND V.ID = BT.SBTVERGIKALEMIID ";
            sSql += " AND BT.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(beyanTipi);
            sSql += " AND V.ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dtKayit = null;
            dtKayit = VtIslem.ExecuteReader(sSql);
            if (dtKayit.Rows.Count > 0)
            {
                for (int i = 0; i < dtKayit.Rows.Count; i++)
                {
                    VergiKalemi = OkuId(ObjeDonustur.KentLong(dtKayit.Rows[i]["ID"]));
                }
            }
            return VergiKalemi;
        }

        /// <summary>
        /// Returns the highest positive code. Rows with zero or negative IDs or codes are ignored,
        /// as in OkuId.
        /// </summary>
        public Int64 OkuSonKod()
        {
            Int64 sonKod = 0;
            string sSql = "Select MAX(KODU) AS SONKODU FROM SBTVERGIKALEMI WHERE ID > 0 AND KODU > 0";
            sonKod = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sSql));
            return sonKod;
        }

        /// <summary>
        /// Returns true when at least one BVKTAHAKKUKDETAY row with a positive ID refers to the
        /// item. With no rows, MAX yields NULL, and the call returns false only if KentInt turns
        /// that into a non-positive number.
        /// </summary>
        public bool HareketGormusMu(long paramVergiKalemiId)
        {
            Int32 varmi = 0;
            string sSql = "Select MAX(ID) AS ID FROM BVKTAHAKKUKDETAY WHERE SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(paramVergiKalemiId);
            varmi = ObjeDonustur.KentInt(VtIslem.ExecuteScalar(sSql));
            if (varmi > 0)
                return true;
            else
                return false;
        }

        #endregion
        #region Guncelleme

        /// <summary>
        /// bYeni becomes true only when an item with a positive Id is found by OkuId. Otherwise a
        /// new row is created first, and both paths end with the same GetUpdate statement.
        /// </summary>
        public SbtVergiKalemiCL Kayit(SbtVergiKalemiCL paramVergiKalemi, ServisIstek paramIstek)
        {
            string sSql = "";
            SbtVergiKalemiCL VergiKalemi = new SbtVergiKalemiCL();
            bool bYeni = false;

            // An Id of zero or less skips the read, so such items always take the insert path.
            if (paramVergiKalemi.Id > 0)
            {
                VergiKalemi = OkuId(paramVergiKalemi.Id);
                bYeni = VergiKalemi.KayitVarmi;
            }

            // VergiKalemi now refers to the caller's own object, so the new object created on this
            // line is dropped. Every change below, including the generated Id and Kodu, also
            // appears on the object the caller passed in.
            VergiKalemi = new SbtVergiKalemiCL();
            VergiKalemi = paramVergiKalemi;

            // Assigns LogIslemNo to itself so that SetDegisenler receives its value for the
            // update.
            VergiKalemi.SetDegisenler(VergiKalemi.LogIslemNo = paramVergiKalemi.LogIslemNo);

            // The link number, last user and last date always come from the request, whatever the
            // caller put in these fields.
            VergiKalemi.SetDegisenler(VergiKalemi.LinkId = paramIstek.LinkNo);
            VergiKalemi.SetDegisenler(VergiKalemi.SonKayitKullaniciId = paramIstek.KullaniciId);
            VergiKalemi.SetDegisenler(VergiKalemi.SonKayitTarihi = paramIstek.SistemTarih);
            // The first-record user and date are cleared from the change list so that an update
            // never overwrites them. For new items they are set only by the VtDorlezaId insert.
            VergiKalemi.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            VergiKalemi.SetDegisenlerBosalt("ILKKAYITTARIHI");
            // KDV Butçe
            if (!(paramVergiKalemi.ButceKdvKoduId > 0))
                VergiKalemi.SetDegisenlerBosalt("SBTBUTCEKDVKODUID");
            // Gecikme Butçe
            if (!(paramVergiKalemi.ButceGecikmeKoduId > 0))
                VergiKalemi.SetDegisenlerBosalt("SBTBUTCEGECIKMEKODUID");

            // Becomes true only after the update statement has run. If that statement throws, the
            // caller's object is left with false.
            VergiKalemi.KayitEdildimi = false;

            // When the item is not found, a row is first created through VtDorlezaId with the ID
            // incremented. KODU is passed as a unique column, and the generated ID and unique
            // value come back in pkUi. The GetUpdate call below then fills in the remaining fields
            // on that row.
            if (bYeni == false)
            {
                // On this path a row with only the columns listed in VtDorlezaId exists before
                // GetUpdate runs. ADI and the other fields reach the row through the update.
                KentIdReturn pkUi = new KentIdReturn();
                pkUi = VtIslem.VtDorlezaId("SBTVERGIKALEMI",
                                new KentColumn() { ColAd = "ID", ColValue = 0 },
                                                     KentIdIslemTuru.IdArttirKeyArttir,
                                                     new List<KentColumn>()
                                                       {
                                                         new KentColumn() { ColAd="KODU", ColValue=VergiKalemi.Kodu}
                                                       },
                                                     new List<KentColumn>() 
                                                       { 
                                                         new KentColumn() { ColAd = "SBTVERGIGRUBUID", ColValue = VergiKalemi.VergiGrubuId },
                                                         new KentColumn() { ColAd = "SBTBUTCEKODUID", ColValue = VergiKalemi.ButceKoduId },
                                                         new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                                         new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                                         new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                                         new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                                         new KentColumn() { ColAd = "LOGISLEMNO", ColValue = paramVergiKalemi.LogIslemNo }       
                                                       }
                                                     );

                // The stored ID and code replace what the caller sent, so the update and the
                // returned object both use the values held in the new row.
                VergiKalemi.SetDegisenler(VergiKalemi.Id = pkUi.PkValue);
                VergiKalemi.SetDegisenler(VergiKalemi.Kodu = ObjeDonustur.KentLong(pkUi.UiValue));

            }

            // Runs for new and existing items alike. For a new item it targets the row created
            // just above, through the Id set from pkUi.
            sSql = VergiKalemi.GetUpdate();
            VtIslem.ExecuteNonQuery(sSql);
            VergiKalemi.KayitEdildimi = true;
            return VergiKalemi;
        }

        /// <summary>
        /// Deletes an item after stamping it with the log number, user and date, with both
        /// statements in one transaction. On success it returns a fresh object with only
        /// IptalEdildimi set, and on an Oracle error it returns the loaded item with SonucAciklama
        /// set.
        /// </summary>
        public SbtVergiKalemiCL Iptal(SbtVergiKalemiCL paramVergiKalemi, ServisIstek paramIstek)
        {
            string sSql = "";
            SbtVergiKalemiCL VergiKalemi = new SbtVergiKalemiCL();
            // An Id of zero or less skips all database work and returns an empty object with
            // IptalEdildimi at its default.
            if (ObjeDonustur.KentLong(paramVergiKalemi.Id) > 0)
            {
                // The item is loaded first so that an error path can return its data together with
                // the message.
                VergiKalemi = OkuId(paramVergiKalemi.Id);
                // Method içindeki tüm update deletele tek transaction içine alındı.
                using (TransactionScope scope = new TransactionScope())
                {
                    try
                    {
                        // The audit update runs before the delete in the same scope. If the delete
                        // fails, Complete is never called, so the audit update is rolled back as
                        // well.
                        sSql = string.Format(@"UPDATE SBTVERGIKALEMI
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramVergiKalemi.Id), SqlVtIslem.SqlKolonEkle(paramVergiKalemi.LogIslemNo), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));

                        VtIslem.ExecuteNonQuery(sSql);
                    }
                    catch (OracleException ex)
                    {
                        // Only OracleException is caught here. Any other exception leaves the
                        // method without a SonucAciklama.
                        VergiKalemi.SonucAciklama = ex.Message;
                        scope.Dispose();
                        return VergiKalemi;
                    }
                    try
                    {
                        sSql = @"Delete FROM SBTVERGIKALEMI WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramVergiKalemi.Id);
                        VtIslem.ExecuteNonQuery(sSql);
                    }
                    catch (OracleException ex)
                    {
                        // A null result from KentHata.GetHata for this Oracle error number falls
                        // back to the fixed text.
                        VergiKalemi.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                        scope.Dispose();
                        return VergiKalemi;
                    }
                    // Marks the scope as complete, so its work commits when the using block
                    // disposes it.
                    scope.Complete();
                }

                // The deleted item's data is not returned. Callers receive only the IptalEdildimi
                // flag.
                VergiKalemi = new SbtVergiKalemiCL();
                VergiKalemi.IptalEdildimi = true;
            }
            return VergiKalemi;
        }
        #endregion
        #region Konumlanma
        /// <summary>
        /// Finds the first, previous, next or last code, ordered by KODU. It returns only the code,
        /// plus KayitVarmi when that code is positive, so callers read the full item separately.
        /// </summary>
        public SbtVergiKalemiCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            SbtVergiKalemiCL VergiKalemi = new SbtVergiKalemiCL();
            string strSql = "";

            if (paramIslemTuru == "KAYITILK")
                strSql = @"Select MIN(KODU) AS KODU FROM SBTVERGIKALEMI WHERE ID > 0 AND KODU > 0 ";

            // The previous and next queries have no KODU > 0 bound. For stored codes 5, 8 and 12
            // with paramKodu 8, KAYITONCEKI gives 5 and KAYITSONRAKI gives 12, while from 5 the
            // previous query can only find codes below 5, including zero or negative ones.
            if (paramIslemTuru == "KAYITONCEKI")
                strSql = @"Select MAX(KODU) AS KODU FROM SBTVERGIKALEMI WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);

            if (paramIslemTuru == "KAYITSONRAKI")
                strSql = @"Select MIN(KODU) AS KODU FROM SBTVERGIKALEMI WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);

            if (paramIslemTuru == "KAYITSON")
                strSql = @"Select MAX(KODU) AS KODU FROM SBTVERGIKALEMI WHERE ID > 0 AND KODU > 0 ";

            // MAX and MIN without GROUP BY always return one row, holding NULL when nothing
            // matches. So the row check passes, and KayitVarmi depends only on the Kodu > 0 test
            // below.
            DataTable dt = VtIslem.ExecuteReader(strSql);
            if (dt.Rows.Count > 0)
            {
                VergiKalemi.Kodu = ObjeDonustur.KentLong(dt.Rows[0]["KODU"]);
                if (VergiKalemi.Kodu > 0)
                    VergiKalemi.KayitVarmi = true;
            }
            return VergiKalemi;
        }
        #endregion
        #region Listele
        /// <summary>
        /// Builds a list of full items, searching in one of three ways. Mode 1 lists codes from
        /// paramKodu upward, mode 2 matches names by prefix and mode 3 matches any part of the
        /// name. Any other mode lists every item with no ORDER BY.
        /// </summary>
        public List<SbtVergiKalemiCL> Liste(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            List<SbtVergiKalemiCL> returnListe = new List<SbtVergiKalemiCL>();
            SbtVergiKalemiCL VergiKalemi = new SbtVergiKalemiCL();
            int aramaTuru = paramAramaTuru;
            Int64 kodu = paramKodu;
            string adi = paramAdi;
            int nAdi = 0;

            string sSql = @"Select ID FROM SBTVERGIKALEMI WHERE ID > 0 AND KODU > 0 ";
            if (aramaTuru == 1)
            {
                // A code of zero or less adds no filter, so every item is listed in code order.
                if (kodu > 0)
                    sSql = sSql + " AND KODU >= " + SqlVtIslem.SqlKolonEkle(kodu);
                sSql += " ORDER BY KODU";
            }
            if (aramaTuru == 2)
            {
                // Oracle SUBSTR treats position 0 as 1, so for "Su" the test is SubStr(ADI, 0, 2)
                // = 'Su'. This matches "Su Tüketim Bedeli", and the comparison is case sensitive.
                if (adi.Length > 0)
                {
                    nAdi = adi.Length;
                    sSql = sSql + " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(nAdi) + ") = " + SqlVtIslem.SqlKolonEkle(adi);
                }
                sSql += " ORDER BY ADI";
            }
            if (aramaTuru == 3)
            {
                if (adi.Length > 0)
                {
                    // Wrapping the text in % signs matches it anywhere in ADI. Case still has to
                    // match.
                    adi = "%" + adi + "%";
                    sSql = sSql + " AND ADI LIKE " + SqlVtIslem.SqlKolonEkle(adi);
                }
                sSql += " ORDER BY ADI";
            }

            DataTable dt = VtIslem.ExecuteReader(sSql);
            if (dt.Rows.Count > 0)
            {
                // Each ID triggers a full OkuId call with its group and budget-code lookups, so
                // the query count grows with the number of matching items.
                foreach (DataRow dr in dt.Rows)
                {
                    VergiKalemi = new SbtVergiKalemiCL();
                    VergiKalemi = OkuId(ObjeDonustur.KentLong(dr["ID"]));
                    returnListe.Add(VergiKalemi);
                }
            }
            return returnListe;
        }
        /// <summary>
        /// Returns one joined DataTable for grids and pickers rather than item objects. Unlike
        /// Liste, it leaves out passive items, where VERGIPASIF is not 0, and it can restrict the
        /// items per user.
        /// </summary>
        public DataTable VergiKalemiDoldur(int paramAramaTuru, long paramKodu, string paramAdi, long KullaniciId)
        {
            int aramaTuru = paramAramaTuru;
            Int64 kodu = paramKodu;
            Int64 kullaniciId = KullaniciId;
            string adi = paramAdi;
            int nAdi = 0;
            // DECODE gives NULL for any VERGITURU or KDVDURUMU value it does not list. The LEFT
            // JOINs keep items whose budget or group IDs match nothing, leaving those name columns
            // NULL.
            string sSql = @" SELECT A.*,
                                    DECODE(VERGITURU,1,'Vergi',2,'Ceza',3,'Avans',4,'Adi Emanet',5,'Cari Geliri',
                                                     6,'Kişi Borcu',7,'Ücret',8,'Harç',9,'Alt Yapı',
                                                     10,'OtoPark',11,'Hal',12,'Kanuni Paylar'                                                       
                                          ) AS VERGITURUADI,
                                    DECODE(A.KDVDURUMU,1,'Dahil',2,'Hariç',3,'Yok') AS KDVDURUMUACIKLAMA,                                    
                                    B.KODU AS BUTCEKODU, B.ADI AS BUTCEADI, B.ADI||'('||B.KODU||')' BUTCEKODUADI ,BKDV.KODU KDVBUTCEKODU , BGEC.KODU GECBUTCEKODU , G.ADI VERGIGRUBUADI                                    
                             FROM SBTVERGIKALEMI A
                             LEFT JOIN SBTBUTCEKODU B ON A.SBTBUTCEKODUID = B.ID
                             LEFT JOIN SBTBUTCEKODU BKDV ON A.SBTBUTCEKDVKODUID = BKDV.ID
                             LEFT JOIN SBTBUTCEKODU BGEC ON A.SBTBUTCEGECIKMEKODUID = BGEC.ID
                             LEFT JOIN SBTVERGIGRUBU G ON G.ID=A.SBTVERGIGRUBUID
                             WHERE A.ID>0 AND A.KODU>0 AND NVL(VERGIPASIF,0)=0 ";

            if (aramaTuru == 1)
            {
                if (kodu > 0)
                {
                    // Mode 1 here matches one exact code, whereas Liste's mode 1 lists every code
                    // from the given one upward.
                    sSql = sSql + " AND A.KODU=" + SqlVtIslem.SqlKolonEkle(kodu);
                }
            }
            if (aramaTuru == 2)
            {
                if (adi.Length > 0)
                {
                    nAdi = adi.Length;
                    // Both sides are upper-cased, so "su" matches "Su Tüketim Bedeli". nAdi is set
                    // but not used in the SQL.
                    sSql = sSql + " AND UPPER(A.ADI) LIKE UPPER(" + SqlVtIslem.SqlKolonEkle("%" + ObjeDonustur.KentString(adi).ToUpper() + "%") + ") ";
                }
            }
            if (aramaTuru == 3)
            {
                if (kodu > 0)
                {
                    // KODU is compared as text starting with the code placed between the quotes.
                    // For a code rendered as 12, this matches 12, 120 and 1250.
                    sSql = sSql + " AND A.KODU LIKE '" + SqlVtIslem.SqlKolonEkle(kodu) + "%'";
                }
                if (adi.Length > 0)
                {
                    nAdi = adi.Length;
                    sSql = sSql + " AND UPPER(A.ADI) LIKE UPPER(" + SqlVtIslem.SqlKolonEkle("%" + ObjeDonustur.KentString(adi).ToUpper() + "%") + ") ";
                }


            }
            // A user ID of zero or less adds no filter. Otherwise only items for which the
            // database function returns 0 for this user are kept.
            if (KullaniciId > 0)
            {
                sSql = sSql + " AND FN_SBTKULANICIVERGIKALEMI(" + KullaniciId.ToString() + ",A.ID)=0 ";
            }

            sSql += "ORDER BY A.KODU";
            DataTable dt = VtIslem.ExecuteReader(sSql);
            // A DataTable returned from an ASMX web service needs a TableName to be serialized.
            dt.TableName = "SBTVERGIKALEMI";
            return dt;
        }
        /// <summary>
        /// Inserts a fixed list of items under the given IDs and codes, with default group, budget
        /// and delay values. Items already found by OkuId are left unchanged, so repeated calls add
        /// only the missing ones.
        /// </summary>
        public void SabitVergiKalemiYukle(ServisIstek paramIstek)
        {
            // Serves only as an in-memory list of seed rows, and in each row ID and KODU are
            // equal.
            DataTable dtVergiKalemi = new DataTable();
            dtVergiKalemi.Columns.Add("ID", typeof(System.Int64));
            dtVergiKalemi.Columns.Add("KODU", typeof(System.Int64));
            dtVergiKalemi.Columns.Add("ADI", typeof(System.String));

            dtVergiKalemi.Rows.Add(new object[] { 1, 1, "Bina Vergisi" });
            dtVergiKalemi.Rows.Add(new object[] { 2, 2, "Arsa Vergisi" });
            dtVergiKalemi.Rows.Add(new object[] { 3, 3, "Arazi Vergisi" });
            dtVergiKalemi.Rows.Add(new object[] { 4, 4, "Kültür Varlıkları Payı" });
            dtVergiKalemi.Rows.Add(new object[] { 5, 5, "Ek Vergisi 2003" });
            dtVergiKalemi.Rows.Add(new object[] { 6, 6, "Ek Vergisi 1999 Deprem" });
            dtVergiKalemi.Rows.Add(new object[] { 30, 30, "Su Tüketim Bedeli" });
            dtVergiKalemi.Rows.Add(new object[] { 31, 31, "Atık Su Bedeli" });
            dtVergiKalemi.Rows.Add(new object[] { 32, 32, "Bakım Bedeli" });
            dtVergiKalemi.Rows.Add(new object[] { 33, 33, "Evsel Atık Bedeli" });
            dtVergiKalemi.Rows.Add(new object[] { 34, 34, "Çevre Temizlik Vergisi(Su)" });
            dtVergiKalemi.Rows.Add(new object[] { 35, 35, "Küsürat Farkı" });
            dtVergiKalemi.Rows.Add(new object[] { 36, 36, "Su Kanalizasyon" });
            dtVergiKalemi.Rows.Add(new object[] { 37, 37, "Su Teminat Bedeli" });
            dtVergiKalemi.Rows.Add(new object[] { 38, 38, "Su Diğer Gelirler " });


            dtVergiKalemi.Rows.Add(new object[] { 50, 50, "Çevre Temizlik Vergisi" });

            dtVergiKalemi.Rows.Add(new object[] { 60, 60, "Yol Harcamalarına Katılım" });
            dtVergiKalemi.Rows.Add(new object[] { 61, 61, "Kanalizasyon Harcamalarına Katılım" });
            dtVergiKalemi.Rows.Add(new object[] { 62, 62, "Su Harcamalarına Katılım" });

            dtVergiKalemi.Rows.Add(new object[] { 70, 70, "Araç Çalışma Ruhsatı" });
            dtVergiKalemi.Rows.Add(new object[] { 71, 71, "Toptancı Hali Resmi(Hal Rüsum)" });
            dtVergiKalemi.Rows.Add(new object[] { 72, 72, "İdarı Para Cezası" });
            dtVergiKalemi.Rows.Add(new object[] { 73, 73, "Kabahaler Kanunu" });
            dtVergiKalemi.Rows.Add(new object[] { 74, 74, "İşgal Harcı" });
            dtVergiKalemi.Rows.Add(new object[] { 75, 75, "Eğlence Vergisi" });
            dtVergiKalemi.Rows.Add(new object[] { 76, 76, "Yangın Sigorta Vergisi" });
            dtVergiKalemi.Rows.Add(new object[] { 77, 77, "Ecmisil Kira Geliri" });
            dtVergiKalemi.Rows.Add(new object[] { 78, 78, "Yat Limanı Elektrik Geliri" });
            dtVergiKalemi.Rows.Add(new object[] { 79, 79, "Yat Limanı Kira Beyanı" });
            dtVergiKalemi.Rows.Add(new object[] { 80, 80, "Çöp İmha Ücreti" });
            dtVergiKalemi.Rows.Add(new object[] { 81, 81, "Ruhsat Ücreti (Aykome)" });
            dtVergiKalemi.Rows.Add(new object[] { 82, 82, "Zemin Açma Ücreti" });
            dtVergiKalemi.Rows.Add(new object[] { 83, 83, "Keşif Ücreti" });
            dtVergiKalemi.Rows.Add(new object[] { 84, 84, "Teknik Hizmet Kontrol Ücreti" });
            dtVergiKalemi.Rows.Add(new object[] { 85, 85, "İşyeri Açma İzi Harcı (Ruhsat  Ücretleri)" });
            dtVergiKalemi.Rows.Add(new object[] { 86, 86, "Tatil Günleri Çalışma Ruhsat Harcı" });
            dtVergiKalemi.Rows.Add(new object[] { 87, 87, "Vergi, Resim ve Harç Gecikme Faizi" });
            dtVergiKalemi.Rows.Add(new object[] { 88, 88, "Zamanında Ödenmeyen Ücret Gelirleri Faizi" });
            dtVergiKalemi.Rows.Add(new object[] { 89, 89, "Posta Tebligat Ücret" });
            dtVergiKalemi.Rows.Add(new object[] { 90, 90, "Tecil Taksitlendirme Yapılandırma" });
            dtVergiKalemi.Rows.Add(new object[] { 91, 91, "Tecil Faizi" });
            dtVergiKalemi.Rows.Add(new object[] { 92, 92, "Tecil Tefe Tüfe" });
            dtVergiKalemi.Rows.Add(new object[] { 93, 93, "Geçiş Hakkı" });
            dtVergiKalemi.Rows.Add(new object[] { 94, 94, "Otopark Harcı" });

            dtVergiKalemi.Rows.Add(new object[] { 100, 100, "I.  Usulsüzlük" });
            dtVergiKalemi.Rows.Add(new object[] { 101, 101, "II. Usulsüzlük" });

            dtVergiKalemi.Rows.Add(new object[] { 102, 102, "Vergi Ziya" });
            dtVergiKalemi.Rows.Add(new object[] { 103, 103, "Damga Vergisi" });
            dtVergiKalemi.Rows.Add(new object[] { 104, 104, "Eğitime Katkı Payı" });
            dtVergiKalemi.Rows.Add(new object[] { 105, 105, "Özel İşlem Vergisi" });
            dtVergiKalemi.Rows.Add(new object[] { 106, 106, "YTL Tahakkuk Atığı" });

            dtVergiKalemi.Rows.Add(new object[] { 500, 500, "Kiralar" });

            foreach (DataRow dr in dtVergiKalemi.Rows)
            {
                // ID and KODU are given explicitly here. KentIdIslemTuru.IdSabitKeyYok uses the ID as
                // given, whereas Kayit uses IdArttirKeyArttir to generate one.
                long id = ObjeDonustur.KentLong(dr["ID"]);
                long kodu = ObjeDonustur.KentLong(dr["KODU"]);
                string adi = ObjeDonustur.KentString(dr["ADI"]);
                SbtVergiKalemiCL VergiKalemi = new SbtVergiKalemiCL();
                // OkuId sees only rows with a positive ID and KODU. Every seed row satisfies that,
                // so an existing seed is detected by its ID.
                VergiKalemi = OkuId(id);

                if (VergiKalemi.KayitVarmi == false)
                {
                    KentIdReturn pkUi = new KentIdReturn();
                    // Group and main budget code are set to 1, and the three delay settings are
                    // set to 1. Columns not listed here take whatever the table provides.
                    pkUi = VtIslem.VtDorlezaId("SBTVERGIKALEMI",
                                    new KentColumn() { ColAd = "ID", ColValue = id },
                                                         KentIdIslemTuru.IdSabitKeyYok, null,
                                                         new List<KentColumn>() 
                                                       { 
                                                         new KentColumn() { ColAd="KODU", ColValue=kodu},
                                                         new KentColumn() { ColAd = "SBTVERGIGRUBUID", ColValue = 1 },
                                                         new KentColumn() { ColAd="ADI", ColValue=adi},
                                                         new KentColumn() { ColAd = "SBTBUTCEKODUID", ColValue = 1 },
                                                         new KentColumn() { ColAd = "GECIKMEALINIRMI", ColValue = 1 },
                                                         new KentColumn() { ColAd = "GECIKMETIPI", ColValue = 1 },
                                                         new KentColumn() { ColAd = "GECIKMEHESAPSEKLI", ColValue = 1 },
                                                         new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                                         new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                                         new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                                         new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih }
                                  }
                                  );
                }
            }
        }
        #endregion
    }
}
