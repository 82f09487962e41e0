/*
 * Stores, lists, edits and deletes page records with file contents in DORLEZADOC.DJASAYFA, and
 * each write is followed by a Log entry. Adding takes two steps: VtDorlezaId creates the row and
 * yields its key, then a parameterised UPDATE fills in the metadata and the BLOB. The private
 * KayitOku then reads back the id, name and date. Listing returns every page of a document for a
 * given type, and updating touches only the description and last-change columns.
 */
using BelmeRo.Lib.CInterface;
using BelmeRo.Lib.CLib;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;
using Oracle.DataAccess.Client;
using System;
using System.Collections.Generic;
using System.Data;

namespace BelmeRo.WS.CIslem
{
    public class DjaGridCI
    {
        internal static DjaBelgeCL Ekle(DjaBelgeType gType)
        {
            #region Insert - Üst tablo

            // Creates the row with only the creating user and time and returns its generated
            // primary key. The UPDATE below needs this id, so the two steps cannot be swapped.
            var id = VtIslem.VtDorlezaId("DORLEZADOC.DJASAYFA", new KentColumn { ColAd = "ID" }, KentIdIslemTuru.IdArttirKeyYok, null,
                                            new List<KentColumn>
                                            {
                                                    new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = gType.Istek.KullaniciId },
                                                    new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = DateTime.Now }
                                            }).PkValue;
            #endregion

            #region Dosya Kayıt - Belge İçerik Tablo
            var sql = "";

            sql = string.Format($@"UPDATE DORLEZADOC.DJASAYFA
                                            SET    BELGEID             = :BELGEID,
                                                   TIP                 = :TIP,
                                                   DOSYAADI            = :DOSYAADI,
                                                   UZANTI              = :UZANTI,
                                                   TARIH               =  SYSDATE,
                                                   BOYUT               = :BOYUT,
                                                   ICERIK              = :ICERIK,
                                                   ACIKLAMA            = :ACIKLAMA,
                                                   ILKKAYITKULLANICIID = :ILKKAYITKULLANICIID,
                                                   ILKKAYITTARIHI      =  SYSDATE,
                                                   LINKID              = :LINKID
                                            WHERE  ID                  = {id} ");

            // Contents are bound as a BLOB parameter rather than written into the SQL text. BOYUT
            // comes from Icerik.Length, so a null Icerik throws here, after the bare row from the
            // first step already exists.
            List<OracleParameter> oParamList = new List<OracleParameter>
                                                        {
                                                            new OracleParameter("BELGEID", OracleDbType.Long) { Value = gType.Belge.BelgeId },
                                                            new OracleParameter("TIP", OracleDbType.NVarchar2) { Value = gType.Belge.Tip },
                                                            new OracleParameter("DOSYAADI", OracleDbType.NVarchar2) { Value = gType.Belge.DosyaAdi },
                                                            new OracleParameter("UZANTI", OracleDbType.NVarchar2) { Value = gType.Belge.Uzanti },
                                                            new OracleParameter("BOYUT", OracleDbType.Long) { Value = gType.Belge.Icerik.Length },
                                                            new OracleParameter("ICERIK", OracleDbType.Blob) { Value = gType.Belge.Icerik },
                                                            new OracleParameter("ACIKLAMA", OracleDbType.NVarchar2) { Value = gType.Belge.Aciklama },
                                                            new OracleParameter("ILKKAYITKULLANICIID", OracleDbType.Long) { Value = gType.Istek.KullaniciId },
                                                            new OracleParameter("LINKID", OracleDbType.Long) { Value = gType.Istek.LinkNo }
                                                        };

            VtIslem.ExecuteNonQuery(sql, oParamList);

            #endregion

            #region Log
            // TabloKayitId is the request's KentNesneId, not the new page id, and only the
            // description is logged as the new value, not the file contents.
            var log = new Log
            {
                Islem = VtIslemTur.Insert,
                Tablo = "DJASAYFA",
                TabloKayitId = gType.Istek.KentNesneId,
                LinkId = gType.Istek.LinkNo,
                VeriSonrakiKayit = gType.Belge.Aciklama
            };
            log.LogYaz();
            #endregion

            // Returns the record as stored, so TARIH is the database SYSDATE set by the UPDATE
            // rather than the client clock.
            return KayitOku(id);
        }

