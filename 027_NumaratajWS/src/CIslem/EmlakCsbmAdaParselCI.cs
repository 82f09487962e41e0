/*
 * Reads, saves, deletes and searches rows of EMLAKCSBMADAPARSEL, each pairing a NUMCSBMID with a
 * TAPUMUDADA and a TAPUMUDPARSEL. OkuId maps one row onto an EmlakCsbmAdaParselCL. Kayit gets a
 * new record an Id through VtDorlezaId and then runs the statement built by GetUpdate. Iptal first
 * reads the row with OkuId, then stamps and deletes it inside one TransactionScope. Each statement
 * is built as text, with values passed through SqlVtIslem.SqlKolonEkle, and run through VtIslem;
 * ListeTable returns either the pairs themselves or the ADI columns of NUMMAHALLE and NUMCSBM
 * joined to them.
 */
using System.Data;
using System.Transactions;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Numarataj.Lib.CLib;
using Oracle.DataAccess.Client;

namespace Numarataj.WS.CIslem
{

    public class EmlakCsbmAdaParselCI
    {
        /// <summary>
        /// The ID &gt; 0 condition means an id of zero or below matches nothing, so the returned
        /// object keeps its defaults and KayitVarmi is not set; when rows come back only the first
        /// one is mapped.
        /// </summary>
        public EmlakCsbmAdaParselCL OkuId(long id)
        {
            var cl = new EmlakCsbmAdaParselCL();
            var cmdStr = "Select * FROM EMLAKCSBMADAPARSEL WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;

            dt = VtIslem.ExecuteReader(cmdStr);

            if (dt.Rows.Count > 0)
            {
                cl.KayitVarmi = true;
                // Each column goes through a KentDb converter, and the converted value is both
                // assigned to the property and handed to SetDegisenler, the same pattern used for
                // every field below.
                cl.SetDegisenler(cl.Id = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[0]["ID"]));
                cl.SetDegisenler(cl.CsmbId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[0]["NUMCSBMID"]));
                cl.SetDegisenler(cl.Ada = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[0]["TAPUMUDADA"]));
                cl.SetDegisenler(cl.Parsel = Kent.Common.ObjeDonustur.KentDbString(dt.Rows[0]["TAPUMUDPARSEL"]));
                cl.SetDegisenler(cl.Pasifmi = Kent.Common.ObjeDonustur.KentDbInt(dt.Rows[0]["PASIFMI"]));
                cl.SetDegisenler(cl.LogIslemNo = Kent.Common.ObjeDonustur.KentDbString(dt.Rows[0]["LOGISLEMNO"]));

