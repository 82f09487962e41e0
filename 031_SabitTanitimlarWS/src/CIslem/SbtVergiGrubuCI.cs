/*
 * Reads, inserts, updates, deletes, navigates and searches SBTVERGIGRUBU rows, each identified by
 * an internal ID and by a numeric KODU. OkuId loads one row into a SbtVergiGrubuCL. OkuKey, Liste
 * and KayitKonumlan locate rows by KODU or name, and OkuKey and Liste then reload each found row
 * through OkuId. Kayit inserts a key-only row when the object is new, then always writes the
 * update statement the object builds itself. Iptal stamps log columns and deletes inside one
 * transaction. Most reads require KODU > 0, so a row with KODU of zero or below is not found by
 * OkuId, OkuKey or Liste.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Transactions;
using Oracle.DataAccess.Client;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using SabitTanitimlar.Lib.CLib;
using Kent.Common;

namespace SabitTanitimlar.WS.CIslem
{
    public class SbtVergiGrubuCI
    {
        #region Okuma Metodları
       
        /// <summary>
        /// Uses the KentDb* converters and also requires KODU &gt; 0. When nothing matches, the
        /// object comes back with KayitVarmi not set. If several rows matched, the last one's
        /// values would remain.
        /// </summary>
        public SbtVergiGrubuCL OkuId(long id)
        {
            SbtVergiGrubuCL sbtVergiGrubu = new SbtVergiGrubuCL();
            string query = "Select * FROM SBTVERGIGRUBU WHERE ID > 0 AND KODU > 0" + " AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(query);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    sbtVergiGrubu.KayitVarmi = true;

                    sbtVergiGrubu.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]);
                    sbtVergiGrubu.SetDegisenler(sbtVergiGrubu.Id);
                    sbtVergiGrubu.Kodu = ObjeDonustur.KentDbLong(dt.Rows[i]["KODU"]);
                    sbtVergiGrubu.SetDegisenler(sbtVergiGrubu.Kodu);
                    sbtVergiGrubu.Adi =  ObjeDonustur.KentDbString(dt.Rows[i]["ADI"]);
                    sbtVergiGrubu.SetDegisenler(sbtVergiGrubu.Adi);
                    sbtVergiGrubu.LogIslemNo = ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"]);
                    sbtVergiGrubu.SetDegisenler(sbtVergiGrubu.LogIslemNo);

                    sbtVergiGrubu.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]);
                    sbtVergiGrubu.SetDegisenler(sbtVergiGrubu.IlkKayitKullaniciId);
                    sbtVergiGrubu.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]);
                    sbtVergiGrubu.SetDegisenler(sbtVergiGrubu.SonKayitKullaniciId);
                    sbtVergiGrubu.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]);
                    sbtVergiGrubu.SetDegisenler(sbtVergiGrubu.IlkKayitTarihi);
                    sbtVergiGrubu.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]);
                    sbtVergiGrubu.SetDegisenler(sbtVergiGrubu.SonKayitTarihi);
                    sbtVergiGrubu.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]);
                    sbtVergiGrubu.SetDegisenler(sbtVergiGrubu.LinkId);
                }
            }
            return sbtVergiGrubu;
        }

        /// <summary>
        /// Finds the row by KODU, then reloads it through OkuId by the ID found. Two queries run,
        /// and the result carries every column plus the KayitVarmi flag OkuId sets. With several
        /// rows on the same KODU, the first returned is used; the query has no ORDER BY, so which
        /// one that is is not fixed.
        /// </summary>
        public SbtVergiGrubuCL OkuKey(long kodu)
        {
            SbtVergiGrubuCL sbtVergiGrubu = new SbtVergiGrubuCL();
            string query = "Select * FROM SBTVERGIGRUBU WHERE ID > 0 AND KODU > 0" + " AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt = VtIslem.ExecuteReader(query);
            if (dt.Rows.Count > 0)
            {
                sbtVergiGrubu = OkuId(ObjeDonustur.KentLong(dt.Rows[0]["ID"]));
            }
            return sbtVergiGrubu;
        }

        /// <summary>
        /// MAX yields one row even when no row qualifies, holding NULL, so the result in that case
        /// depends on how KentLong converts a database null.
        /// </summary>
        public long OkuSonKod()
        {
            SbtVergiGrubuCL sbtVergiGrubu = new SbtVergiGrubuCL();
            long SonKodu = 0;
            string query = "Select MAX(KODU) AS SONKODU FROM SBTVERGIGRUBU WHERE ID > 0 AND KODU > 0";
            DataTable dt = VtIslem.ExecuteReader(query);
            if(dt.Rows.Count > 0)
                SonKodu = ObjeDonustur.KentLong(dt.Rows[0]["SONKODU"]);
            return SonKodu;
        }
        #endregion

        #region Kayıt Güncelle 

        /// <summary>
        /// Stamps LinkId and the last-record user and date from the request, inserts a row when the
        /// object is new, then always runs the update built by GetUpdate. KayitEdildimi is set to
        /// true only once that update has run. Nothing here catches exceptions, so database errors
        /// propagate to the caller.
        /// </summary>
        public SbtVergiGrubuCL Kayit(SbtVergiGrubuCL paramVergiGrubu, ServisIstek paramIstek)
        {
            string query = "";
            
            SbtVergiGrubuCL sbtVergiGrubu = new SbtVergiGrubuCL();
            sbtVergiGrubu = new SbtVergiGrubuCL();

            sbtVergiGrubu = paramVergiGrubu;
            sbtVergiGrubu.LogIslemNo = paramVergiGrubu.LogIslemNo;
            sbtVergiGrubu.SetDegisenler(sbtVergiGrubu.LogIslemNo);
            sbtVergiGrubu.LinkId = paramIstek.LinkNo;
            sbtVergiGrubu.SetDegisenler(sbtVergiGrubu.LinkId);
            sbtVergiGrubu.SonKayitKullaniciId = paramIstek.KullaniciId;
            sbtVergiGrubu.SetDegisenler(sbtVergiGrubu.SonKayitKullaniciId);
            sbtVergiGrubu.SonKayitTarihi = paramIstek.SistemTarih;
            sbtVergiGrubu.SetDegisenler(sbtVergiGrubu.SonKayitTarihi);
            // Both first-record columns go through SetDegisenlerBosalt before GetUpdate builds its
            // statement. The insert below is where they get their values from the request.
            sbtVergiGrubu.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            sbtVergiGrubu.SetDegisenlerBosalt("ILKKAYITTARIHI");
            // A thrown exception leaves KayitEdildimi false, because it turns true only after the
            // update.
            sbtVergiGrubu.KayitEdildimi = false;
            
            #region Kayıt Yoksa Insert
            // An object counts as new only when KayitVarmi is false and Id is 0. A loaded object,
            // or one already carrying an Id, skips the insert and goes straight to the update.
            if (!sbtVergiGrubu.KayitVarmi && ObjeDonustur.KentLong(sbtVergiGrubu.Id) == 0)
            {
                KentIdReturn kntId = new KentIdReturn();
                // Only KODU is in the key list, with KentIdIslemTuru.IdArttirKeyArttir. The call
                // returns the new ID in PkValue and a KODU in UiValue, and both overwrite the
                // object's Id and Kodu below.
                kntId = VtIslem.VtDorlezaId("SBTVERGIGRUBU",
                            new KentColumn { ColAd = "ID", ColValue = 0 },
                            KentIdIslemTuru.IdArttirKeyArttir,
                    new List<KentColumn>
					    {
                            new KentColumn { ColAd = "KODU",  ColValue = sbtVergiGrubu.Kodu }, 
                        },
                    new List<KentColumn>
					    {
                            new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                            new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                            new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                            new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                            new KentColumn { ColAd = "LOGISLEMNO", ColValue = paramVergiGrubu.LogIslemNo },
                        });
                sbtVergiGrubu.Id = kntId.PkValue;
                sbtVergiGrubu.SetDegisenler(sbtVergiGrubu.Id);
                sbtVergiGrubu.Kodu = ObjeDonustur.KentLong(kntId.UiValue);
                sbtVergiGrubu.SetDegisenler(sbtVergiGrubu.Kodu);
            }
            #endregion

            #region Update 
            // Runs in both paths. The insert above writes only KODU and audit columns, so any
            // other column, such as ADI, can reach a new row only through this statement.
            query = sbtVergiGrubu.GetUpdate();
            VtIslem.ExecuteNonQuery(query);
            #endregion
            sbtVergiGrubu.KayitEdildimi = true;

            return sbtVergiGrubu;
        }
        
        #endregion

        #region Silme
        /// <summary>
        /// Reads the row by paramVergiGrubu.Id, then inside one TransactionScope stamps LOGISLEMNO
        /// and the last-record user and date, and deletes the row. When Id is zero or below, it
        /// returns a fresh, untouched object. On an Oracle error it returns the loaded record with
        /// SonucAciklama set: the raw message for the update, or the KentHata text (falling back to
        /// "İptal edilemiyor") for the delete. On success it returns a fresh object with only
        /// IptalEdildimi true.
        /// </summary>
        public SbtVergiGrubuCL Iptal(SbtVergiGrubuCL paramVergiGrubu, ServisIstek paramIstek)
        {
            string query = "";
            SbtVergiGrubuCL sbtVergiGrubu = new SbtVergiGrubuCL();

            if (ObjeDonustur.KentLong(paramVergiGrubu.Id) > 0)
            {
                sbtVergiGrubu = OkuId(paramVergiGrubu.Id);
                using (TransactionScope scope = new TransactionScope())
                {
                    #region Log Update
                    try
                    {
                        query = string.Format(@"UPDATE SBTVERGIGRUBU
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramVergiGrubu.Id)
                                        , SqlVtIslem.SqlKolonEkle(paramVergiGrubu.LogIslemNo)
                                        , SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId)
                                        , SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                        VtIslem.ExecuteNonQuery(query);
                    }
                    catch (OracleException vex)
                    {
                        sbtVergiGrubu.SonucAciklama = vex.Message;
                        // Disposing the scope without Complete rolls back, so a failed update
                        // leaves the row unchanged.
                        scope.Dispose();
                        return sbtVergiGrubu;
                    }
                    #endregion
                    #region Silme
                    try
                    {
                        query = "Delete FROM SBTVERGIGRUBU WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramVergiGrubu.Id);
                        VtIslem.ExecuteNonQuery(query);
                    }
                    catch (OracleException vex)
                    {
                        sbtVergiGrubu.SonucAciklama = KentHata.GetHata(vex.Number) ?? "İptal edilemiyor";
                        scope.Dispose();
                        return sbtVergiGrubu;
                    }
                    #endregion
                    scope.Complete();
                }
                sbtVergiGrubu = new SbtVergiGrubuCL();
                sbtVergiGrubu.IptalEdildimi = true;
            }
            return sbtVergiGrubu;
        }
        
        #endregion

        #region Diğer Metodlar

        /// <summary>
        /// Returns an object with only Kodu and KayitVarmi filled, for stepping through records in
        /// code order. KAYITILK gives the lowest code and KAYITSON the highest; KAYITONCEKI gives
        /// the highest code below paramKodu and KAYITSONRAKI the lowest above it. With codes 3, 7
        /// and 12 and paramKodu 7, KAYITONCEKI yields 3 and KAYITSONRAKI yields 12.
        /// </summary>
        public SbtVergiGrubuCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            SbtVergiGrubuCL sbtVergiGrubu = new SbtVergiGrubuCL();
            string query = "";

            if (paramIslemTuru == "KAYITILK") query = "Select MIN(KODU) AS KODU FROM SBTVERGIGRUBU WHERE ID > 0 AND KODU > 0 ";

            // This query has no KODU > 0 bound, so the Kodu > 0 test below is what keeps a zero or
            // negative code from counting as found.
            if (paramIslemTuru == "KAYITONCEKI") query = "Select MAX(KODU) AS KODU FROM SBTVERGIGRUBU WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);

            if (paramIslemTuru == "KAYITSONRAKI") query = "Select MIN(KODU) AS KODU FROM SBTVERGIGRUBU WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);

            if (paramIslemTuru == "KAYITSON") query = "Select MAX(KODU) AS KODU FROM SBTVERGIGRUBU WHERE ID > 0 AND KODU > 0 ";

            DataTable dt = VtIslem.ExecuteReader(query);
            // The aggregate returns one row even when nothing qualifies. Its NULL passes through
            // KentLong, and KayitVarmi is set only for a positive code.
            if (dt.Rows.Count > 0)
            {
                sbtVergiGrubu.Kodu = ObjeDonustur.KentLong(dt.Rows[0]["KODU"]);
                if(sbtVergiGrubu.Kodu > 0) sbtVergiGrubu.KayitVarmi = true;
            }
            return sbtVergiGrubu;
        }

        /// <summary>
        /// Builds an ID query by search type, then loads each ID through OkuId, one extra query per
        /// row, keeping the query's order. Type 1 lists codes from paramKodu upward, ordered by
        /// code, and a code of 0 lists all rows. Type 2 matches names starting with paramAdi and
        /// type 3 matches names containing it; both ignore case and order by name. paramAdi must
        /// not be null for types 2 and 3, since its Length is read. Any other type adds no filter
        /// and no ORDER BY.
        /// </summary>
        public List<SbtVergiGrubuCL> Liste(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            List<SbtVergiGrubuCL> ListSbtVergiGrubu = new List<SbtVergiGrubuCL>();
            SbtVergiGrubuCL sbtVergiGrubu = new SbtVergiGrubuCL();           

            int AramaTuru = paramAramaTuru; //1-Kod, 2-Adi(İlk Hane), 3-Adi(İçinde)
            long Kodu = paramKodu;
            string Adi = paramAdi;
            int Len = 0;           

            string query = "Select ID FROM SBTVERGIGRUBU WHERE ID > 0 AND KODU > 0 ";

            if (AramaTuru == 1)
            {
                if (Kodu > 0)
                    query += " AND KODU >= " + SqlVtIslem.SqlKolonEkle(Kodu);
                query += " ORDER BY KODU";
            }

            if (AramaTuru == 2)
            {
                if (Adi.Length > 0)
                {
                    Len = Adi.Length;
                    // Compares the first Len characters in upper case, and Oracle treats start
                    // position 0 as 1. For "ab", Len is 2 and UPPER(SUBSTR(ADI, 0, 2)) is tested
                    // against "AB".
                    query += " AND UPPER(SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(Len) + ")) = " + SqlVtIslem.SqlKolonEkle(Adi.ToUpper());
                }
                query += " ORDER BY ADI";
            }

            if (AramaTuru == 3)
            {
                if (Adi.Length > 0)
                {
                    // Wrapping the text in % lets LIKE match it anywhere in the name.
                    Adi = "%" + Adi + "%";
                    query += " AND UPPER(ADI) LIKE " + SqlVtIslem.SqlKolonEkle(Adi.ToUpper());
                }
                query += " ORDER BY ADI";
            }
            DataTable dt = VtIslem.ExecuteReader(query);

            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    sbtVergiGrubu = new SbtVergiGrubuCL();

                    sbtVergiGrubu = OkuId(ObjeDonustur.KentLong(dr["ID"]));
                    ListSbtVergiGrubu.Add(sbtVergiGrubu);

                }
            }
            return ListSbtVergiGrubu;
        }
        #endregion
    }
}
