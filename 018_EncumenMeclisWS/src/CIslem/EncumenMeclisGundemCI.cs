/*
 * Reads, saves and deletes rows of YAZIENCUMENGUNDEM, which are identified either by ID or by the
 * triple KARARTIPI, YIL and KODU, and reports their YAZIGUNDEMMADDE item rows. OkuId is the one
 * place a row is mapped into EncumenMeclisGundemCL. OkuKey resolves the triple to an ID and reuses
 * OkuId, and Kayit and Iptal call OkuId to capture the before-image written to the audit Log.
 * Kayit inserts a bare row through VtDorlezaId when the object is new and then writes the object
 * with the statement GetUpdate builds, while Iptal removes the items before the header. OkuSonKod
 * and KayitKonumlan only compute codes within one type and year, and OkuId and OkuKey read through
 * the VtIslem type's static reader rather than their own VtBaglan.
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
    public class EncumenMeclisGundemCI
    {
        /// <summary>
        /// Returns a DataSet whose table GUNDEM holds one row per YAZIGUNDEMMADDE item of header
        /// paramRaporID, joined to that header's own columns and sorted by GUNDEMNO; a header with
        /// no items gives a table with no rows.
        /// </summary>
        public DataSet Yazdir(long paramRaporID)
        {
            DataSet ds = new DataSet();
            VtBaglan VtIslem = new VtBaglan();
            VtIslem.Open();
            OracleDataAdapter adapter = new OracleDataAdapter("", VtIslem.ConnetionString);
            VtIslem.Open();
            OracleDataAdapter oraAdapter = new OracleDataAdapter("", VtIslem.ConnetionString);
            oraAdapter.SelectCommand.CommandText = " SELECT * FROM YAZIGUNDEMMADDE A,YAZIENCUMENGUNDEM S WHERE A.YAZIENCUMENGUNDEMID=S.ID ";
            oraAdapter.SelectCommand.CommandText += "  AND A.YAZIENCUMENGUNDEMID=" + SqlVtIslem.SqlKolonEkle(paramRaporID);
            oraAdapter.SelectCommand.CommandText += "  ORDER BY A.GUNDEMNO";
            oraAdapter.Fill(ds, "GUNDEM");
            VtIslem.Close();
            return ds;
        }
        /// <summary>
        /// Loads one header by ID into a new object; the query excludes IDs of 0 or less, so such
        /// an id always comes back as an unfilled object.
        /// </summary>
        public EncumenMeclisGundemCL OkuId(long id)
        {
            EncumenMeclisGundemCL nesne = new EncumenMeclisGundemCL();
            string SQLBelge = "Select * FROM YAZIENCUMENGUNDEM WHERE ID>0 AND " + " ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;
            // VtIslem here is the type's static ExecuteReader returning a DataTable, so this
            // method opens and closes no connection of its own.
            dt = VtIslem.ExecuteReader(SQLBelge);
            if (dt.Rows.Count > 0)
            {
                // Every row overwrites the same object, so the last row read wins; with no rows
                // the object is returned as constructed and KayitVarmi is never set to true.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    nesne.KayitVarmi = true;
                    ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]);
                    nesne.SetDegisenler(nesne.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    // KaraTipi is filled from KARARTIPI and Yili from YIL; KararText goes through
                    // KentString while the other text columns use KentDbString.
                    nesne.SetDegisenler(nesne.Yili = ObjeDonustur.KentDbLong(dt.Rows[i]["YIL"]));
                    nesne.SetDegisenler(nesne.Kodu = ObjeDonustur.KentDbLong(dt.Rows[i]["KODU"]));
                    nesne.SetDegisenler(nesne.KaraTipi = ObjeDonustur.KentDbLong(dt.Rows[i]["KARARTIPI"]));
                    nesne.SetDegisenler(nesne.KararText = ObjeDonustur.KentString(dt.Rows[i]["KARARTEXT"]));
                    nesne.SetDegisenler(nesne.ToplantiYeri = ObjeDonustur.KentDbString(dt.Rows[i]["TOPLANTIYERI"]));
                    nesne.SetDegisenler(nesne.Tarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["TARIHI"]));
                    nesne.SetDegisenler(nesne.Saat = ObjeDonustur.KentDbString(dt.Rows[i]["SAAT"]));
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
        /// Finds a header by KARARTIPI, YIL and KODU and returns the full record through OkuId, or
        /// an unfilled object when nothing matches.
        /// </summary>
        public EncumenMeclisGundemCL OkuKey(long tur, long yil, long kodu)
        {
            EncumenMeclisGundemCL nesne = new EncumenMeclisGundemCL();
            string SQLBelge = "Select ID FROM YAZIENCUMENGUNDEM WHERE ID > 0 AND " + " KARARTIPI = " + SqlVtIslem.SqlKolonEkle(tur) + " AND YIL= " + SqlVtIslem.SqlKolonEkle(yil) + " AND KODU= " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(SQLBelge);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // If the triple matches several IDs, each is loaded in turn and only the last
                    // one is kept.
                    nesne = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                }
            }
            return nesne;
        }
        /// <summary>
        /// Returns the next code to hand out for a given type and year, counting only rows with a
        /// positive KODU.
        /// </summary>
        public long OkuSonKod(long paramTur, long Yil)
        {
            EncumenMeclisGundemCL nesne = new EncumenMeclisGundemCL();
            VtBaglan VtIslem = new VtBaglan();
            VtIslem.Open();
            long sonKod = 0;
            // Worked case: existing codes 1, 2 and 5 give MAX 5, so SONKODU is 6; with no
            // qualifying row NVL turns the NULL into 0 and the result is 1.
            string SQLBelge0 = "Select NVL(MAX(KODU),0)+1 AS SONKODU FROM YAZIENCUMENGUNDEM WHERE ID > 0 AND KODU > 0 AND KARARTIPI=" + SqlVtIslem.SqlKolonEkle(paramTur) + " AND YIL=" + SqlVtIslem.SqlKolonEkle(Yil);
            VtIslem.CmdIslem.CommandText = SQLBelge0;
            OracleDataReader dr = VtIslem.CmdIslem.ExecuteReader();
            if (dr.HasRows && dr.Read())
            {
                sonKod = ObjeDonustur.KentLong(dr["SONKODU"]);
            }
            dr.Dispose();
            dr.Close();
            VtIslem.Close();
            return sonKod;
        }

        /// <summary>
        /// Inserts or updates one header from the caller's object, stamps it with the request's
        /// user, date and link, writes a log entry and returns the saved object.
        /// </summary>
        public EncumenMeclisGundemCL Kayit(EncumenMeclisGundemCL paramSicil, ServisIstek paramIstek)
        {
            string SQLStr = "";
            string VeriOncesi = "";
            string VeriSonrasi = "";
            int islemTuru = 2;
            EncumenMeclisGundemCL tmpBilgi = new EncumenMeclisGundemCL();
            // An existing row is read only to capture its before-image for the log; the loaded
            // object itself is discarded.
            if (paramSicil.KayitVarmi && paramSicil.Id > 0)
            {
                tmpBilgi = OkuId(paramSicil.Id);
                VeriOncesi = tmpBilgi.GetLog();
            }

            tmpBilgi = new EncumenMeclisGundemCL();
            // tmpBilgi now refers to the caller's own object, so every change below, including the
            // new Id and Kodu, is visible in paramSicil too.
            tmpBilgi = paramSicil;
            // The ILK columns are handed to SetDegisenlerBosalt before the update is built; their
            // values are supplied only on the insert path through ListB.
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

            // A record is treated as new only when KayitVarmi is false and Id converts to 0; any
            // other combination skips the insert and goes straight to the update.
            if (tmpBilgi.KayitVarmi == false && ObjeDonustur.KentLong(tmpBilgi.Id) == 0)
            {
                KentIdReturn KentRetId = new KentIdReturn();
                KentColumn kolonId = new KentColumn();
                kolonId.ColAd = "ID";
                kolonId.ColValue = 0;
                List<KentColumn> ListBelgeKey = new List<KentColumn>();
                // KARARTIPI, YIL and KODU make up the key list passed with IdArttirKeyArttir,
                // while ListB carries the first and last user and date columns stored with the new
                // row.
                KentColumn kolon = new KentColumn();
                kolon.ColAd = "KARARTIPI";
                kolon.ColValue = tmpBilgi.KaraTipi;
                ListBelgeKey.Add(kolon);
                kolon = new KentColumn();
                kolon.ColAd = "YIL";
                kolon.ColValue = tmpBilgi.Yili;
                ListBelgeKey.Add(kolon);
                kolon = new KentColumn();
                kolon.ColAd = "KODU";
                kolon.ColValue = tmpBilgi.Kodu;
                ListBelgeKey.Add(kolon);
                List<KentColumn> ListB = new List<KentColumn>();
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
                KentRetId = BelmeRo.WS.Vt.VtIslem.VtDorlezaId("YAZIENCUMENGUNDEM", kolonId
                    , KentIdIslemTuru.IdArttirKeyArttir
                    , ListBelgeKey, ListB);
                // The generated primary key comes back in PkValue, and Kodu is overwritten with
                // UiValue, so the code the caller put in may not be the one saved.
                tmpBilgi.SetDegisenler(tmpBilgi.Id = KentRetId.PkValue);
                tmpBilgi.SetDegisenler(tmpBilgi.Kodu = ObjeDonustur.KentLong(KentRetId.UiValue));
                // islemTuru is 1 for an insert and stays at its default of 2 for an update; the
                // number is cast to VtIslemTur for the log.
                islemTuru = 1;
            }
            // This runs for new rows too: the row already exists after VtDorlezaId, so the
            // remaining fields are written by this update.
            SQLStr = tmpBilgi.GetUpdate();
            VtIslem.CmdIslem.CommandText = SQLStr;
            VtIslem.CmdIslem.ExecuteNonQuery();
            // The after-image is taken once the update has run, so the log pairs VeriOncesi, empty
            // for an insert, with the state just written.
            VeriSonrasi = tmpBilgi.GetLog();
            Log.TabloKayitId = tmpBilgi.Id;
            Log.Islem = (VtIslemTur)islemTuru;
            Log.VeriOncekiKayit = VeriOncesi;
            Log.VeriSonrakiKayit = VeriSonrasi;
            Log.LogYaz();
            // KayitEdildimi was set false before the database work and becomes true only after the
            // update and the log write have both run.
            tmpBilgi.KayitEdildimi = true;
            VtIslem.Close();
            return tmpBilgi;

        }
        /// <summary>
        /// Deletes a header and all its item rows by Id and logs the deletion; for an Id of 0 or
        /// less nothing is done and an unfilled object is returned.
        /// </summary>
        public EncumenMeclisGundemCL Iptal(EncumenMeclisGundemCL paramSicil, ServisIstek paramIstek)
        {
            string SQLStr = "";
            string VeriOncesi = "";
            EncumenMeclisGundemCL tmpKayit = new EncumenMeclisGundemCL();
            if (ObjeDonustur.KentLong(paramSicil.Id) > 0)
            {
                tmpKayit = OkuId(paramSicil.Id);
                if (tmpKayit.KayitVarmi)
                {
                    VeriOncesi = tmpKayit.GetLog();
                }
                VtBaglan VtIslem = new VtBaglan();
                VtIslem.Open();
                try
                {
                    // The row is first stamped with the cancelling user and system date; if this
                    // raises an OracleException, its message is put in SonucAciklama and the
                    // caller's object is returned before anything is deleted.
                    SQLStr = string.Format(@"UPDATE YAZIENCUMENGUNDEM
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramSicil.Id), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                    BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(SQLStr);

                }
                catch (OracleException ex) { paramSicil.SonucAciklama = ex.Message; return paramSicil; }
                // Item rows pointing at this header are deleted before the header itself, so no
                // YAZIGUNDEMMADDE row is left referring to a removed ID.
                SQLStr = "Delete FROM YAZIGUNDEMMADDE WHERE ID > 0 AND " + "YAZIENCUMENGUNDEMID = " + SqlVtIslem.SqlKolonEkle(paramSicil.Id);
                VtIslem.CmdIslem.CommandText = SQLStr;
                VtIslem.CmdIslem.ExecuteNonQuery();

                SQLStr = "Delete FROM YAZIENCUMENGUNDEM WHERE ID > 0 AND " + "ID = " + SqlVtIslem.SqlKolonEkle(paramSicil.Id);
                VtIslem.CmdIslem.CommandText = SQLStr;
                VtIslem.CmdIslem.ExecuteNonQuery();
                // The log records the before-image read at the start and an empty after-image,
                // under the ID found by OkuId.
                Log Log = new Log();
                Log.KentNesneId = paramIstek.KentNesneId;
                Log.LinkId = paramIstek.LinkNo;
                Log.Tablo = tmpKayit.TabloAdi;
                Log.TabloKayitId = tmpKayit.Id;
                Log.Islem = VtIslemTur.Delete;
                Log.VeriOncekiKayit = VeriOncesi;
                Log.VeriSonrakiKayit = "";
                Log.LogYaz();
                // The caller gets a new empty object flagged IptalEdildimi rather than the deleted
                // record.
                tmpKayit = new EncumenMeclisGundemCL();
                tmpKayit.IptalEdildimi = true;
                VtIslem.Close();

            }
            return tmpKayit;

        }
        /// <summary>
        /// Moves through the codes of one type and year: KAYITILK and KAYITSON give the lowest and
        /// highest positive code, and KAYITONCEKI and KAYITSONRAKI the nearest code below or above
        /// paramKodu.
        /// </summary>
        public EncumenMeclisGundemCL KayitKonumlan(string paramIslemTuru, long paramTuru, long paramYili, long paramKodu)
        {
            EncumenMeclisGundemCL nesne = new EncumenMeclisGundemCL();
            VtBaglan VtIslem = new VtBaglan();
            VtIslem.Open();
            string SQLStr = "";
            if (paramIslemTuru == "KAYITILK")
            {
                SQLStr = "Select MIN(KODU) AS KODU FROM YAZIENCUMENGUNDEM WHERE ID > 0 AND " + " KODU > 0 AND " + "YIL=" + SqlVtIslem.SqlKolonEkle(paramYili) + " AND KARARTIPI=" + SqlVtIslem.SqlKolonEkle(paramTuru);
            }
            if (paramIslemTuru == "KAYITONCEKI")
            {
                // Worked case: with codes 3, 7 and 9 and paramKodu 7, KAYITONCEKI finds MAX below
                // 7, which is 3, and KAYITSONRAKI finds MIN above 7, which is 9.
                SQLStr = "Select MAX(KODU) AS KODU FROM YAZIENCUMENGUNDEM WHERE ID > 0 AND " + " KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu) + " AND YIL=" + SqlVtIslem.SqlKolonEkle(paramYili) + " AND KARARTIPI=" + SqlVtIslem.SqlKolonEkle(paramTuru);
            }
            if (paramIslemTuru == "KAYITSONRAKI")
            {
                SQLStr = "Select MIN(KODU) AS KODU FROM YAZIENCUMENGUNDEM WHERE ID > 0 AND " + " KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu) + " AND YIL=" + SqlVtIslem.SqlKolonEkle(paramYili) + " AND KARARTIPI=" + SqlVtIslem.SqlKolonEkle(paramTuru);
            }
            if (paramIslemTuru == "KAYITSON")
            {
                SQLStr = "Select MAX(KODU) AS KODU FROM YAZIENCUMENGUNDEM WHERE ID > 0 AND " + " KODU > 0 AND " + "YIL=" + SqlVtIslem.SqlKolonEkle(paramYili) + " AND KARARTIPI=" + SqlVtIslem.SqlKolonEkle(paramTuru);
            }
            VtIslem.CmdIslem.CommandText = SQLStr;
            OracleDataReader dr = VtIslem.CmdIslem.ExecuteReader();
            // MIN and MAX give a single row even when no code qualifies; only Kodu is filled,
            // KayitVarmi is set just for a positive code, and the full record can then be read
            // with OkuKey for the same type and year.
            if (dr.HasRows && dr.Read())
            {
                nesne.Kodu = ObjeDonustur.KentLong(dr["KODU"]);
                if (nesne.Kodu > 0)
                {
                    nesne.KayitVarmi = true;
                }
            }
            dr.Dispose();
            dr.Close();
            VtIslem.Close();
            return nesne;
        }
    }
}