                cl.SetDegisenler(cl.IlkKayitKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[0]["ILKKAYITKULLANICIID"]));
                cl.SetDegisenler(cl.SonKayitKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[0]["SONKAYITKULLANICIID"]));
                cl.SetDegisenler(cl.IlkKayitTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[0]["ILKKAYITTARIHI"]));
                cl.SetDegisenler(cl.SonKayitTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[0]["SONKAYITTARIHI"]));
                cl.SetDegisenler(cl.LinkId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[0]["LINKID"]));
            }

            return cl;
        }

        public EmlakCsbmAdaParselCL Kayit(EmlakCsbmAdaParselCL paramIslem, ServisIstek paramIstek)
        {
            var cmdStr = "";

            var cl = new EmlakCsbmAdaParselCL();
            cl = new EmlakCsbmAdaParselCL();
            // cl ends up as the caller's own object, so the two new instances above are dropped
            // and every change below also shows on paramIslem, which is the object returned.
            cl = paramIslem;
            cl.SetDegisenler(cl.LogIslemNo = paramIslem.LogIslemNo);
            cl.SetDegisenler(cl.LinkId = paramIstek.LinkNo);

            // The last-record user and date are always overwritten from the request, whatever the
            // input object carried.
            cl.SetDegisenler(cl.SonKayitKullaniciId = paramIstek.KullaniciId);
            cl.SetDegisenler(cl.SonKayitTarihi = Kent.Common.ObjeDonustur.KentDate(paramIstek.SistemTarih));
            cl.SetDegisenler(cl.LinkId = paramIstek.LinkNo);
            // update da inputtaki ilk kullanıcı kower alındı
            cl.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            cl.SetDegisenlerBosalt("ILKKAYITTARIHI");
            cl.KayitEdildimi = false;

            // Only a record that was not read from the table and has no Id gets a new one; e.g. Id
            // 0 with KayitVarmi false takes this branch, while an object with Id 15 goes straight
            // to the update.
            if (!cl.KayitVarmi && Kent.Common.ObjeDonustur.KentLong(cl.Id) == 0)
            {
                var kentReturn = new KentIdReturn();
                // VtDorlezaId is given the table, the ID column with value 0, IdArttirKeyYok and
                // the starting column values, where both first and last audit columns come from
                // the request.
                kentReturn = VtIslem.VtDorlezaId("EMLAKCSBMADAPARSEL", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null, new System.Collections.Generic.List<KentColumn>() { new KentColumn() { ColAd = "NUMCSBMID", ColValue = cl.CsmbId },
                                           new KentColumn() { ColAd = "TAPUMUDADA", ColValue = cl.Ada },
                                           new KentColumn() { ColAd = "TAPUMUDPARSEL", ColValue = cl.Parsel },
                                           new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue =paramIstek.KullaniciId },
                                           new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                           new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                           new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                           new KentColumn() { ColAd = "LOGISLEMNO", ColValue = cl.LogIslemNo  }
                                           });
                // The returned PkValue becomes Id before GetUpdate builds its statement.
                cl.SetDegisenler(cl.Id = kentReturn.PkValue);
            }
            // Runs for new and existing records alike; KayitEdildimi turns true only if
            // ExecuteNonQuery returns without throwing.
            cmdStr = cl.GetUpdate();
            VtIslem.ExecuteNonQuery(cmdStr);
            cl.KayitEdildimi = true;

            return cl;
        }
        public EmlakCsbmAdaParselCL Iptal(EmlakCsbmAdaParselCL paramIslem, ServisIstek paramIstek)
        {
            var cmdStr = "";
            var cl = new EmlakCsbmAdaParselCL();
            // An Id of zero or below skips all work and returns a blank object whose IptalEdildimi
            // was never set.
            if (Kent.Common.ObjeDonustur.KentLong(paramIslem.Id) > 0)
            {
                // The stored row is loaded first so that either failure path below can return it
                // with SonucAciklama filled.
                cl = OkuId(paramIslem.Id);
                using (var scope = new TransactionScope())
                {
                    try
                    {
                        // Stamps the log number, cancelling user and time on the row just before
                        // it is deleted, with both statements in the same scope.
                        cmdStr = string.Format(@"UPDATE EMLAKCSBMADAPARSEL
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramIslem.Id),
                                             SqlVtIslem.SqlKolonEkle(paramIslem.LogIslemNo),
                                             SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                             SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih)
                                             );
                        VtIslem.ExecuteNonQuery(cmdStr);

                    }
                    catch (OracleException ex)
                    {

                        // On this first failure the raw Oracle message is passed back, and
                        // disposing without Complete leaves the scope uncommitted.
                        cl.SonucAciklama = ex.Message;
                        scope.Dispose();
                        return cl;
                    }
                    try
                    {                       
                        cmdStr = "Delete FROM EMLAKCSBMADAPARSEL WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramIslem.Id);
                        VtIslem.ExecuteNonQuery(cmdStr);
                    }
                    catch (OracleException ex)
                    {

                        // A delete failure is reported with the text GetHata gives for the Oracle
                        // error number, or "İptal edilemiyor" when that is null; the stamping
                        // update above is left uncommitted as well.
                        cl.SonucAciklama = Kent.Common.KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";

                        scope.Dispose();
                        return cl;
                    }
                    // Reached only when both statements ran without an OracleException.
                    scope.Complete();
                }
                // On success the caller gets a fresh object with only IptalEdildimi set, not the
                // deleted row.
                cl = new EmlakCsbmAdaParselCL();
                cl.IptalEdildimi = true;
            }
            return cl;
        }
        public DataTable ListeTable(int aramaTur, long aramaCsbmId, long aramaAda, string aramaParsel)
        {
            var cmdStr = "";
            if (aramaTur == 1)
            {
                // IPTALONAY is a constant 0 column added to every row of this listing.
                cmdStr = @"SELECT P.*,0 IPTALONAY FROM EMLAKCSBMADAPARSEL P
                           WHERE P.ID > 0 ";
                // An aramaCsbmId of zero or below lists every row with a positive ID.
                if (aramaCsbmId > 0)
                    cmdStr += " AND NUMCSBMID = " + SqlVtIslem.SqlKolonEkle(aramaCsbmId);
                cmdStr += " ORDER BY TAPUMUDADA,TAPUMUDPARSEL";
            }

            if (aramaTur == 2)
            {
                // Only rows with PASIFMI = 0 whose NUMCSBM and NUMMAHALLE rows both exist are
                // returned.
                cmdStr = @"SELECT  M.ADI MAHALLE,C.ADI CSBM, P.NUMCSBMID FROM EMLAKCSBMADAPARSEL P 
                        INNER JOIN NUMCSBM C ON P.NUMCSBMID=C.ID
                        INNER  JOIN NUMMAHALLE M ON C.NUMMAHALLEID=M.ID
                    WHERE  P.PASIFMI=0  ";
                // A zero ada or empty parsel drops that filter, e.g. aramaAda 0 with aramaParsel
                // "12" filters on parsel alone; aramaParsel must not be null here because its
                // Length is read.
                if (aramaAda > 0)
                    cmdStr += " AND TAPUMUDADA = " + SqlVtIslem.SqlKolonEkle(aramaAda);
                if (aramaParsel.Length > 0)
                    cmdStr += " AND TAPUMUDPARSEL = " + SqlVtIslem.SqlKolonEkle(aramaParsel);
            }

            var dt = VtIslem.ExecuteReader(cmdStr);
            // The returned table carries this name whichever branch built the query.
            dt.TableName = "EMLAKCSBMADAPARSEL";
            return dt;
        }
    }
}
