/*
 * Reads, browses, saves and deletes rows of SULAMAPERSONEL, each keyed by an ID and a separate
 * positive KODU, together with a name and audit columns. OkuId is the single loader: OkuKey and
 * Liste find IDs and hand each one to it, while KayitKonumlan and OkuSonKod only compute KODU
 * values and leave loading to the caller. Kayit saves through the caller's own object and creates
 * the ID and KODU through VtDorlezaId for a new record. Iptal stamps the audit columns and then
 * deletes the row inside one TransactionScope. PersonelListe returns raw rows as a named DataTable
 * instead of objects.
 */
using System;
using System.Data;
using System.Transactions;
using GenThk.Lib.CLib;
using Kent.Common;
using BelmeRo.WS.Vt;
using BelmeRo.WS;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;

namespace GenThk.WS.CIslem
{
    /// <summary>
    ///  Kapsam : Sulama Personel Genel Ayarlar
    /// </summary>
public class SulamaPersonelCI
    {
        /// <summary>
        /// Belirlenen id'ye göre kaydı okur
        /// </summary>
        /// <param name="id">Id'si</param>
        /// <returns></returns>
        public SulamaPersonelCL OkuId(long id)
        {
            SulamaPersonelCL veriCL = new SulamaPersonelCL();

            string sSQL = "Select * FROM SULAMAPERSONEL " +
                          "WHERE ID > 0 AND KODU > 0 " +
                          "AND ID = " + SqlVtIslem.SqlKolonEkle(id);

            DataTable dt = VtIslem.ExecuteReader(sSQL);
            if (dt.Rows.Count > 0)
            {
                // Only the first row is used, and rows whose KODU is not above zero are never
                // found; KayitVarmi marks a found record.
                veriCL.KayitVarmi = true;
                veriCL.SetDegisenler(veriCL.Id = ObjeDonustur.KentLong(dt.Rows[0]["ID"]));
                veriCL.SetDegisenler(veriCL.Kodu = ObjeDonustur.KentLong(dt.Rows[0]["KODU"]));
                veriCL.SetDegisenler(veriCL.Adi = ObjeDonustur.KentString(dt.Rows[0]["ADI"]));
                veriCL.SetDegisenler(veriCL.LogIslemNo = ObjeDonustur.KentString(dt.Rows[0]["LOGISLEMNO"]));
                veriCL.SetDegisenler(veriCL.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[0]["ILKKAYITKULLANICIID"]));
                veriCL.SetDegisenler(veriCL.SonKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[0]["SONKAYITKULLANICIID"]));
                veriCL.SetDegisenler(veriCL.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[0]["ILKKAYITTARIHI"]));
                veriCL.SetDegisenler(veriCL.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[0]["SONKAYITTARIHI"]));
                veriCL.SetDegisenler(veriCL.LinkId = ObjeDonustur.KentLong(dt.Rows[0]["LINKID"]));
                // Log is computed only after every field is set, so it is built from the loaded
                // values.
                veriCL.Log = veriCL.GetLog();
            }
            return veriCL;
        }
        /// <summary>
        /// Belirlenen kodu göre kaydı okur
        /// </summary>
        /// <param name="kodu">Kodu</param>
        /// <returns></returns>
        public SulamaPersonelCL OkuKey(long kodu)
        {
            SulamaPersonelCL veriCL = new SulamaPersonelCL();

            string sSQL = "Select * FROM SULAMAPERSONEL " +
                          "WHERE ID > 0 AND KODU > 0 " +
                          "AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu);

            DataTable dt = VtIslem.ExecuteReader(sSQL);
            if (dt.Rows.Count > 0)
            {
                // This query supplies only the ID; the record itself comes from OkuId, so the same
                // KODU > 0 filter applies.
                veriCL = OkuId(ObjeDonustur.KentLong(dt.Rows[0]["ID"]));
            }
            return veriCL;
        }
        /// <summary>
        /// Son kaydın kodunu okur
        /// </summary>
        /// <returns></returns>
        public long OkuSonKod()
        {
            long kodu = 0;

            // The result is the highest positive KODU in use; for example, codes 1, 4 and 7 give
            // 7.
            string sSQL = "Select MAX(KODU) AS SONKODU FROM SULAMAPERSONEL " +
                          "WHERE ID > 0 AND KODU > 0";

            DataTable dt = VtIslem.ExecuteReader(sSQL);
            if (dt.Rows.Count > 0)
            {
                kodu = ObjeDonustur.KentLong(dt.Rows[0]["SONKODU"]);
            }
            return kodu;
        }
        /// <summary>
        /// Kaydı günceller ya da yeni kayıt oluşturur.(SULAMAPERSONEL)
        /// </summary>
        /// <param name="paramveriCL"></param>
        /// <param name="paramIstek"></param>
        /// <returns>SulamaPersonelCL</returns>
        public SulamaPersonelCL Kayit(SulamaPersonelCL paramveriCL, ServisIstek paramIstek)
        {
            string updateSQL = "";

            SulamaPersonelCL veriCL = new SulamaPersonelCL();

            veriCL = new SulamaPersonelCL();
            // veriCL refers to the caller's object itself, so every change below, including a
            // newly assigned Id and Kodu, is visible to the caller.
            veriCL = paramveriCL;
            veriCL.SetDegisenler((veriCL.LogIslemNo = paramveriCL.LogIslemNo));
            veriCL.SetDegisenler((veriCL.LinkId = paramIstek.LinkNo));
            veriCL.SetDegisenler((veriCL.SonKayitKullaniciId = paramIstek.KullaniciId));
            veriCL.SetDegisenler((veriCL.SonKayitTarihi = paramIstek.SistemTarih));
            // KayitEdildimi is cleared first and set only after the statement runs, so an
            // exception from ExecuteNonQuery leaves it false.
            veriCL.SetDegisenler((veriCL.KayitEdildimi = false));

            // A new ID is requested only when KayitVarmi is false and Id is 0; in every other case
            // the existing Id is used as it is.
            if (!veriCL.KayitVarmi)
            {
                if (ObjeDonustur.KentLong(veriCL.Id) == 0)
                {
                    KentIdReturn kid = new KentIdReturn();
                    // IdArttirKeyArttir is called with KODU as key column and the first-record audit columns;
                    // the returned PkValue and UiValue become Id and Kodu, so the caller's Kodu
                    // can be replaced by the assigned one.
                    kid = VtIslem.VtDorlezaId("SULAMAPERSONEL", new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyArttir, new System.Collections.Generic.List<KentColumn> { new KentColumn { ColAd = "KODU", ColValue = veriCL.Kodu } },
                                                                new System.Collections.Generic.List<KentColumn>{
                                                                 new KentColumn {ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId }, 
                                                                 new KentColumn {ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih }, 
                                                                 new KentColumn {ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId }, 
                                                                 new KentColumn {ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih }, 
                                                                 new KentColumn {ColAd = "LINKID", ColValue = paramIstek.LinkNo }, 
                                                                 new KentColumn {ColAd = "LOGISLEMNO", ColValue = paramveriCL.LogIslemNo }
                                                                 });
                    veriCL.SetDegisenler((veriCL.Id = kid.PkValue));
                    veriCL.SetDegisenler((veriCL.Kodu = ObjeDonustur.KentLong(kid.UiValue)));
                }
            }
            // This runs on both paths, using the Id assigned above when the record is new.
            updateSQL = veriCL.GetUpdate();
            VtIslem.ExecuteNonQuery(updateSQL);
            veriCL.KayitEdildimi = true;

            return veriCL;
        }
        /// <summary>
        /// Seçilen kaydı iptal eder(SULAMAPERSONEL)
        /// </summary>
        /// <param name="paramveriCL"> Seçilen nesneleri içerir</param>
        /// <param name="paramIstek">Servis istek bilgilerini içerir</param>
        /// <returns>SulamaPersonelCL</returns>
        public SulamaPersonelCL Iptal(SulamaPersonelCL paramveriCL, ServisIstek paramIstek)
        {
            string sSQL = "";

            SulamaPersonelCL veriCL = new SulamaPersonelCL();
            // With an Id of 0 or less nothing is read or deleted, and an empty object comes back
            // without IptalEdildimi set.
            if (ObjeDonustur.KentLong(paramveriCL.Id) > 0)
            {
                // The record is read first so that a failure can be reported on it through
                // SonucAciklama.
                veriCL = OkuId(paramveriCL.Id);
                using (TransactionScope scope = new TransactionScope())
                {
                    try
                    {
                        // The audit columns are stamped on the row before it is deleted, and both
                        // steps run inside the same scope.
                        sSQL = string.Format(@"UPDATE SULAMAPERSONEL
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2},
                                        LINKID = {3}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramveriCL.Id),
                                                    SqlVtIslem.SqlKolonEkle(paramveriCL.LogIslemNo),
                                                    SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                                    SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih),
                                                    paramIstek.LinkNo);

                        VtIslem.ExecuteNonQuery(sSQL);
                    }
                    catch (Oracle.DataAccess.Client.OracleException oex)
                    {
                        // The scope is left without Complete, so the transaction is not committed,
                        // and the Oracle message is returned to the caller.
                        veriCL.SonucAciklama = oex.Message;
                        scope.Dispose();
                        return veriCL;
                    }

                    try
                    {

                        sSQL = "Delete FROM SULAMAPERSONEL " +
                               "WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramveriCL.Id);

                        VtIslem.ExecuteNonQuery(sSQL);
                    }
                    catch (Oracle.DataAccess.Client.OracleException IsQlEx)
                    {
                        // The Oracle error number is turned into a message through KentHata, with
                        // the fixed text used when that gives null; the stamp from the first step
                        // is not committed either.
                        veriCL.SonucAciklama = KentHata.GetHata(IsQlEx.Number) ?? "İptal edilemiyor";
                        scope.Dispose();
                        return veriCL;
                    }
                    // This is reached only when both statements succeeded, so the stamp and the
                    // delete commit together.
                    scope.Complete();
                }
                // On success a fresh object is returned that carries only IptalEdildimi, not the
                // deleted record's values.
                veriCL = new SulamaPersonelCL();
                veriCL.IptalEdildimi = true;
            }

            return veriCL;
        }
        /// <summary>
        /// Kayıt ilk, önceki, sonraki ve son olması durumlarının konumlandır
        /// </summary>
        /// <param name="paramIslemTuru">İlk, önceki, sonraki ve sonu olmak üzere islem turlerini içerir</param>
        /// <param name="paramKodu">Bir önceki ve bir sonraki işlemlerinde gitmek istediğimiz kayıt kodunu içerir</param>
        /// <returns>SulamaPersonelCL</returns>
        public SulamaPersonelCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            SulamaPersonelCL veriCL = new SulamaPersonelCL();

            string sSQL = "";

            // The mode selects one aggregate over KODU. For example, with codes 3, 5 and 9 and
            // paramKodu 5, KAYITONCEKI gives 3, KAYITSONRAKI gives 9, KAYITILK gives 3 and
            // KAYITSON gives 9.
            if (paramIslemTuru == "KAYITILK")
            {
                sSQL = "Select MIN(KODU) AS KODU FROM SULAMAPERSONEL " +
                       "WHERE ID > 0 AND KODU > 0 ";
            }
            if (paramIslemTuru == "KAYITONCEKI")
            {
                sSQL = "Select MAX(KODU) AS KODU FROM SULAMAPERSONEL " +
                       "WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);
            }
            if (paramIslemTuru == "KAYITSONRAKI")
            {
                sSQL = "Select MIN(KODU) AS KODU FROM SULAMAPERSONEL " +
                       "WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);
            }
            if (paramIslemTuru == "KAYITSON")
            {
                sSQL = "Select MAX(KODU) AS KODU FROM SULAMAPERSONEL " +
                       "WHERE ID > 0 AND KODU > 0 ";
            }

            // Only Kodu is filled in; the caller loads the full record itself, for example through
            // OkuKey.
            veriCL.Kodu = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sSQL));

            // KayitVarmi is set only for a positive code, so at either end of the range the result
            // reports no record.
            if (veriCL.Kodu > 0)
            {
                veriCL.KayitVarmi = true;
            }
            return veriCL;
        }
        /// <summary>
        /// Seçilen alan ve değerlere göre kayıtları sorgular (SULAMAPERSONEL)
        /// </summary>
        /// <param name="paramAramaTuru"></param>
        /// <param name="paramKodu"></param>
        /// <param name="paramAdi"></param>
        /// <returns>List<SulamaPersonelCL></returns>
        public System.Collections.Generic.List<SulamaPersonelCL> Liste(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            System.Collections.Generic.List<SulamaPersonelCL> Liste = new System.Collections.Generic.List<SulamaPersonelCL>();
            SulamaPersonelCL veriCL = new SulamaPersonelCL();

            int aramaturu = paramAramaTuru;
            long kodu = paramKodu;
            string adi = paramAdi;
            int len = 0;

            // This is the base filter; a search type other than 1, 2 or 3 runs it unchanged and
            // without any ordering.
            string sSQL = "Select ID FROM SULAMAPERSONEL " +
                          "WHERE ID > 0 AND KODU > 0 ";

            // Type 1 lists codes from kodu upward in KODU order; for example, kodu 5 gives 5, 6
            // and onward, and kodu 0 lists all rows.
            if (aramaturu == 1)
            {
                if (kodu > 0)
                {
                    sSQL = sSQL + " AND KODU >= " + SqlVtIslem.SqlKolonEkle(kodu);
                }

                sSQL += " ORDER BY KODU";
            }

            if (aramaturu == 2)
            {
                // For types 2 and 3, adi must not be null because its Length is read; an empty
                // name adds no filter but keeps the ordering.
                if (adi.Length > 0)
                {
                    len = adi.Length;
                    // This is a prefix match: the first len characters of ADI must equal adi
                    // exactly, so "Ali" compares the first 3 characters. Oracle treats a start
                    // position of 0 like 1.
                    sSQL = sSQL + " AND SubStr ( ADI, 0, " +
                                            SqlVtIslem.SqlKolonEkle(len) + ") = " + SqlVtIslem.SqlKolonEkle(adi);
                }
                sSQL += " ORDER BY ADI";
            }

            if (aramaturu == 3)
            {
                if (adi.Length > 0)
                {
                    // Type 3 matches adi anywhere within ADI.
                    adi = "%" + adi + "%";
                    sSQL = sSQL + " AND ADI LIKE " +
                                            SqlVtIslem.SqlKolonEkle(adi);
                }
                sSQL += " ORDER BY ADI";
            }

            DataTable dt = null;

            dt = VtIslem.ExecuteReader(sSQL);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    veriCL = new SulamaPersonelCL();

                    // Each ID costs one more query through OkuId.
                    veriCL = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));

                    Liste.Add(veriCL);
                }
            }
            return Liste;
        }

        /// <summary>
        /// Seçilen alan ve değerlere göre kayıtları sorgular (SULAMAPERSONEL) webservice Dışa Aktar İçin
        /// </summary>
        /// <param name="paramAramaTuru"></param>
        /// <param name="paramKodu"></param>
        /// <param name="paramAdi"></param>
        /// <returns>DataTable</returns>
        public DataTable PersonelListe(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            int aramaturu = paramAramaTuru;
            long kodu = paramKodu;
            string adi = paramAdi;
            int len = 0;

            // Unlike Liste, this returns whole rows rather than objects.
            string sSQL = " SELECT * FROM SULAMAPERSONEL WHERE ID>0 AND KODU>0 ";

            // Only type 2 adds a filter, a case-insensitive prefix match: "ali" becomes ALI% and
            // is compared with the upper-cased first 3 characters of ADI. Every other type returns
            // all rows.
            if (aramaturu == 2)
            {
                if (adi.Length > 0)
                {
                    len = adi.Length;

                    sSQL += " AND UPPER(SubStr ( ADI, 0, " +
                                            SqlVtIslem.SqlKolonEkle(len) + ")) LIKE " + SqlVtIslem.SqlKolonEkle(adi.ToString().ToUpper() + "%") + " ";
                }
            }
            sSQL += "ORDER BY KODU";

            DataTable dt = null;

            dt = VtIslem.ExecuteReader(sSQL);

            // The table is given a name so that it can be serialized for the web service export.
            dt.TableName = "SULAMAPERSONEL";
            return dt;
        }
    }
}
