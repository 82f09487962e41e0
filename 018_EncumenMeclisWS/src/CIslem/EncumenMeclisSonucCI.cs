/*
 * Reads, saves and deletes rows of YAZIENCUMENSONUC; each row is tied to a parent ID through
 * YAZIENCUMENID and is ordered within that parent by SIRA. gridDoldur lists the rows of one
 * parent, OkuId maps a single row into EncumenMeclisSonucCL, and OkuKey finds a row by SIRA and
 * reuses OkuId. Kayit inserts a bare row through VtDorlezaId when the object is new, then writes
 * it with the statement GetUpdate builds and logs the before and after images. Iptal stamps and
 * deletes one row and logs the delete. OkuId and OkuKey read through the VtIslem type's static
 * reader, while the other methods open and close their own VtBaglan.
 */
using BelmeRo.WS.Vt;
using Kent.Common;
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS;
using Oracle.DataAccess.Client;
using EncumenMeclis.Lib.CLib;
namespace EncumenMeclis.WS.CIslem
{
    public class EncumenMeclisSonucCI
    {
        /// <summary>
        /// Fills table YAZIENCUMENSONUC with the rows whose YAZIENCUMENID equals paramKodu, in SIRA
        /// order; the adapter runs the command text on its own connection built from the connection
        /// string.
        /// </summary>
        public DataSet gridDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            DataSet ds = new DataSet();
            VtBaglan VtIslem = new VtBaglan();
            VtIslem.Open();
            VtIslem.CmdIslem.CommandText = " SELECT A.* FROM YAZIENCUMENSONUC A WHERE A.ID>0 ";
            VtIslem.CmdIslem.CommandText += "  AND A.YAZIENCUMENID=" + SqlVtIslem.SqlKolonEkle(paramKodu);
            VtIslem.CmdIslem.CommandText += "  ORDER BY A.SIRA";
            OracleDataAdapter oraAdapter = new OracleDataAdapter(VtIslem.CmdIslem.CommandText, VtIslem.ConnetionString);
            oraAdapter.Fill(ds, "YAZIENCUMENSONUC");
            VtIslem.Close();
            return ds;
        }
        /// <summary>
        /// Loads one row by ID, mapping YAZIENCUMENID into EncumenMeclisId; TEKLIF and KARAR are
        /// read with KentString and the other columns with the KentDb converters.
        /// </summary>
        public EncumenMeclisSonucCL OkuId(long id)
        {
            EncumenMeclisSonucCL nesne = new EncumenMeclisSonucCL();
            string SQLBelge = "SELECT * FROM YAZIENCUMENSONUC  WHERE ID>0 AND " + " ID= " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(SQLBelge);
            if (dt.Rows.Count > 0)
            {
                // The last row read wins; with no rows the object is returned as constructed and
                // KayitVarmi is never set to true.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    nesne.KayitVarmi = true;
                    nesne.SetDegisenler(nesne.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    nesne.SetDegisenler(nesne.EncumenMeclisId = ObjeDonustur.KentDbLong(dt.Rows[i]["YAZIENCUMENID"]));
                    nesne.SetDegisenler(nesne.Sira = ObjeDonustur.KentDbLong(dt.Rows[i]["SIRA"]));
                    nesne.SetDegisenler(nesne.Teklif = ObjeDonustur.KentString(dt.Rows[i]["TEKLIF"]));
                    nesne.SetDegisenler(nesne.Karar = ObjeDonustur.KentString(dt.Rows[i]["KARAR"]));
                    nesne.SetDegisenler(nesne.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    nesne.SetDegisenler(nesne.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    nesne.SetDegisenler(nesne.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    nesne.SetDegisenler(nesne.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    nesne.SetDegisenler(nesne.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
            }
            return nesne;
        }
        /// <summary>
        /// SIRA is matched without any parent ID, so when rows of several parents share that
        /// position, each is loaded and only the last one read is returned.
        /// </summary>
        public EncumenMeclisSonucCL OkuKey(long kodu)
        {
            EncumenMeclisSonucCL nesne = new EncumenMeclisSonucCL();
            string SQLBelge = "SELECT * FROM YAZIENCUMENSONUC WHERE ID>0 AND SIRA>0 AND " + "SIRA= " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(SQLBelge);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    nesne = OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                }
            }
            return nesne;
        }

        /// <summary>
        /// Inserts or updates one row from the caller's object, stamps it with the request's user,
        /// date and link, writes a log entry and returns the saved object.
        /// </summary>
        public EncumenMeclisSonucCL Kayit(EncumenMeclisSonucCL paramDefter, ServisIstek paramIstek)
        {
            string SQLStr = "";
            string VeriOncesi = "";
            string VeriSonrasi = "";
            int islemTuru = 2;
            EncumenMeclisSonucCL tmpBilgi = new EncumenMeclisSonucCL();
            // The stored row is read only to capture its before-image for the log.
            if (paramDefter.KayitVarmi && paramDefter.Id > 0)
            {
                tmpBilgi = OkuId(paramDefter.Id);
                VeriOncesi = tmpBilgi.GetLog();
            }

            tmpBilgi = new EncumenMeclisSonucCL();
            // tmpBilgi is the caller's own object from here on, so the stamped fields and any new
            // Id also appear in paramDefter.
            tmpBilgi = paramDefter;
            tmpBilgi.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            tmpBilgi.SetDegisenlerBosalt("ILKKAYITTARIHI");
            tmpBilgi.SetDegisenler(tmpBilgi.LinkId = paramIstek.LinkNo);
            tmpBilgi.SetDegisenler(tmpBilgi.SonKayitKullaniciId = paramIstek.KullaniciId);
            tmpBilgi.SetDegisenler(tmpBilgi.SonKayitTarihi = paramIstek.SistemTarih);
            tmpBilgi.KayitEdildimi = false;
            VtBaglan VtIslem = new VtBaglan();
            VtIslem.Open();

            Log Log = new Log();
            Log.KentNesneId = paramIstek.KentNesneId;
            Log.LinkId = paramIstek.LinkNo;
            Log.Tablo = tmpBilgi.TabloAdi;

            // The insert runs only when KayitVarmi is false and Id converts to 0; otherwise the
            // existing row is updated directly.
            if (tmpBilgi.KayitVarmi == false && ObjeDonustur.KentLong(tmpBilgi.Id) == 0)
            {
                KentIdReturn KentRetId = new KentIdReturn();
                KentColumn kolonId = new KentColumn();
                kolonId.ColAd = "ID";
                kolonId.ColValue = 0;
                List<KentColumn> ListBelgeKey = new List<KentColumn>();
                List<KentColumn> ListB = new List<KentColumn>();
                KentColumn kolon = new KentColumn();
                kolon.ColAd = "YAZIENCUMENID";
                kolon.ColValue = tmpBilgi.EncumenMeclisId;
                ListB.Add(kolon);
                kolon = new KentColumn();
                kolon.ColAd = "ILKKAYITKULLANICIID";
                kolon.ColValue = paramIstek.KullaniciId;
                ListB.Add(kolon);
                kolon = new KentColumn();
                kolon.ColAd = "ILKKAYITTARIHI";
                kolon.ColValue = paramIstek.SistemTarih;
                ListB.Add(kolon);
                kolon = new KentColumn();
                kolon.ColAd = "SONKAYITKULLANICIID";
                kolon.ColValue = paramIstek.KullaniciId;
                ListB.Add(kolon);
                kolon = new KentColumn();
                kolon.ColAd = "SONKAYITTARIHI";
                kolon.ColValue = paramIstek.SistemTarih;
                ListB.Add(kolon);
                // IdArttirKeyYok is passed with a null key list and only PkValue is taken back, so
                // Sira keeps the caller's value; YAZIENCUMENID is in ListB, so the new row is
                // linked to its parent when it is created.
                KentRetId = BelmeRo.WS.Vt.VtIslem.VtDorlezaId("YAZIENCUMENSONUC", kolonId, KentIdIslemTuru.IdArttirKeyYok, null, ListB);
                tmpBilgi.SetDegisenler(tmpBilgi.Id = KentRetId.PkValue);
                islemTuru = 1;
            }
            // For a new record this update fills in the remaining fields of the row that
            // VtDorlezaId has just created.
            SQLStr = tmpBilgi.GetUpdate();
            VtIslem.CmdIslem.CommandText = SQLStr;
            VtIslem.CmdIslem.ExecuteNonQuery();
            VeriSonrasi = tmpBilgi.GetLog();
            Log.TabloKayitId = tmpBilgi.Id;
            // islemTuru 1 marks an insert and the default 2 an update.
            Log.Islem = (VtIslemTur)islemTuru;
            Log.VeriOncekiKayit = VeriOncesi;
            Log.VeriSonrakiKayit = VeriSonrasi;
            Log.LogYaz();
            tmpBilgi.KayitEdildimi = true;
            VtIslem.Close();
            return tmpBilgi;

        }
        /// <summary>
        /// Deletes one row by Id and logs it; for an Id of 0 or less it returns an unfilled object
        /// without touching the database.
        /// </summary>
        public EncumenMeclisSonucCL Iptal(EncumenMeclisSonucCL paramDefter, ServisIstek paramIstek)
        {
            string SQLStr = "";
            string VeriOncesi = "";
            EncumenMeclisSonucCL tmpKayit = new EncumenMeclisSonucCL();
            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                tmpKayit = OkuId(paramDefter.Id);
                if (tmpKayit.KayitVarmi)
                {
                    VeriOncesi = tmpKayit.GetLog();


                }
                VtBaglan VtIslem = new VtBaglan();
                VtIslem.Open();
                try
                {
                    // The row is stamped with the cancelling user and date first; an
                    // OracleException returns the caller's object unchanged, with no message set
                    // and nothing deleted.
                    SQLStr = string.Format(@"UPDATE YAZIENCUMENSONUC
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                    BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(SQLStr);

                }
                catch (OracleException)
                {
                    return paramDefter;
                }
                // Only this one row is deleted; no other table is touched.
                SQLStr = "DELETE FROM YAZIENCUMENSONUC WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                VtIslem.CmdIslem.CommandText = SQLStr;
                VtIslem.CmdIslem.ExecuteNonQuery();
                Log Log = new BelmeRo.WS.Vt.Log();
                Log.KentNesneId = paramIstek.KentNesneId;
                Log.LinkId = paramIstek.LinkNo;
                // The table name is written literally here, whereas Kayit takes it from TabloAdi.
                Log.Tablo = "YAZIENCUMENSONUC";
                Log.TabloKayitId = tmpKayit.Id;
                Log.Islem = VtIslemTur.Delete;
                Log.VeriOncekiKayit = VeriOncesi;
                Log.VeriSonrakiKayit = "";
                Log.LogYaz();
                // A new empty object flagged IptalEdildimi is returned in place of the deleted
                // record.
                tmpKayit = new EncumenMeclisSonucCL();
                tmpKayit.IptalEdildimi = true;
                VtIslem.Close();

            }
            return tmpKayit;

        }
    }
}
