/*
 * Stores and reads binary report content. The Sabit methods work on any table and column the
 * caller names, while the Rapor methods work on SERVISRAPOR rows keyed by id or by button and
 * user. Table and column names from the caller are spliced into the SQL only after GecerliAd
 * accepts them, while values go through SqlKolonEkle or bound OracleParameters, and blobs always
 * travel as Blob parameters. New rows take their id from VtIslem.VtDorlezaId, and their content is
 * then written by a separate UPDATE on that id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using System.Web;
using Kent.Common;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using System.Transactions;
using Oracle.DataAccess.Client;
using BelmeRo.Lib.CLib;


namespace BelmeRo.WS.CIslem
{
    public class RaporFormatCI
    {
        /* Tablo ve kolon adları sorguya eklenmeden önce kontrol edilir. */
        private static bool GecerliAd(string pAd)
        {
            // This accepts one identifier, or two joined by a dot, where each part starts with a
            // letter and continues with letters, digits, _, $ or #. 'RAPORTABLO' and
            // 'SEMA.RAPOR_ICERIK' pass. '1TABLO', 'A.B.C', null, and anything with spaces or
            // quotes fail.
            return pAd != null && Regex.IsMatch(pAd, @"^[A-Za-z][A-Za-z0-9_$#]*(\.[A-Za-z][A-Za-z0-9_$#]*)?$");
        }

        public RaporFormatCL SabitOku(RaporFormatCL pType)
        {
            RaporFormatCL rpr = new RaporFormatCL();


            // Any failed check returns the empty default with KayitVarmi false, which is the same
            // answer as a missing row.
            if (pType.Id <= 0)
                return rpr;

            if (pType.TabloAdi == null || pType.TabloAdi.Length <= 0)
                return rpr;

            if (pType.KolonAdi == null || pType.KolonAdi.Length <= 0)
                return rpr;

            if (!GecerliAd(pType.TabloAdi) || !GecerliAd(pType.KolonAdi))
                return rpr;
            
            string sSql = "SELECT " + pType.KolonAdi + " FROM " + pType.TabloAdi + " WHERE ID=" + SqlVtIslem.SqlKolonEkle(pType.Id);
            DataTable dt = VtIslem.ExecuteReader(sSql);

            if (dt.Rows.Count > 0 )
            {
                // The first column of the first row is taken. The as byte[] cast gives null when
                // the value is DBNull or not binary, and an empty array also leaves KayitVarmi
                // false.
                rpr.Icerik = dt.Rows[0][0] as byte[];

                if (rpr.Icerik != null && rpr.Icerik.Length > 0)
                    rpr.KayitVarmi = true;
            }

            return rpr;
        }

        public RaporFormatCL SabitKayit (RaporFormatCL pType)
        {
            RaporFormatCL rpr = new RaporFormatCL();

            string sSql = "";

            if (pType.TabloAdi == null)
                return rpr;

            if (pType.TabloAdi.Length <= 0)
                return rpr;

            if (!GecerliAd(pType.TabloAdi))
                return rpr;


            // nId is the row that every update below targets: either the given Id, or a new one
            // when Id is 0.
            long nId = pType.Id;


            /* Gelen Idsi olmadığı zamam 0 olarak gönderiliyor ve idsi alınıyor. */
            if (pType.Id == 0)
            {

                // Id 0 means a new row: VtDorlezaId is called with IdArttirKeyYok and no key or
                // value columns, and its PkValue becomes the row id. A negative Id is kept as
                // given.
                KentIdReturn belId = new KentIdReturn();
                belId = VtIslem.VtDorlezaId(pType.TabloAdi, new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null, null);
                nId = belId.PkValue;
            }
        
            List<OracleParameter> paramList;


            /* Parametre Kolon Adı boş değilce Kolonu Güncelle */
            if ( pType.KolonAdi != null && pType.KolonAdi.Length > 0 && GecerliAd(pType.KolonAdi))
            {
                sSql = "UPDATE " + pType.TabloAdi + " SET " + pType.KolonAdi + " = :pICERIK WHERE ID = " + SqlVtIslem.SqlKolonEkle(nId);
                paramList = new List<OracleParameter>
                {
                    new OracleParameter("pICERIK", Oracle.DataAccess.Client.OracleDbType.Blob) { Value = pType.Icerik }
                };

                VtIslem.ExecuteNonQuery(sSql, paramList);
            }
            
            /* Parametre DetayId gelmişse  */
            if (pType.DetayId > 0 && pType.DetayKolonAdi != null && pType.DetayKolonAdi.Length > 0 && GecerliAd(pType.DetayKolonAdi))
            {
                // The detail id is bound as Int64 into the column named by DetayKolonAdi, and a
                // zero or negative DetayId leaves that column unchanged.
                sSql = "UPDATE " + pType.TabloAdi + " SET " + pType.DetayKolonAdi + " = :pDETAYID WHERE ID = " + SqlVtIslem.SqlKolonEkle(nId);
                paramList = new List<OracleParameter>
                {
                    new OracleParameter("pDETAYID", Oracle.DataAccess.Client.OracleDbType.Int64) { Value = pType.DetayId }
                };

                VtIslem.ExecuteNonQuery(sSql, paramList);
            }


            /* Parametre Detay Tablo Adı boş değilce Düzenle */
            if (pType.DetayTabloAdi != null && pType.DetayTabloAdi.Length > 0)
            {
                // DetayTabloAdi is stored as a value in the fixed DETAYTABLOADI column, so it is
                // bound as Varchar2 and goes through no GecerliAd check.
                sSql = "UPDATE " + pType.TabloAdi + " SET DETAYTABLOADI = :pDETAYTABLOADI WHERE ID = " + SqlVtIslem.SqlKolonEkle(nId);
                paramList = new List<OracleParameter>
                {
                    new OracleParameter("pDETAYTABLOADI", Oracle.DataAccess.Client.OracleDbType.Varchar2) { Value = pType.DetayTabloAdi }
                };

                VtIslem.ExecuteNonQuery(sSql, paramList);
            }

            // Id and KayitEdildimi are set once the table name passes, whether or not any update
            // ran. For example, Id 0 with only TabloAdi set still returns a freshly taken id.
            rpr.Id = nId;
            rpr.KayitEdildimi = true;

            return rpr;

        }

        public DataTable SabitDetayTable (RaporFormatCL pType)
        {
            DataTable dt = new DataTable();
            string sSql = "";

            if (pType.TabloAdi == null)
                return dt;

            if (pType.TabloAdi.Length <= 0)
                return dt;

            if (pType.DetayId <= 0)
                return dt;

            if (pType.DetayKolonAdi == null)
                return dt;

            if (pType.DetayKolonAdi.Length <= 0)
                return dt;

            if (!GecerliAd(pType.TabloAdi) || !GecerliAd(pType.DetayKolonAdi))
                return dt;

            // This returns every column of the rows whose detail column holds DetayId. A failed
            // check returns an empty table with no name.
            sSql = "Select * FROM " + pType.TabloAdi + " WHERE " + pType.DetayKolonAdi + " = " + SqlVtIslem.SqlKolonEkle(pType.DetayId);

            dt = VtIslem.ExecuteReader(sSql);
            dt.TableName = "SABITDETAY";

            return dt;
        }

        public bool SabitUpdate(RaporFormatCL pType)
        {
            /* Kayıt sonrası gelen ID yi de paket içerisinde göndereceğimiz için Hata kontrolü yapıyoruz. */
            if (pType.Id <= 0)
                return false;

            if (pType.TabloAdi == null || pType.TabloAdi.Length <= 0)
                return false;

            if (pType.KolonAdi == null || pType.KolonAdi.Length <= 0)
                return false;

            if (!GecerliAd(pType.TabloAdi) || !GecerliAd(pType.KolonAdi))
                return false;


            string sSql = "UPDATE " + pType.TabloAdi + " SET " + pType.KolonAdi + " = :pICERIK WHERE ID = " + SqlVtIslem.SqlKolonEkle(pType.Id);
            List<OracleParameter> paramList = new List<OracleParameter>
            {
                new OracleParameter("pICERIK", Oracle.DataAccess.Client.OracleDbType.Blob) { Value = pType.Icerik }
            };

            // True means the statement was sent; the result of ExecuteNonQuery is not inspected,
            // so an Id that matches no row also returns true.
            VtIslem.ExecuteNonQuery(sSql, paramList);

            return true;
        }

        public RaporFormatCL RaporOkuId(long pId)
        {
            RaporFormatCL rpr = new RaporFormatCL();


            if (pId <= 0)
                return rpr;


            string sSql = "";
            sSql = "SELECT * FROM SERVISRAPOR WHERE ID=" + SqlVtIslem.SqlKolonEkle(pId);

            DataTable dt = VtIslem.ExecuteReader(sSql);

            if (dt.Rows.Count > 0)
            {
                rpr.Id = ObjeDonustur.KentDbLong(dt.Rows[0]["ID"]);
                rpr.ButtonId = ObjeDonustur.KentDbLong(dt.Rows[0]["BUTTONID"]);
                rpr.Tur = ObjeDonustur.KentDbInt(dt.Rows[0]["TUR"]);
                rpr.KullaniciId = ObjeDonustur.KentDbLong(dt.Rows[0]["KULLANICIID"]);
                rpr.Aciklama = ObjeDonustur.KentDbString(dt.Rows[0]["ACIKLAMA"]);

                // Only the first row is read, through the KentDb converters. A NULL ICERIK leaves
                // Icerik null while KayitVarmi is still set true.
                rpr.Icerik = dt.Rows[0]["ICERIK"] as byte[];
                rpr.KayitVarmi = true;
            }

            return rpr;


        }

        public RaporFormatCL RaporOkuKey(long pButtonId, long pKullaniciId)
        {
            RaporFormatCL rpr = new RaporFormatCL();


            string sSql = "";
            // There is no range check here, so ids of 0 are queried as given. A missing row
            // returns the default with KayitVarmi false, and Tur is not read in this lookup.
            sSql = "SELECT * FROM SERVISRAPOR WHERE BUTTONID=" + SqlVtIslem.SqlKolonEkle(pButtonId)  + " AND KULLANICIID = " + SqlVtIslem.SqlKolonEkle(pKullaniciId);

            DataTable dt = VtIslem.ExecuteReader(sSql);

            if (dt.Rows.Count > 0)
            {
                rpr.Id = ObjeDonustur.KentDbLong(dt.Rows[0]["ID"]);
                rpr.ButtonId = ObjeDonustur.KentDbLong(dt.Rows[0]["BUTTONID"]);
                rpr.KullaniciId = ObjeDonustur.KentDbLong(dt.Rows[0]["KULLANICIID"]);
                rpr.Aciklama = ObjeDonustur.KentDbString(dt.Rows[0]["ACIKLAMA"]);

                rpr.Icerik = dt.Rows[0]["ICERIK"] as byte[];
                rpr.KayitVarmi = true;
            }

            return rpr;
        }

        public RaporFormatCL RaporKayit (RaporFormatCL pType, BelmeRo.Lib.CIstek.ServisIstek pIstek)
        {
            RaporFormatCL rpr = new RaporFormatCL();


            /* ButonId Sıfır değilse çalışır. */
            string sSql = "";

            // A zero or negative ButtonId returns the default with KayitEdildimi false and writes
            // nothing.
            if (pType.ButtonId <= 0)
                return rpr;


            /* Parametre ButtonId-KullanıcIId gelmişse ve 
             * YeniKayit false ise ve
             * Id boş ise Yeni Kayıt edilir.
             * */
            if (!pType.YeniKayit && pType.Id == 0)
            {
                KentIdReturn belId = new KentIdReturn();
                // IdArttirKeySabit is given BUTTONID and KULLANICIID as key columns, and the
                // description with both audit user and date pairs as value columns. The ILKKAYIT
                // and SONKAYIT pairs start out equal, since both come from the request.
                belId = VtIslem.VtDorlezaId("SERVISRAPOR", new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeySabit,
                new List<KentColumn>
                {
                    new KentColumn { ColAd = "BUTTONID", ColValue = pType.ButtonId },
                    new KentColumn { ColAd = "KULLANICIID", ColValue = pType.KullaniciId }
                    
                },

                new List<KentColumn>
                {
                    new KentColumn { ColAd = "ACIKLAMA", ColValue = pType.Aciklama },

                    new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                    new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = pIstek.SistemTarih },
                    new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                    new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = pIstek.SistemTarih }
                });
                long nId = belId.PkValue;

                /* İçeriği de ekliyoruz. */
                sSql = "UPDATE SERVISRAPOR SET ICERIK = :pICERIK WHERE ID = " + SqlVtIslem.SqlKolonEkle(nId);
                // ICERIK is written by its own UPDATE on the returned id, so the content can be
                // bound as a Blob parameter.
                List<OracleParameter> paramList = new List<OracleParameter>
                {
                    new OracleParameter("pICERIK", Oracle.DataAccess.Client.OracleDbType.Blob) { Value = pType.Icerik }
                };

                VtIslem.ExecuteNonQuery(sSql, paramList);


                rpr.Id = nId;
                rpr.KayitEdildimi = true;

                return rpr;
                    
            }

            /* ID si dolu gelirse : Kayıt İşlemi Yapılır. */
            if (pType.Id > 0)
            {
                /* İçeriği de ekliyoruz. */
                sSql = "UPDATE SERVISRAPOR SET ICERIK = :pICERIK, ACIKLAMA = :pACIKLAMA WHERE ID = " + SqlVtIslem.SqlKolonEkle(pType.Id);
                // An existing row gets new content and a new description only. The audit columns
                // and BUTTONID stay as stored, and rpr.Id stays 0 in this result.
                List<OracleParameter> paramList = new List<OracleParameter>
                {
                    new OracleParameter("pICERIK", Oracle.DataAccess.Client.OracleDbType.Blob) { Value = pType.Icerik },
                    new OracleParameter("pACIKLAMA", Oracle.DataAccess.Client.OracleDbType.Varchar2) { Value = pType.Aciklama }
                };

                VtIslem.ExecuteNonQuery(sSql, paramList);

                rpr.KayitEdildimi = true;

                return rpr;
            }

            // This is reached when YeniKayit is true with Id 0, or when Id is negative, and
            // nothing is written. For example, YeniKayit false with Id 0 inserts, YeniKayit true
            // with Id 0 does nothing, and Id 42 updates whatever YeniKayit says.
            return rpr;
        }

        public void RaporIptal(long pId)
        {
            RaporFormatCL rpr = new RaporFormatCL();

            if (pId <= 0)
                return;


            string sSql = "";
            // A positive id removes the whole SERVISRAPOR row, content included, and a zero or
            // negative id returns before any statement runs.
            sSql = "DELETE FROM SERVISRAPOR WHERE ID=" + SqlVtIslem.SqlKolonEkle(pId);
            VtIslem.ExecuteNonQuery(sSql);

        }

        public RaporFormatCL RaporKayitDeneme(RaporFormatCL pType, BelmeRo.Lib.CIstek.ServisIstek pIstek)
        {
            RaporFormatCL rpr = new RaporFormatCL();


            /* ButonId Sıfır değilse çalışır. */
            string sSql = "";

            if (pType.ButtonId <= 0)
                return rpr;


            /* Parametre ButtonId-KullanıcIId gelmişse ve 
             * YeniKayit false ise ve
             * Id boş ise Yeni Kayıt edilir.
             * */
            if (!pType.YeniKayit && pType.Id == 0)
            {
                KentIdReturn belId = new KentIdReturn();
                // The flow matches RaporKayit except that VtDorlezaId gets IdArttirKeyYok with no
                // key columns. BUTTONID and KULLANICIID move into the value list, and TUR is
                // stored as well.
                belId = VtIslem.VtDorlezaId("SERVISRAPOR", new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null,
                new List<KentColumn>
                {
                    new KentColumn { ColAd = "BUTTONID", ColValue = pType.ButtonId },
                    new KentColumn { ColAd = "KULLANICIID", ColValue = pType.KullaniciId },
                    new KentColumn { ColAd = "ACIKLAMA", ColValue = pType.Aciklama },
                    new KentColumn { ColAd = "TUR", ColValue = pType.Tur },

                    new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                    new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = pIstek.SistemTarih },
                    new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                    new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = pIstek.SistemTarih }
                });

                long nId = belId.PkValue;

                /* İçeriği de ekliyoruz. */
                sSql = "UPDATE SERVISRAPOR SET ICERIK = :pICERIK WHERE ID = " + SqlVtIslem.SqlKolonEkle(nId);
                List<OracleParameter> paramList = new List<OracleParameter>
                {
                    new OracleParameter("pICERIK", Oracle.DataAccess.Client.OracleDbType.Blob) { Value = pType.Icerik }
                };

                VtIslem.ExecuteNonQuery(sSql, paramList);

                rpr.Id = nId;
                rpr.KayitEdildimi = true;

                return rpr;
                    
            }

            /* ID si dolu gelirse : Kayıt İşlemi Yapılır. */
            if (pType.Id > 0)
            {
                // This is the same update as in RaporKayit, so Tur is not changed for an existing
                // row.
                sSql = "UPDATE SERVISRAPOR SET ICERIK = :pICERIK, ACIKLAMA = :pACIKLAMA WHERE ID = " + SqlVtIslem.SqlKolonEkle(pType.Id);
                List<OracleParameter> paramList = new List<OracleParameter>
                {
                    new OracleParameter("pICERIK", Oracle.DataAccess.Client.OracleDbType.Blob) { Value = pType.Icerik },
                    new OracleParameter("pACIKLAMA", Oracle.DataAccess.Client.OracleDbType.Varchar2) { Value = pType.Aciklama }
                };

                VtIslem.ExecuteNonQuery(sSql, paramList);

                rpr.KayitEdildimi = true;

                return rpr;
            }

            return rpr;
        }
    }
}