        /// <summary>
        /// Reads only ID, DOSYAADI and TARIH. An id with no row makes dt.Rows[0] throw instead of
        /// returning null.
        /// </summary>
        private static DjaBelgeCL KayitOku(long id)
        {
            var sql = string.Format(@"SELECT ID,DOSYAADI,TARIH FROM DORLEZADOC.DJASAYFA WHERE ID = {0}", id);

            DataTable dt = VtIslem.ExecuteReader(sql);

            DjaBelgeCL db = new DjaBelgeCL
            {
                Id = ObjeDonustur.KentLong(dt.Rows[0]["ID"]),
                DosyaAdi = dt.Rows[0]["DOSYAADI"].ToString(),
                Tarih = ObjeDonustur.KentDate(dt.Rows[0]["TARIH"])
            };

            return db;
        }

        /// <summary>
        /// Returns every page of the document with the given type, ordered by ID and including
        /// contents; no match yields an empty list. A NULL ICERIK becomes a null byte array through
        /// the as cast.
        /// </summary>
        internal static List<DjaBelgeCL> KayitOku(long belgeId, string tip)
        {
            var sql = $@"SELECT ID,DOSYAADI,UZANTI,TARIH,ICERIK,ACIKLAMA FROM DORLEZADOC.DJASAYFA
                                            WHERE BELGEID = {belgeId} AND TIP = {Lib.Vt.SqlVtIslem.SqlKolonEkle(tip)}
                                            ORDER BY ID";

            DataTable dt = VtIslem.ExecuteReader(sql);

            List<DjaBelgeCL> dbList = new List<DjaBelgeCL>();

            foreach (DataRow dr in dt.Rows)
            {
                var db = new DjaBelgeCL()
                {
                    Id = ObjeDonustur.KentLong(dr["ID"]),
                    DosyaAdi = dr["DOSYAADI"].ToString(),
                    Uzanti = dr["UZANTI"].ToString(),
                    Tarih = ObjeDonustur.KentDate(dr["TARIH"]),
                    Icerik = dr["ICERIK"] as byte[],
                    Aciklama = dr["ACIKLAMA"].ToString()
                };

                dbList.Add(db);
            }

            return dbList;
        }

        /// <summary>
        /// Rewrites only ACIKLAMA, the last-change user and date, and LINKID; file name, type and
        /// contents stay unchanged. The row is chosen by Belge.Id.
        /// </summary>
        internal static void Guncelle(DjaBelgeType gType)
        {
            var sql = $@"UPDATE DORLEZADOC.DJASAYFA 
                                            SET ACIKLAMA = {Lib.Vt.SqlVtIslem.SqlKolonEkle(gType.Belge.Aciklama)},
                                            SONKAYITKULLANICIID = {gType.Istek.KullaniciId},
                                            SONKAYITTARIHI = SYSDATE,
                                            LINKID = {gType.Istek.LinkNo} 
                                          WHERE ID = {gType.Belge.Id}";

            VtIslem.ExecuteNonQuery(sql);

            #region Log
            var log = new Log
            {
                Islem = VtIslemTur.Update,
                Tablo = "DJASAYFA",
                TabloKayitId = gType.Istek.KentNesneId,
                LinkId = gType.Istek.LinkNo,
                VeriSonrakiKayit = gType.Belge.Aciklama
            };
            log.LogYaz();
            #endregion
        }

        /// <summary>
        /// Deletes by Belge.Id. The logged previous value is the description carried in the
        /// request, not one read from the row before deleting.
        /// </summary>
        internal static void KayitSil(DjaBelgeType gType)
        {
            string sql = string.Format(@"DELETE DORLEZADOC.DJASAYFA WHERE ID = {0}", gType.Belge.Id);

            Vt.VtIslem.ExecuteNonQuery(sql);

            #region Log
            var log = new Log
            {
                Islem = VtIslemTur.Delete,
                Tablo = "DJASAYFA",
                TabloKayitId = gType.Istek.KentNesneId,
                LinkId = gType.Istek.LinkNo,
                VeriOncekiKayit = gType.Belge.Aciklama
            };
            log.LogYaz();
            #endregion
        }
    }
}
