/*
 * Manages a staff member's personal archive folders in EBYSKISISELARSIV. FizikiKisiselArsivDoldur
 * lists the folders under a fixed root row with per-folder document counts, KisiselArsivLog reads
 * their change log, and KlasorDoldur returns leaf folders at the deepest tree level. OkuId and
 * OkuKey load one folder into an EbysKisiselArsivBean, and OkuSoID gives the ID after the largest
 * one. Kayit inserts a folder with that ID or updates an existing one, and Iptal stamps, logs and
 * deletes a folder. Reads go through VtIslem, while OkuSoID, Kayit and Iptal each open and close
 * their own VtBaglan.
 */
using System;
using System.Data;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;

using Ebys.Lib.CLib;
using Kent.Common;
using Oracle.DataAccess.Client;

namespace Ebys.WS.CIslem
{
    public class EbysKisiselArsivCI
    {
        #region ==========   Metodlar      =========

        #region ==========   Listeleme ve Doldurma  =========


        /// <summary>
        /// Returns one table: a constant root row first, then each TUR=1 folder with ID&gt;0 owned
        /// by paramPersonelID. ARSIVSAYI counts EBYSEVRAKKISISELARSIV rows in that folder for the
        /// same staff member and unit, so the unit narrows the counts but not the folder list.
        /// Example: folder 30 has three rows for staff 12 in unit 4 and two in unit 5. Called with
        /// 12 and 4, it shows 3, and the root row's count is null.
        /// </summary>
        public DataSet FizikiKisiselArsivDoldur(int paramAramaTuru, long paramPersonelID, long paramBirimID)
        {
            DataSet DsDataSet = new DataSet();
            string Sql = "";

            // UNION ALL needs this row's columns to match the second SELECT in number and order
            // (ID, ADI, PARENTID, SEVIYE, ACIKLAMA, TUR, ARSIVSAYI). The empty text for ACIKLAMA
            // is null in Oracle. The negative root ID gives no record in OkuId, whose query
            // requires ID>0.
            Sql = @"SELECT -888888888888888 AS ID,'Kişisel Evrak Arşivim' AS ADI,0 AS PARENTID,0 AS SEVIYE,'' AS ACIKLAMA,2 AS TUR,null AS ARSIVSAYI
                        FROM DUAL
                        UNION ALL";

            Sql += " SELECT A.ID,A.ADI,A.PARENTID,A.SEVIYE,A.ACIKLAMA,A.TUR,";

            Sql += "(SELECT COUNT(*) FROM EBYSEVRAKKISISELARSIV WHERE";
            Sql += " EBYSKISISELARSIVID=A.ID";
            Sql += " AND EBYSPERSONELID=" + SqlVtIslem.SqlKolonEkle(paramPersonelID);
            Sql += " AND EBYSBIRIMID=" + SqlVtIslem.SqlKolonEkle(paramBirimID) + ")  AS ARSIVSAYI";


            Sql += " FROM EBYSKISISELARSIV A WHERE A.ID>0 AND A.TUR=1";
            Sql += " AND A.EBYSPERSONELID=" + SqlVtIslem.SqlKolonEkle(paramPersonelID);

            DataTable dt = new DataTable("EBYSKISISELARSIV");
            dt = VtIslem.ExecuteReader(Sql);
            dt.TableName = "EBYSKISISELARSIV";
            DsDataSet.Tables.Add(dt);

            return DsDataSet;
        }



