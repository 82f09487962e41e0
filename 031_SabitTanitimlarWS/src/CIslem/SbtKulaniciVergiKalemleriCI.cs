/*
 * Maintains the SBTKULANICIVERGIKALEMI rows that join a KULLANICIID to an SBTVERGIKALEMI row, and
 * reads them back for one user. OkuId maps a row and also loads the joined item through
 * SbtVergiKalemiCI.OkuId; OkuKey and KullaniciOku find IDs first and then call OkuId. Kayit walks
 * a submitted list and deletes, updates or inserts each item depending on its ID and IptalOnayi,
 * using OkuKey to skip pairs that already exist. BeyanTipineGoreVergiKalemleri and DataYukle
 * return raw DataTables instead of objects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Oracle.DataAccess.Client;
using Kent.Common;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using System.Transactions;

namespace SabitTanitimlar.WS.CIslem
{
    public class SbtKulaniciVergiKalemleriCI
    {
        /// <summary>
        /// Besides its own query, each mapped row triggers a second query for the joined
        /// SbtVergiKalemiCL. The loop writes every returned row into the same object, so with more
        /// than one match the last row wins. With no match the constructor defaults stay and
        /// KayitVarmi is not set.
        /// </summary>
        public SbtKulaniciVergiKalemleriCL OkuId(Int64 id)
        {
            SbtKulaniciVergiKalemleriCL paramBolge = new SbtKulaniciVergiKalemleriCL();
            string sqlComm = "Select * FROM SBTKULANICIVERGIKALEMI WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dataTable = null;
            dataTable = VtIslem.ExecuteReader(sqlComm);
            if (dataTable.Rows.Count > 0)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    paramBolge.KayitVarmi = true;

                    paramBolge.SetDegisenler(paramBolge.Id = ObjeDonustur.KentLong(dataTable.Rows[i]["ID"]));
                    paramBolge.SetDegisenler(paramBolge.KullaniciId = ObjeDonustur.KentLong(dataTable.Rows[i]["KULLANICIID"]));
                    paramBolge.SetDegisenler(paramBolge.SbtVergiKalemiId = ObjeDonustur.KentLong(dataTable.Rows[i]["SBTVERGIKALEMIID"]));
                    // VergiKalemi is loaded from SbtVergiKalemiId, so that field must be assigned
                    // on the line above first.
                    paramBolge.SetDegisenler(paramBolge.VergiKalemi =
                        new SbtVergiKalemiCI().OkuId(ObjeDonustur.KentLong(paramBolge.SbtVergiKalemiId)));
                    paramBolge.SetDegisenler(paramBolge.LogIslemNo = ObjeDonustur.KentString(dataTable.Rows[i]["LOGISLEMNO"]));
                    paramBolge.SetDegisenler(paramBolge.IlkKayitKullaniciId = ObjeDonustur.KentLong(dataTable.Rows[i]["ILKKAYITKULLANICIID"]));
                    paramBolge.SetDegisenler(paramBolge.SonKayitKullaniciId = ObjeDonustur.KentLong(dataTable.Rows[i]["SONKAYITKULLANICIID"]));
                    paramBolge.SetDegisenler(paramBolge.IlkKayitTarihi = ObjeDonustur.KentDate(dataTable.Rows[i]["ILKKAYITTARIHI"]));
                    paramBolge.SetDegisenler(paramBolge.SonKayitTarihi = ObjeDonustur.KentDate(dataTable.Rows[i]["SONKAYITTARIHI"]));
                    paramBolge.SetDegisenler(paramBolge.LinkId = ObjeDonustur.KentLong(dataTable.Rows[i]["LINKID"]));

                }
            }
            return paramBolge;
        }

        /// <summary>
        /// Finds the row for one KULLANICIID and SBTVERGIKALEMIID pair and reloads it with OkuId.
        /// Kayit relies on the KayitVarmi of this result to avoid inserting a pair twice. If
        /// several rows match, the last one is kept.
        /// </summary>
        public SbtKulaniciVergiKalemleriCL OkuKey(Int64 KullaniciId,Int64 VergiKalemiId)
        {
            SbtKulaniciVergiKalemleriCL paramBolge = new SbtKulaniciVergiKalemleriCL();

            string sqlComm = @"Select ID FROM SBTKULANICIVERGIKALEMI WHERE ID > 0 " +
                @" AND KULLANICIID = " + SqlVtIslem.SqlKolonEkle(KullaniciId) +
                @" AND SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(VergiKalemiId);
           
            DataTable dataTable = null;
            dataTable = VtIslem.ExecuteReader(sqlComm);
            if (dataTable.Rows.Count > 0)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    // Id is written into the empty object only to be tested; OkuId then replaces
                    // the whole object.
                    paramBolge.Id = ObjeDonustur.KentLong(dataTable.Rows[i]["ID"]);
                    if (paramBolge.Id > 0)
                        paramBolge = OkuId(paramBolge.Id);
                }
            }
            return paramBolge;
        }
        /// <summary>
        /// Applies each item of pType.Liste using pType's log number and the ServisKontrol user and
        /// date. An item with ID &gt; 0 and IptalOnayi is deleted, one with ID &gt; 0 without
        /// IptalOnayi is updated, and one with ID 0 without IptalOnayi is inserted unless the pair
        /// already exists. Items with SbtVergiKalemiId &lt;= 0, and items with ID 0 and IptalOnayi,
        /// are skipped. Only each delete has its own scope and there is none around the list here,
        /// so an exception stops the loop without this method undoing earlier items.
        /// </summary>
        public void Kayit(SbtKulaniciVergiKalemleriType pType)
        {
            string cSqlComm = "";
            SbtKulaniciVergiKalemleriCL paramBolge = new SbtKulaniciVergiKalemleriCL();
            foreach (var item in pType.Liste)
            {
                if (ObjeDonustur.KentLong(item.Id) > 0 && item.IptalOnayi &&
                    ObjeDonustur.KentLong(item.SbtVergiKalemiId) > 0 )
                {
                    // The audit stamp and the delete share one scope that is completed only after
                    // both succeed. The catch blocks rethrow, so a failure leaves the scope
                    // uncompleted and propagates to the caller.
                    using (TransactionScope ettt = new TransactionScope())
                    {
                        try
                        {
                            cSqlComm = string.Format(@"UPDATE SBTKULANICIVERGIKALEMI
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(item.Id),
                                        SqlVtIslem.SqlKolonEkle(pType.LogIslemNo),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                            VtIslem.ExecuteNonQuery(cSqlComm);
                        }
                        catch (OracleException)
                        {
                            throw;
                        }

                        try
                        {
                            cSqlComm = @"Delete FROM SBTKULANICIVERGIKALEMI WHERE ID > 0 AND ID = " +
                                SqlVtIslem.SqlKolonEkle(item.Id);
                            VtIslem.ExecuteNonQuery(cSqlComm);
                        }
                        catch (OracleException)
                        {
                            throw;
                        }

                        ettt.Complete();
                    }


                }
                // After a delete this test fails because IptalOnayi is true, and the else test
                // fails because the ID is positive, so a deleted item goes no further.
                if (ObjeDonustur.KentLong(item.Id) > 0 && !item.IptalOnayi &&
                    ObjeDonustur.KentLong(item.SbtVergiKalemiId) > 0 )
                {
                    Int64 paKod = item.Id;
                    // SetDegisenlerBosalt is called right after loading, so the SetDegisenler
                    // calls made inside OkuId come before it and only the calls below follow it.
                    paramBolge = OkuId(paKod);
                    paramBolge.SetDegisenlerBosalt();
                    paramBolge.SetDegisenler(item.Id = paKod);
                    paramBolge.SetDegisenler(paramBolge.KullaniciId = item.KullaniciId);
                    paramBolge.SetDegisenler(paramBolge.SbtVergiKalemiId = item.SbtVergiKalemiId);                    
                    paramBolge.SetDegisenler(paramBolge.LogIslemNo = pType.LogIslemNo);
                    paramBolge.SetDegisenler(paramBolge.LinkId = pType.ServisKontrol.LinkNo);
                    paramBolge.SetDegisenler(paramBolge.SonKayitKullaniciId = pType.ServisKontrol.KullaniciId);
                    paramBolge.SetDegisenler(paramBolge.SonKayitTarihi = pType.ServisKontrol.SistemTarih);
                    cSqlComm = paramBolge.GetUpdate();
                    VtIslem.ExecuteNonQuery(cSqlComm);
                }
                else
                    if (ObjeDonustur.KentLong(item.Id) == 0 && !item.IptalOnayi &&
                    ObjeDonustur.KentLong(item.SbtVergiKalemiId) > 0 )
                    {
                        // An existing pair turns the item into a no-op, so resubmitting the same
                        // list does not insert duplicates.
                        paramBolge = OkuKey(item.KullaniciId,item.SbtVergiKalemiId);
                        if (paramBolge.KayitVarmi)
                        {
                            continue;
                        }
                        KentIdReturn vrn = new KentIdReturn();
                        // VtDorlezaId is given the key columns and the first audit values to
                        // create the row; the update below then writes LinkId, which is not in
                        // that list.
                        vrn = VtIslem.VtDorlezaId("SBTKULANICIVERGIKALEMI", 
                                                  new KentColumn { ColAd = "ID", ColValue = 0 },
                                                  KentIdIslemTuru.IdArttirKeySabit, 
                                                  new List<KentColumn>
                                                      {
                                                        new KentColumn {ColAd = "KULLANICIID", ColValue = item.KullaniciId},
                                                        new KentColumn {ColAd = "SBTVERGIKALEMIID", ColValue = item.SbtVergiKalemiId}
                                                      },
                                                  new List<KentColumn>       { 
                                                    new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId },
                                                    new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = pType.ServisKontrol.SistemTarih },
                                                    new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId },
                                                    new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = pType.ServisKontrol.SistemTarih },
                                                    new KentColumn { ColAd = "LOGISLEMNO", ColValue = pType.LogIslemNo }
                                                  });
                        // paramBolge is still the object returned by OkuKey with no match. After
                        // the clear, it receives the new ID from PkValue and the item's values,
                        // and GetUpdate then writes them against that ID.
                        paramBolge.SetDegisenlerBosalt();
                        paramBolge.SetDegisenler(paramBolge.Id = vrn.PkValue);
                        paramBolge.SetDegisenler(paramBolge.KullaniciId = item.KullaniciId);
                        paramBolge.SetDegisenler(paramBolge.SbtVergiKalemiId = item.SbtVergiKalemiId);
                        paramBolge.SetDegisenler(paramBolge.LogIslemNo = pType.LogIslemNo);
                        paramBolge.SetDegisenler(paramBolge.LinkId = pType.ServisKontrol.LinkNo);
                        paramBolge.SetDegisenler(paramBolge.SonKayitKullaniciId = pType.ServisKontrol.KullaniciId);
                        paramBolge.SetDegisenler(paramBolge.SonKayitTarihi = pType.ServisKontrol.SistemTarih);
                        cSqlComm = paramBolge.GetUpdate();
                        VtIslem.ExecuteNonQuery(cSqlComm);
                    }
            }

        }

        /// <summary>
        /// Returns the SBTVERGIKALEMI columns, not the joining row's columns, for every item
        /// assigned to the user, ordered by the item's KODU, in a DataTable named
        /// BEYANTIPIGOREVERGIKALEMLERI. Rows whose SBTVERGIKALEMIID has no matching item drop out
        /// of the join.
        /// </summary>
        public DataTable BeyanTipineGoreVergiKalemleri(Int64 KullaniciId)
         {
             string cSqlComm1 = @"Select V.* FROM SBTKULANICIVERGIKALEMI B, SBTVERGIKALEMI V 
                            WHERE B.ID > 0 AND B.KULLANICIID = " + SqlVtIslem.SqlKolonEkle(KullaniciId) + @"
                                  AND B.SBTVERGIKALEMIID = V.ID 
                                  ORDER BY V.KODU";
            DataTable paDt = VtIslem.ExecuteReader(cSqlComm1);
            paDt.TableName = "BEYANTIPIGOREVERGIKALEMLERI";
            return paDt;
        }

        /// <summary>
        /// Uses the same join and order as BeyanTipineGoreVergiKalemleri but selects only the
        /// joining-row IDs, then loads each one through OkuId. That adds one OkuId per row, each
        /// with its own SbtVergiKalemiCI read.
        /// </summary>
        public List<SbtKulaniciVergiKalemleriCL> KullaniciOku(Int64 KullaniciId)
        {
            List<SbtKulaniciVergiKalemleriCL> paramListe = new List<SbtKulaniciVergiKalemleriCL>();
            SbtKulaniciVergiKalemleriCL paramBolge = new SbtKulaniciVergiKalemleriCL();

            string cSqlComm = @"Select B.ID FROM SBTKULANICIVERGIKALEMI B, SBTVERGIKALEMI V WHERE B.ID > 0 AND B.KULLANICIID = " + SqlVtIslem.SqlKolonEkle(KullaniciId);
            cSqlComm += @" AND B.SBTVERGIKALEMIID = V.ID ";
            cSqlComm += @" ORDER BY V.KODU";
           
            DataTable dataTable = VtIslem.ExecuteReader(cSqlComm);
            if (dataTable.Rows.Count > 0)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    paramBolge = new SbtKulaniciVergiKalemleriCL();
                    paramBolge = OkuId(ObjeDonustur.KentLong(dataTable.Rows[i]["ID"]));
                    paramListe.Add(paramBolge);
                }
            }
            return paramListe;
        }

        /// <summary>
        /// Returns the raw rows for the user, ordered by SBTVERGIKALEMIID. Unlike the other reads
        /// it has no ID &gt; 0 filter and no join, so rows come back whether or not the joined item
        /// exists.
        /// </summary>
        public DataTable DataYukle(Int64 KullaniciId)
        {
            string cSqlComm = @"SELECT * FROM SBTKULANICIVERGIKALEMI 
                          where  KULLANICIID = " + SqlVtIslem.SqlKolonEkle(KullaniciId);
            cSqlComm += @" ORDER BY SBTVERGIKALEMIID ";
            DataTable paDt = null;
            paDt = VtIslem.ExecuteReader(cSqlComm);
            paDt.TableName = "SBTKULANICIVERGIKALEMI";
            return paDt;
        }


    }
}
