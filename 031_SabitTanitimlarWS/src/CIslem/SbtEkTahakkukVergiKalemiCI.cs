/*
 * Reads, lists and saves the rows of SBTEKTAKKUKVERGIKALEMI. Each row ties a declaration type
 * (BEYANTIPI) to a tax item id in SBTVERGIKALEMI. OkuId is the one place that turns a row into an
 * SbtEkTahakkukVergiKalemiCL, and it also loads the linked tax item through SbtVergiKalemiCI.
 * OkuKey and BeyanTipiOku first find IDs and then pass each one to OkuId. Kayit walks a batch list
 * and deletes, updates or inserts each item depending on Id, IptalOnayi and SbtVergiKalemiId,
 * using OkuKey to skip pairs that already exist; BeyanTipineGoreVergiKalemleri returns the joined
 * tax item rows as a DataTable instead of objects.
 */
using System.Collections.Generic;
using System.Transactions;
using System.Data;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.Lib.CInterface;
using Kent.Common;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;
using Oracle.DataAccess.Client;

namespace SabitTanitimlar.WS.CIslem
{
    public class SbtEkTahakkukVergiKalemiCI
    {
        /// <summary>
        /// When no row matches, the new object is returned with KayitVarmi untouched; because of
        /// the ID &gt; 0 filter, an id of zero or below never finds a row. Each column is assigned
        /// through SetDegisenler, so the change list holds every loaded column, and Log is taken
        /// from GetLog only after all of them are set.
        /// </summary>
        public SbtEkTahakkukVergiKalemiCL OkuId(long id)
        {
            SbtEkTahakkukVergiKalemiCL s = new SbtEkTahakkukVergiKalemiCL();
            string Sql = "Select * FROM SBTEKTAKKUKVERGIKALEMI WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(Sql);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    s.KayitVarmi = true;
                    s.SetDegisenler(s.Id = ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                    s.SetDegisenler(s.BeyanTipi = ObjeDonustur.KentInt(dt.Rows[i]["BEYANTIPI"]));
                    s.SetDegisenler(s.SbtVergiKalemiId = ObjeDonustur.KentLong(dt.Rows[i]["SBTVERGIKALEMIID"]));
                    // Each read also calls SbtVergiKalemiCI.OkuId with the stored tax item id, so
                    // VergiKalemi is filled in the same pass.
                    s.SetDegisenler(s.VergiKalemi = new SbtVergiKalemiCI().OkuId(ObjeDonustur.KentLong(s.SbtVergiKalemiId)));
                    s.SetDegisenler(s.LogIslemNo = ObjeDonustur.KentString(dt.Rows[i]["LOGISLEMNO"]));
                    s.SetDegisenler(s.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    s.SetDegisenler(s.SonKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    s.SetDegisenler(s.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    s.SetDegisenler(s.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    s.SetDegisenler(s.LinkId = ObjeDonustur.KentLong(dt.Rows[i]["LINKID"]));
                    s.Log = s.GetLog();
                }
            }
            return s;
        }
        /// <summary>
        /// Finds the row for one BEYANTIPI and tax item pair and reloads it in full through OkuId.
        /// If several rows matched, s is replaced on each pass, so the last row returned wins. With
        /// no match, the newly created object comes back untouched, and Kayit tests its KayitVarmi
        /// before inserting.
        /// </summary>
        public SbtEkTahakkukVergiKalemiCL OkuKey(long beyanTipi, long vergiKalemiId)
        {
            SbtEkTahakkukVergiKalemiCL s = new SbtEkTahakkukVergiKalemiCL();
            string Sql = "Select ID FROM SBTEKTAKKUKVERGIKALEMI WHERE ID > 0  AND BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(beyanTipi) +
                        " AND SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(vergiKalemiId);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(Sql);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    s.Id = ObjeDonustur.KentLong(dt.Rows[i]["ID"]);
                    if (s.Id > 0) s = OkuId(s.Id);
                }
            }
            return s;
        }

        /// <summary>
        /// Handles each item in pType.Liste on its own and picks a branch from three fields. Id
        /// &gt; 0 with IptalOnayi true deletes, Id &gt; 0 with IptalOnayi false updates, and Id ==
        /// 0 with IptalOnayi false inserts. All three also need SbtVergiKalemiId &gt; 0, and any
        /// other combination, such as Id 0 with IptalOnayi true, is skipped. The audit values
        /// (user, date, link, log number) come from pType, not from the item.
        /// </summary>
        public void Kayit(SbtEkTahakkukVergiKalemType pType)
        {
            string Sql = "";
            SbtEkTahakkukVergiKalemiCL s = new SbtEkTahakkukVergiKalemiCL();
            foreach (SbtEkTahakkukVergiKalemiCL item in pType.Liste)
            {
                if (ObjeDonustur.KentLong(item.Id) > 0 && item.IptalOnayi == true && ObjeDonustur.KentLong(item.SbtVergiKalemiId) > 0)
                {
                    // The audit stamp and the delete share one scope. Complete runs only after
                    // both statements succeed. An OracleException from either is rethrown, so the
                    // scope is disposed without Complete and both statements roll back.
                    using (TransactionScope ts = new TransactionScope())
                    {
                        try
                        {
                            // Writes the log number, user and date onto the row in the same
                            // transaction, before the row is deleted.
                            Sql = string.Format(@"UPDATE SBTEKTAKKUKVERGIKALEMI
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(item.Id), SqlVtIslem.SqlKolonEkle(pType.LogIslemNo), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                            VtIslem.ExecuteNonQuery(Sql);
                        }
                        catch (OracleException) { throw; }
                        try
                        {
                            Sql = "Delete FROM SBTEKTAKKUKVERGIKALEMI WHERE ID > 0 AND ID = " + ObjeDonustur.KentLong(item.Id);
                            VtIslem.ExecuteNonQuery(Sql);
                        }
                        catch (OracleException) { throw; }
                        ts.Complete();
                    }
                }
                else if (ObjeDonustur.KentLong(item.Id) > 0 && item.IptalOnayi == false && ObjeDonustur.KentLong(item.SbtVergiKalemiId) > 0)
                {
                    long id = item.Id;
                    // Reloads the stored row and then clears its change list, so GetUpdate writes
                    // only the columns marked below and not every column that OkuId loaded.
                    s = OkuId(id);
                    s.SetDegisenlerBosalt();

                    // This assignment goes to item.Id; s.Id keeps the value that OkuId read.
                    s.SetDegisenler(item.Id = id);
                    s.SetDegisenler(s.LogIslemNo = pType.LogIslemNo);
                    s.SetDegisenler(s.BeyanTipi = item.BeyanTipi);
                    s.SetDegisenler(s.SbtVergiKalemiId = item.SbtVergiKalemiId);
                    s.SetDegisenler(s.LinkId = pType.ServisKontrol.LinkNo);
                    s.SetDegisenler(s.SonKayitKullaniciId = pType.ServisKontrol.KullaniciId);
                    s.SetDegisenler(s.SonKayitTarihi = pType.ServisKontrol.SistemTarih);
                    Sql = s.GetUpdate();
                    VtIslem.ExecuteNonQuery(Sql);
                }
                else if (ObjeDonustur.KentLong(item.Id) == 0 && item.IptalOnayi == false && ObjeDonustur.KentLong(item.SbtVergiKalemiId) > 0)
                {
                    // If a row already exists for this BEYANTIPI and tax item pair, the item is
                    // skipped and nothing is written.
                    s = OkuKey(item.BeyanTipi, item.SbtVergiKalemiId);
                    if (s.KayitVarmi) continue;

                    KentIdReturn ir = new KentIdReturn();
                    // IdArttirKeySabit with BEYANTIPI and SBTVERGIKALEMIID as key columns creates the
                    // row and returns its new primary key in PkValue.
                    ir = VtIslem.VtDorlezaId("SBTEKTAKKUKVERGIKALEMI", new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeySabit,
                        new List<KentColumn>
                        { 
                            new KentColumn{ColAd="BEYANTIPI",ColValue=item.BeyanTipi}
                           ,new KentColumn{ColAd="SBTVERGIKALEMIID",ColValue=item.SbtVergiKalemiId}
                        }
                        , new List<KentColumn>
                        { 
                            new KentColumn{ColAd="ILKKAYITKULLANICIID",ColValue=pType.ServisKontrol.KullaniciId}
                            ,new KentColumn{ColAd="ILKKAYITTARIHI",ColValue=pType.ServisKontrol.SistemTarih}
                            ,new KentColumn{ColAd="SONKAYITKULLANICIID",ColValue=pType.ServisKontrol.KullaniciId}
                            ,new KentColumn{ColAd="SONKAYITTARIHI",ColValue=pType.ServisKontrol.SistemTarih}
                            ,new KentColumn{ColAd="LOGISLEMNO",ColValue=pType.LogIslemNo}
                         }
                    );
                    // The insert call sets only the key and audit columns. After the change list
                    // is cleared, this update adds LinkId and rewrites the other marked columns on
                    // the new row, which is identified by PkValue.
                    s.SetDegisenlerBosalt();
                    s.SetDegisenler(s.Id = ir.PkValue);
                    s.SetDegisenler(s.BeyanTipi = item.BeyanTipi);
                    s.SetDegisenler(s.SbtVergiKalemiId = item.SbtVergiKalemiId);
                    s.SetDegisenler(s.LinkId = pType.ServisKontrol.LinkNo);
                    s.SetDegisenler(s.SonKayitKullaniciId = pType.ServisKontrol.KullaniciId);
                    s.SetDegisenler(s.SonKayitTarihi = pType.ServisKontrol.SistemTarih);
                    Sql = s.GetUpdate();
                    VtIslem.ExecuteNonQuery(Sql);
                }
            }
        }
        /// <summary>
        /// Returns the SBTVERGIKALEMI rows (V.*) linked to one declaration type, ordered by tax
        /// item code. A link row whose tax item id has no match in SBTVERGIKALEMI drops out of the
        /// inner join.
        /// </summary>
        public DataTable BeyanTipineGoreVergiKalemleri(int paramBeyanTipi)
        {
            string Sql = "Select V.* FROM SBTEKTAKKUKVERGIKALEMI B, SBTVERGIKALEMI V " +
                            "WHERE B.ID > 0 AND B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(paramBeyanTipi) + @"
                                  AND B.SBTVERGIKALEMIID = V.ID 
                                  ORDER BY V.KODU";
            DataTable dt = VtIslem.ExecuteReader(Sql);
            dt.TableName = "BEYANTIPIGOREVERGIKALEMLERI";
            return dt;
        }
        /// <summary>
        /// Gives the same matches as BeyanTipineGoreVergiKalemleri, in the same KODU order, but as
        /// full objects. The join supplies only link-table IDs, and each ID is loaded through
        /// OkuId, so n matches mean n further OkuId calls. With no match the list is empty, not
        /// null.
        /// </summary>
        public List<SbtEkTahakkukVergiKalemiCL> BeyanTipiOku(int paramBeyanTipi)
        {
            List<SbtEkTahakkukVergiKalemiCL> ls = new List<SbtEkTahakkukVergiKalemiCL>();
            SbtEkTahakkukVergiKalemiCL s = new SbtEkTahakkukVergiKalemiCL();
            string Sql = "Select B.ID FROM SBTEKTAKKUKVERGIKALEMI B, SBTVERGIKALEMI V WHERE B.ID > 0 AND B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(paramBeyanTipi);
            Sql = Sql + " AND B.SBTVERGIKALEMIID = V.ID ";
            Sql = Sql + " ORDER BY V.KODU";
            DataTable dt = VtIslem.ExecuteReader(Sql);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    s = new SbtEkTahakkukVergiKalemiCL();
                    s = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                    ls.Add(s);
                }
            }
            return ls;
        }
    }
}