        /// <summary>
        /// Reads the change log of folders from the DORLEZALOG schema; each filter is added only
        /// when its value is set, so all zeros and nulls list every entry.
        /// </summary>
        public DataSet KisiselArsivLog(long paramID, DateTime? paramTarih1, DateTime? paramTarih2, long paramKullaniciID)
        {
            DataSet DsDataSet = new DataSet();
            // KULLANICI is null when no SERVISKULLANICI row matches the log user. The formatted
            // time is text in day-month-year order, while A.* still brings the raw columns.
            string Sql = "SELECT DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,A.*\r\n";
            Sql += "            FROM DORLEZALOG.EBYSKISISELARSIV  A WHERE A.ID>0";

            // Each filter is appended with AND to the base condition A.ID>0, so the filters
            // combine. Example: paramID 5 with only paramTarih1 set gives the entries for folder 5
            // logged on or after that day.
            if (ObjeDonustur.KentLong(paramID) > 0)
            {
                Sql = Sql + " AND A.ID=" + SqlVtIslem.SqlKolonEkle(paramID);
            }

            if (ObjeDonustur.KentDate(paramTarih1).HasValue)
            {
                // Date bounds are compared after truncation of the log time to its day, so the end
                // bound includes that whole day only if paramTarih2 has no time part.
                Sql = Sql + " AND TRUNC(A.LOGISLEMTARIHI)>=" + SqlVtIslem.SqlKolonEkle(paramTarih1);
            }
            if (ObjeDonustur.KentDate(paramTarih2).HasValue)
            {
                Sql = Sql + " AND TRUNC(A.LOGISLEMTARIHI)<=" + SqlVtIslem.SqlKolonEkle(paramTarih2);
            }

            if (ObjeDonustur.KentLong(paramKullaniciID) > 0)
            {
                Sql = Sql + " AND A.LOGKULLANICIID=" + SqlVtIslem.SqlKolonEkle(paramKullaniciID);
            }
            // The ordering uses the table's own date column, so entries sort by time and not by
            // the DD-MM-YYYY text of the alias.
            Sql = Sql + " ORDER BY A.LOGISLEMTARIHI";

            DataTable dt = new DataTable("LOG");
            dt = VtIslem.ExecuteReader(Sql);
            dt.TableName = "LOG";
            DsDataSet.Tables.Add(dt);

            return DsDataSet;
        }




        /// <summary>
        /// Walks the folder tree starting from every row with ID&gt;0 and keeps only leaves
        /// (connect_by_isleaf = 1), with l counting levels from the start row. The maximum l is
        /// taken over all staff before the EBYSPERSONELID filter, so a staff member gets rows only
        /// where their leaves reach the overall deepest level. Example: if one staff member's chain
        /// is 3 levels deep and another's is 2, the second gets no rows.
        /// </summary>
        public DataTable KlasorDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            DataSet DsDataSet = new DataSet();
            string Sql = "";

            Sql = @"with DATA as (
                         SELECT level l,ID,ADI,PARENTID,SEVIYE,ACIKLAMA,TUR ,EBYSPERSONELID,FN_EBYSKISISELARSIV(ID) AS HIYARASI
                        FROM EBYSKISISELARSIV 
                        WHERE connect_by_isleaf = 1
                        CONNECT BY PRIOR ID = PARENTID
                        START WITH ID>0  )
                        SELECT *
                        FROM  DATA
                        WHERE l = (SELECT max(l) FROM  DATA)";

            Sql = Sql + " AND EBYSPERSONELID=" + SqlVtIslem.SqlKolonEkle(paramKodu);

            DataTable dt = new DataTable("EBYSKISISELARSIV");
            dt = VtIslem.ExecuteReader(Sql);
            dt.TableName = "EBYSKISISELARSIV";

