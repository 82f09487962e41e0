/*
 * Reads and rewrites the rows of the TAHSGENELPARAMETRE table through VtIslem, mapping each row
 * onto a TahsilatGenelParametreCL. OkuId is the one place that maps columns to fields. OkuKey and
 * Liste only look up IDs and then call OkuId for each one, so a new column needs adding in OkuId
 * and in the write step of Kayit. Kayit replaces the whole table under one transaction scope. It
 * first stamps and deletes every existing row, then writes each item of the given list with an ID
 * that it either finds by KAYITTIPI and SIRA or obtains from VtDorlezaId.
 */
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;
using Oracle.DataAccess.Client;
using Tahsilat.Lib.CLib;

namespace Tahsilat.WS.CIslem
{
    /// <summary>
    /// Has no fields; each call works only on its own locals and the database.
    /// </summary>
    public class TahsilatGenelParametreCI
    {
        /// <summary>
        /// Returns a new object filled from the row with the given ID. If no row matches, the
        /// object comes back as constructed, with none of its fields assigned here. That includes
        /// KayitVarmi, which Kayit reads through OkuKey to tell a missing row apart.
        /// </summary>
        public TahsilatGenelParametreCL OkuId(long id)
        {
            TahsilatGenelParametreCL tahsilatGenelParametreCL = new TahsilatGenelParametreCL();

            // The ID is put into the SQL text through SqlKolonEkle; because the mapping below
            // reads columns by name, the column order of Select * does not matter.
            string liste = "Select * FROM TAHSGENELPARAMETRE" +
            " WHERE ID = " + id.SqlKolonEkle();

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(liste);

            if (dt.Rows.Count > 0)
            {
                // Every pass writes into the same object, so if several rows came back, the values
                // of the last one would be returned.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    tahsilatGenelParametreCL.KayitVarmi = true;
                    // Each value passes through SetDegisenler as it is assigned. The KentDb
                    // helpers pick the type per column: Long for IDs and user IDs, Int for flags
                    // and counts, String for texts, Decimal for ENAZGECIKMETUTARI and Date for the
                    // record dates.
                    tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.Id = dt.Rows[i]["ID"].KentDbLong());
                    tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.KayitTipi = dt.Rows[i]["KAYITTIPI"].KentDbInt());
                    tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.Sira = dt.Rows[i]["SIRA"].KentDbLong());
                    tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.MakbuzSatiriTutarYazmaSekli = dt.Rows[i]["MAKBUZSATIRITUTARYAZMASEKLI"].KentDbInt());
                    tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.MakbuzKesilirmi = dt.Rows[i]["MAKBUZKESILIRMI"].KentDbInt());
                    tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.MakbuzSeri = dt.Rows[i]["MAKBUZSERI"].KentDbString());
                    tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.BankaCalisirmi = dt.Rows[i]["BANKACALISIRMI"].KentDbInt());
                    tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.OdemeNoCalisirmi = dt.Rows[i]["ODEMENOCALISIRMI"].KentDbInt());
                    tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.OdemeTarihiAcikmi = dt.Rows[i]["ODEMETARIHIACIKMI"].KentDbInt());
                    tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.MakbuzNosu = dt.Rows[i]["MAKBUZNOSU"].KentDbInt());
                    tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.MakbuzSatirSayisi = dt.Rows[i]["MAKBUZSATIRSAYISI"].KentDbInt());
                    // The column names MAKBUZUSTBOSLUKSAYISI and MAKBUZALTBOSLUKSAYISI differ from
                    // the property names, so a search by property name will not find these
                    // columns.
                    tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.MakbuzUstBosluk = dt.Rows[i]["MAKBUZUSTBOSLUKSAYISI"].KentDbInt());
                    tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.MakbuzAltBosluk = dt.Rows[i]["MAKBUZALTBOSLUKSAYISI"].KentDbInt());
                    tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.RaporBaslik1 = dt.Rows[i]["RAPORBASLIK1"].KentDbString());
                    tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.RaporBaslik2 = dt.Rows[i]["RAPORBASLIK2"].KentDbString());
                    tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.RaporBaslik3 = dt.Rows[i]["RAPORBASLIK3"].KentDbString());
                    tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.RaporBaslik4 = dt.Rows[i]["RAPORBASLIK4"].KentDbString());
                    tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.MakbuzMesaji = dt.Rows[i]["MAKBUZMESAJI"].KentDbString());
                    tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.HaftaSonuTahsilatYapilirmi = dt.Rows[i]["HAFTASONUTAHSILATYAPILIRMI"].KentDbInt());
                    tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.IrsaliyeTakipNoVarmi = dt.Rows[i]["IRSALIYETAKIPNOVARMI"].KentDbInt());
                    tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.EmlakBorcSekli = dt.Rows[i]["EMLAKBORCSEKLI"].KentDbInt());
                    tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.EnAzGecikmeTutari = dt.Rows[i]["ENAZGECIKMETUTARI"].KentDbDecimal());
                    tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.TecilVadeKontrol = dt.Rows[i]["TECILVADEKONTROL"].KentDbInt());
                    // The property name ends in a Turkish dotless ı, unlike the column name, so it
                    // must be written exactly as declared.
                    tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.MakbuzIptalGunSayısı = dt.Rows[i]["MAKBUZIPTALGUNSAYISI"].KentDbInt());
                    tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.TcNoCepKontrolVarmi = dt.Rows[i]["TCNOCEPKONTROLVARMI"].KentDbInt());
                    tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.TahsilatdaSmsVarmi = dt.Rows[i]["TAHSILATDASMSVARMI"].KentDbInt());
                    tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.LogIslemNo = dt.Rows[i]["LOGISLEMNO"].KentDbString());
                    tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.IlkKayitKullaniciId = dt.Rows[i]["ILKKAYITKULLANICIID"].KentDbLong());
                    tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.SonKayitKullaniciId = dt.Rows[i]["SONKAYITKULLANICIID"].KentDbLong());
                    tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.IlkKayitTarihi = dt.Rows[i]["ILKKAYITTARIHI"].KentDbDate());
                    tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.SonKayitTarihi = dt.Rows[i]["SONKAYITTARIHI"].KentDbDate());
                    tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.LinkId = dt.Rows[i]["LINKID"].KentDbLong());
                }
            }

            return tahsilatGenelParametreCL;
        }

        /// <summary>
        /// Finds the row by the pair KAYITTIPI and SIRA and returns it as loaded by OkuId. With no
        /// match, the fresh object created first is returned untouched. With several matches, each
        /// one is loaded in turn and only the last is kept. WHERE ID &gt; 0 leaves out rows with
        /// zero or negative IDs and gives the AND conditions a base to append to.
        /// </summary>
        public TahsilatGenelParametreCL OkuKey(int kayitTipi, long sira)
        {
            TahsilatGenelParametreCL tahsilatGenelParametreCL = new TahsilatGenelParametreCL();
            string liste = "Select * FROM TAHSGENELPARAMETRE" +
            " WHERE ID > 0 ";
            liste += " AND KAYITTIPI = " + kayitTipi.SqlKolonEkle();
            liste += " AND SIRA = " + sira.SqlKolonEkle();
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(liste);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Only the ID is taken from this query; the full mapping is left to OkuId,
                    // which costs one extra query per match.
                    tahsilatGenelParametreCL = OkuId(Kent.Common.ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                }
            }

            return tahsilatGenelParametreCL;
        }

        /// <summary>
        /// Replaces the stored parameter set with paramGenelParametre, taking the user ID, system
        /// date and LinkNo for each row from paramIstek. Returns false if an OracleException hits
        /// the stamp or the delete of an old row, and true once the outer scope is completed.
        /// Errors in the write loop are not caught: they leave the method as exceptions, and the
        /// outer scope is then disposed uncompleted. An empty list still deletes every existing row
        /// and returns true.
        /// </summary>
        public bool Kayit(List<TahsilatGenelParametreCL> paramGenelParametre, ServisIstek paramIstek)
        {
            string sql = "";

            TahsilatGenelParametreCL tahsilatGenelParametreCL = new TahsilatGenelParametreCL();
            // Holds the result of VtDorlezaId and is replaced for each item that has no stored
            // row.
            KentIdReturn tablePk = new KentIdReturn();

            // Every stamp, delete and write below runs inside tsGenel, and none of it is committed
            // until tsGenel.Complete is reached.
            using (System.Transactions.TransactionScope tsGenel = new System.Transactions.TransactionScope())
            {
            // Collects every existing ID before anything changes, so the loop works on the rows as
            // they stood at the start.
            sql = "Select ID FROM TAHSGENELPARAMETRE WHERE ID > 0 ";
            DataTable dt = null; dt = VtIslem.ExecuteReader(sql);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    tahsilatGenelParametreCL.Id = dt.Rows[i]["ID"].KentLong();
                    // Loads the full row so that its stored LOGISLEMNO can be written back in the
                    // update. The Id set on the line before serves only as the argument.
                    tahsilatGenelParametreCL = OkuId(tahsilatGenelParametreCL.Id);

                    // Each old row is handled in its own scope, joined to the scope of the whole
                    // save: the audit update and the delete commit together with the new rows, so
                    // a failure on one row returns false and nothing is removed.
                    using (System.Transactions.TransactionScope ts = new System.Transactions.TransactionScope())
                    {
                        try
                        {
                            // Stamps the row with the requesting user and the system date just
                            // before it is deleted, keeping LOGISLEMNO at its stored value.
                            sql = string.Format(@"UPDATE TAHSGENELPARAMETRE
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + tahsilatGenelParametreCL.Id.SqlKolonEkle()
                                    , tahsilatGenelParametreCL.LogIslemNo.SqlKolonEkle(), paramIstek.KullaniciId.SqlKolonEkle(), paramIstek.SistemTarih.SqlKolonEkle());
                            VtIslem.ExecuteNonQuery(sql);
                        }
                        catch (OracleException)
                        {
                            // Disposing a scope without Complete aborts the ambient transaction.
                            // Returning from inside the using block also disposes tsGenel
                            // uncompleted.
                            ts.Dispose();
                            return false;
                        }

                        try
                        {
                            // The row is matched by its own ID; the ID > 0 term repeats the filter
                            // of the query that listed it.
                            sql = "Delete FROM TAHSGENELPARAMETRE WHERE ID > 0 AND ID = " + tahsilatGenelParametreCL.Id.SqlKolonEkle();
                            VtIslem.ExecuteNonQuery(sql);
                        }
                        catch (OracleException)
                        {
                            ts.Dispose();
                            return false;
                        }

                        // Completing the inner scope only votes to commit. The delete takes effect
                        // when tsGenel completes.
                        ts.Complete();
                    }
                }
            }

            foreach (TahsilatGenelParametreCL item in paramGenelParametre)
            {
                long id = 0;
                // Looks the item up by KAYITTIPI and SIRA. A row found here supplies the ID to
                // reuse; otherwise a new ID is requested below.
                tahsilatGenelParametreCL = OkuKey(item.KayitTipi, item.Sira);
                bool kayitVarmi = tahsilatGenelParametreCL.KayitVarmi;
                if (kayitVarmi)
                {
                    id = tahsilatGenelParametreCL.Id;
                }
                if (kayitVarmi == false)
                {
                    tablePk = new KentIdReturn();
                    // The call receives the table name, the ID column with value 0, the
                    // IdArttirKeySabit mode, KAYITTIPI and SIRA as key columns, and the creation
                    // and last-change audit columns. Its PkValue becomes the ID used in the write
                    // below.
                    tablePk = VtIslem.VtDorlezaId("TAHSGENELPARAMETRE", new KentColumn() { ColAd = "ID", ColValue = 0 }
                       , KentIdIslemTuru.IdArttirKeySabit
                       , new List<KentColumn>()
                     {
                     new KentColumn(){ColAd="KAYITTIPI",ColValue=item.KayitTipi},
                     new KentColumn(){ColAd="SIRA",ColValue=item.Sira}
                     }
                     , new List<KentColumn>()
                     {
                     new KentColumn(){ColAd="ILKKAYITKULLANICIID",ColValue=paramIstek.KullaniciId},
                     new KentColumn(){ColAd="ILKKAYITTARIHI",ColValue=paramIstek.SistemTarih},
                     new KentColumn(){ColAd="SONKAYITKULLANICIID",ColValue=paramIstek.KullaniciId},
                     new KentColumn(){ColAd="SONKAYITTARIHI",ColValue=paramIstek.SistemTarih},
                     new KentColumn(){ColAd="LOGISLEMNO",ColValue=item.LogIslemNo}
                   });

                    id = tablePk.PkValue;
                }

                // A fresh object, cleared with SetDegisenlerBosalt before any field is set,
                // carries only what this item and paramIstek supply; GetUpdate then builds the SQL
                // from it. ILKKAYITKULLANICIID and ILKKAYITTARIHI are not set here, so for new
                // rows they come only from the VtDorlezaId call above.
                tahsilatGenelParametreCL = new TahsilatGenelParametreCL();
                tahsilatGenelParametreCL.SetDegisenlerBosalt();
                tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.Id = id);
                tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.KayitTipi = item.KayitTipi);
                tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.Sira = item.Sira);
                tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.MakbuzSatiriTutarYazmaSekli = item.MakbuzSatiriTutarYazmaSekli);
                tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.MakbuzKesilirmi = item.MakbuzKesilirmi);
                tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.MakbuzSeri = item.MakbuzSeri);
                tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.BankaCalisirmi = item.BankaCalisirmi);
                tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.OdemeNoCalisirmi = item.OdemeNoCalisirmi);
                tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.OdemeTarihiAcikmi = item.OdemeTarihiAcikmi);
                tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.MakbuzNosu = item.MakbuzNosu);
                tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.MakbuzSatirSayisi = item.MakbuzSatirSayisi);
                tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.MakbuzUstBosluk = item.MakbuzUstBosluk);
                tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.MakbuzAltBosluk = item.MakbuzAltBosluk);
                tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.RaporBaslik1 = item.RaporBaslik1);
                tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.RaporBaslik2 = item.RaporBaslik2);
                tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.RaporBaslik3 = item.RaporBaslik3);
                tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.RaporBaslik4 = item.RaporBaslik4);
                tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.MakbuzMesaji = item.MakbuzMesaji);
                tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.HaftaSonuTahsilatYapilirmi = item.HaftaSonuTahsilatYapilirmi);
                tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.IrsaliyeTakipNoVarmi = item.IrsaliyeTakipNoVarmi);
                tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.EmlakBorcSekli = item.EmlakBorcSekli);
                tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.EnAzGecikmeTutari = item.EnAzGecikmeTutari);
                tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.TecilVadeKontrol = item.TecilVadeKontrol);
                tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.MakbuzIptalGunSayısı = item.MakbuzIptalGunSayısı);
                tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.TcNoCepKontrolVarmi = item.TcNoCepKontrolVarmi);
                tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.TahsilatdaSmsVarmi = item.TahsilatdaSmsVarmi);
                tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.LogIslemNo = item.LogIslemNo);
                // LinkId, SonKayitKullaniciId and SonKayitTarihi come from paramIstek, not from
                // the item, so any values the caller put in those item fields are not written.
                tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.LinkId = paramIstek.LinkNo);
                tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.SonKayitKullaniciId = paramIstek.KullaniciId);
                tahsilatGenelParametreCL.SetDegisenler(tahsilatGenelParametreCL.SonKayitTarihi = paramIstek.SistemTarih);
                // This write runs inside the scope that covers the whole save; if it fails partway
                // through the list, the earlier items and the deleted old rows are rolled back.
                sql = tahsilatGenelParametreCL.GetUpdate();

                VtIslem.ExecuteNonQuery(sql);
            }
            // Reached only after every old row was stamped and deleted and every item was written.
            // Disposing tsGenel at the closing brace then commits the whole save.
            tsGenel.Complete();
            }
            return true;
        }

        /// <summary>
        /// Returns every row with ID &gt; 0, fully loaded and ordered by KAYITTIPI and then SIRA.
        /// An empty table gives an empty list, not null. Each row costs one more query through
        /// OkuId.
        /// </summary>
        public List<TahsilatGenelParametreCL> Liste()
        {
            List<TahsilatGenelParametreCL> liste = new List<TahsilatGenelParametreCL>();
            TahsilatGenelParametreCL tahsilatGenelParametreCL = new TahsilatGenelParametreCL();

            string listeSql = "Select ID FROM TAHSGENELPARAMETRE" +
                " WHERE ID > 0" +
                " ORDER BY KAYITTIPI, SIRA ";
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(listeSql);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // OkuId creates a new object on each call, so every list entry is a separate
                    // instance even though the same variable is reused.
                    tahsilatGenelParametreCL = OkuId(Kent.Common.ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                    liste.Add(tahsilatGenelParametreCL);

                }
            }
            return liste;
        }
    }
}