            return dt;
        }


        /// <summary>
        /// Loads a folder by ID. The ID&gt;0 condition makes 0 and negative IDs return a new bean
        /// with KayitVarmi false. Each value read is passed to SetDegisenler as it is assigned, and
        /// DtEbysKisiselArsiv keeps the raw table only when a row was found.
        /// </summary>
        public EbysKisiselArsivBean OkuId(long id)
        {
            EbysKisiselArsivBean defter = new EbysKisiselArsivBean();
            string Sql = @"SELECT * 
            FROM EBYSKISISELARSIV  
            WHERE ID>0  AND ID= " + SqlVtIslem.SqlKolonEkle(id);

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(Sql);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    defter.KayitVarmi = true;
                    defter.SetDegisenler(defter.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    defter.SetDegisenler(defter.PersonelId = ObjeDonustur.KentDbLong(dt.Rows[i]["EBYSPERSONELID"]));
                    defter.SetDegisenler(defter.ParetnId = ObjeDonustur.KentDbLong(dt.Rows[i]["PARENTID"]));
                    defter.SetDegisenler(defter.Adi = ObjeDonustur.KentDbString(dt.Rows[i]["ADI"]));
                    defter.SetDegisenler(defter.Aciklama = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA"]));
                    defter.SetDegisenler(defter.Seviye = ObjeDonustur.KentDbInt(dt.Rows[i]["SEVIYE"]));
                    defter.SetDegisenler(defter.Tur = ObjeDonustur.KentDbInt(dt.Rows[i]["TUR"]));
                    defter.SetDegisenler(defter.AcilisTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ACILISTARIHI"]));
                    defter.SetDegisenler(defter.KapanisTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["KAPANISTARIHI"]));
                    defter.SetDegisenler(defter.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    defter.SetDegisenler(defter.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    defter.SetDegisenler(defter.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    defter.SetDegisenler(defter.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    defter.SetDegisenler(defter.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
                defter.DtEbysKisiselArsiv = dt;
            }
            return defter;
        }


        /// <summary>
        /// Finds folders by KODU and loads each one through OkuId, so the bean holds the last
        /// matching row. A kodu of 0 or less, or no match, returns a new bean with KayitVarmi
        /// false. Each match costs a second query.
        /// </summary>
        public EbysKisiselArsivBean OkuKey(long kodu)
        {
            EbysKisiselArsivBean defter = new EbysKisiselArsivBean();
            string Sql = "SELECT * FROM EBYSKISISELARSIV WHERE ID>0 AND KODU>0 AND KODU= " + SqlVtIslem.SqlKolonEkle(kodu);

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(Sql);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    defter = OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                }
            }
            return defter;
        }




        /// <summary>
        /// Returns the largest ID in the table plus one, so 1042 gives 1043; negative IDs also take
        /// part in MAX. It runs on its own connection, opened and closed here and separate from the
        /// one Kayit opens, and ID stays 0 when no row is read.
        /// </summary>
        public long OkuSoID()
        {

            VtBaglan Vt = new VtBaglan();
            Vt.Open();
            string sql = "";
            sql = @"Select MAX(NVL(ID,0)) AS ID FROM EBYSKISISELARSIV ";
            Vt.CmdIslem.CommandText = sql;
            OracleDataReader Rdr = Vt.CmdIslem.ExecuteReader();
            long ID = 0;
            if (Rdr.HasRows)
            {
                if (Rdr.Read())
                {
                    ID = ObjeDonustur.KentDbLong(Rdr["ID"]) + 1;
                }
            }

            Rdr.Dispose();
            Rdr.Close();
            Vt.Close();
            return ID;

        }

        #endregion

        #region ==========   Kayıt      =========

        /// <summary>
        /// Saves a folder; a new one gets its ID from OkuSoID and the insert goes through
        /// VtDorlezaId, then remaining changes are written with GetUpdate.
        /// </summary>
        public EbysKisiselArsivBean Kayit(EbysKisiselArsivBean paramDefter, ServisIstek paramIstek)
        {
            string sonuc = "";
            string OldData = "";
            EbysKisiselArsivBean defter = new EbysKisiselArsivBean();


            if (paramDefter.KayitVarmi && paramDefter.Id > 0)
            {
                defter = OkuId(paramDefter.Id);
                OldData = defter.GetLog();
            }

            defter = new EbysKisiselArsivBean();
            // The bean passed in is the one stamped below and returned to the caller.
            defter = paramDefter;

            defter.SetDegisenler(defter.LinkId = paramIstek.LinkNo);
            defter.SetDegisenler(defter.SonKayitKullaniciId = paramIstek.KullaniciId);

            defter.SetDegisenler(defter.SonKayitTarihi = paramIstek.SistemTarih);
            // ILKKAYITKULLANICIID and ILKKAYITTARIHI are written only by the insert below, and
            // their names are handed to SetDegisenlerBosalt before GetUpdate builds its text.
            defter.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            defter.SetDegisenlerBosalt("ILKKAYITTARIHI");
            defter.KayitEdildimi = false;

            VtBaglan Vt = new VtBaglan();
            Vt.Open();

            // Only a bean with KayitVarmi false and Id 0 counts as new. Any other bean goes
            // straight to GetUpdate with its own Id.
            if (!defter.KayitVarmi && ObjeDonustur.KentLong(defter.Id) == 0)
            {

                long ID = 0;
                ID = OkuSoID();
                // A result of 1, as when the largest ID read is 0, makes numbering start at 1000.
                // Any other value, such as 1043, is used as it is.
                if (ID == 1)
                {
                    ID = 1000;
                }

                KentIdReturn gtbI = new KentIdReturn();
                // IdSabitKeyYok inserts with the given ID; the first list holds staff member, parent and
                // type, the second the name and the first and last save stamps.
                gtbI = VtIslem.VtDorlezaId("EBYSKISISELARSIV", new KentColumn { ColAd = "ID", ColValue = ID }, KentIdIslemTuru.IdSabitKeyYok, new System.Collections.Generic.List<KentColumn>
                {
                   new KentColumn { ColAd = "EBYSPERSONELID", ColValue = defter.PersonelId},
                    new KentColumn { ColAd = "PARENTID", ColValue = defter.ParetnId},
                    new KentColumn { ColAd = "TUR", ColValue = defter.Tur}

                 }, new System.Collections.Generic.List<KentColumn>
                {

                    new KentColumn { ColAd = "ADI", ColValue = defter.Adi},
                    new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                    new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                     new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                    new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                 });
                // PkValue becomes the bean's Id, so the YeniKayit log entry and the GetUpdate
                // below both see the new ID.
                defter.SetDegisenler(defter.Id = gtbI.PkValue);
                EbysLogCI.Kayit(LogIslemTuru.YeniKayit, KategoriListesi.KisiselArşiv, gtbI.PkValue, "EBYSKISISELARSIV", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Kişisel Arsiv", paramIstek.KullaniciId, paramIstek.LinkNo);
            }

            sonuc = defter.GetUpdate();
            Vt.CmdIslem.CommandText = sonuc;
            Vt.CmdIslem.ExecuteNonQuery();
            // KayitEdildimi is set only after the update has run without an exception.
            defter.KayitEdildimi = true;
            Vt.Close();
            return defter;
        }

        #endregion

        #region ==========   İptal      =========

        /// <summary>
        /// Deletes a folder by ID: stamp the last user and time, write a Silme log, then DELETE. An
        /// Id of 0 or less returns an empty bean with nothing done. Success returns a fresh bean
        /// with only IptalEdildimi set, and a failing stamp returns the caller's bean holding the
        /// Oracle message.
        /// </summary>
        public EbysKisiselArsivBean Iptal(EbysKisiselArsivBean paramDefter, ServisIstek paramIstek)
        {
            string sonuc = "";
            string OldData = "";
            EbysKisiselArsivBean defter = new EbysKisiselArsivBean();
            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                defter = OkuId(paramDefter.Id);
                if (defter.KayitVarmi)
                    OldData = defter.GetLog();


                VtBaglan Vt = new VtBaglan();
                Vt.Open();

                try
                {
                    sonuc = String.Format(@"UPDATE EBYSKISISELARSIV
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id),
                    SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                    SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                    // The stamp runs through VtIslem.ExecuteNonQuery rather than through the Vt
                    // command used for the DELETE below.
                    VtIslem.ExecuteNonQuery(sonuc);
                }
                catch (OracleException oex)
                {
                    paramDefter.SonucAciklama = oex.Message;
                    return paramDefter;
                }
                try
                {
                    // The log entry is written before the DELETE is attempted, inside the same
                    // try.
                    EbysLogCI.Kayit(LogIslemTuru.Silme,
                        KategoriListesi.KisiselArşiv,
                       paramDefter.Id
                           , "EBYSKISISELARSIV",
                       paramIstek.KentNesneId,
                       paramIstek.IpNo,
                       paramIstek.MacId,
                       "Kişisel Arsiv",
                       paramIstek.KullaniciId,
                       paramIstek.LinkNo);

                    // This deletes only the row with this ID; folders whose PARENTID equals it are
                    // not touched by this statement.
                    sonuc = "DELETE FROM EBYSKISISELARSIV WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    Vt.CmdIslem.CommandText = sonuc;
                    Vt.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException oex)
                {

                    // A null from KentHata.GetHata for an unmapped Oracle error number falls back
                    // to the fixed text, which is set on the bean read by OkuId.
                    defter.SonucAciklama = KentHata.GetHata(oex.Number) ?? "İptal edilemiyor";
                    Vt.Close();
                    return defter;

                }
                defter = new EbysKisiselArsivBean();
                defter.IptalEdildimi = true;
                Vt.Close();

            }
            return defter;
        }


        #endregion






        #endregion
    }
}
