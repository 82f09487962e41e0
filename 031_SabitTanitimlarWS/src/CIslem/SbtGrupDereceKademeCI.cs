/*
 * Reads, bulk-inserts and deletes rows of SBTGRUPDERECEKADEME, each holding a start and end
 * kademe, a grup and a derece under an activity type, a TIP and a SIRA order. OkuId loads one row
 * into a SbtGrupDereceKademeCL. Kayit inserts every entry of a SbtGrupDereceKademeType's Tablo
 * through VtIslem.VtDorlezaId. Iptal calls OkuId first, then stamps log columns and deletes inside
 * one transaction. DataYukle returns all rows of one activity type and TIP as a DataTable. Queries
 * are built as strings, with each value passed through SqlVtIslem.SqlKolonEkle before it is
 * appended.
 */
using System.Collections.Generic;
using System.Data;
using System.Transactions;
using Oracle.DataAccess.Client;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using SabitTanitimlar.Lib.CLib;
using Kent.Common;
using SabitTanitimlar.Lib.CInterface;

namespace SabitTanitimlar.WS.CIslem
{
    public class SbtGrupDereceKademeCI
    {
        #region Okuma Metodları
       
        /// <summary>
        /// When a row with this ID exists, returns a new object with KayitVarmi set to true and
        /// every column copied. When none exists, the object comes back with KayitVarmi never set
        /// and no columns filled, so callers test KayitVarmi rather than null.
        /// </summary>
        public SbtGrupDereceKademeCL OkuId(long id)
        {
            SbtGrupDereceKademeCL sbtGrupDereceKademe = new SbtGrupDereceKademeCL();
            // The ID > 0 condition means an id of zero or below never matches.
            string query = "Select * FROM SBTGRUPDERECEKADEME WHERE ID > 0" 
                + " AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(query);
            if (dt.Rows.Count > 0)
            {
                // Every returned row is written into the same object, so if more than one row came
                // back, the last one's values would remain.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    sbtGrupDereceKademe.KayitVarmi = true;

                    // Each assignment is followed by SetDegisenler with the value just set,
                    // keeping the object's tracked values in step with the columns read.
                    sbtGrupDereceKademe.Id = ObjeDonustur.KentLong(dt.Rows[i]["ID"]);
                    sbtGrupDereceKademe.SetDegisenler(sbtGrupDereceKademe.Id);
                    sbtGrupDereceKademe.FaaliyetTuruId = ObjeDonustur.KentLong(dt.Rows[i]["SBTFAALIYETTURUID"]);
                    sbtGrupDereceKademe.SetDegisenler(sbtGrupDereceKademe.FaaliyetTuruId);
                    sbtGrupDereceKademe.Tip = ObjeDonustur.KentInt(dt.Rows[i]["TIP"]);
                    sbtGrupDereceKademe.SetDegisenler(sbtGrupDereceKademe.Tip);
                    sbtGrupDereceKademe.Sira = ObjeDonustur.KentInt(dt.Rows[i]["SIRA"]);
                    sbtGrupDereceKademe.SetDegisenler(sbtGrupDereceKademe.Sira);

                    sbtGrupDereceKademe.BslKademe = ObjeDonustur.KentInt(dt.Rows[i]["BSLKADEME"]);
                    sbtGrupDereceKademe.SetDegisenler(sbtGrupDereceKademe.BslKademe);
                    sbtGrupDereceKademe.BtsKademe = ObjeDonustur.KentInt(dt.Rows[i]["BTSKADEME"]);
                    sbtGrupDereceKademe.SetDegisenler(sbtGrupDereceKademe.BtsKademe);
                    sbtGrupDereceKademe.Grup = ObjeDonustur.KentInt(dt.Rows[i]["GRUP"]);
                    sbtGrupDereceKademe.SetDegisenler(sbtGrupDereceKademe.Grup);
                    sbtGrupDereceKademe.Derece = ObjeDonustur.KentInt(dt.Rows[i]["DERECE"]);
                    sbtGrupDereceKademe.SetDegisenler(sbtGrupDereceKademe.Derece);
                    sbtGrupDereceKademe.LogIslemNo = ObjeDonustur.KentString(dt.Rows[i]["LOGISLEMNO"]);
                    sbtGrupDereceKademe.SetDegisenler(sbtGrupDereceKademe.LogIslemNo);

                    sbtGrupDereceKademe.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["ILKKAYITKULLANICIID"]);
                    sbtGrupDereceKademe.SetDegisenler(sbtGrupDereceKademe.IlkKayitKullaniciId);
                    sbtGrupDereceKademe.SonKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["SONKAYITKULLANICIID"]);
                    sbtGrupDereceKademe.SetDegisenler(sbtGrupDereceKademe.SonKayitKullaniciId);
                    sbtGrupDereceKademe.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["ILKKAYITTARIHI"]);
                    sbtGrupDereceKademe.SetDegisenler(sbtGrupDereceKademe.IlkKayitTarihi);
                    sbtGrupDereceKademe.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["SONKAYITTARIHI"]);
                    sbtGrupDereceKademe.SetDegisenler(sbtGrupDereceKademe.SonKayitTarihi);
                    sbtGrupDereceKademe.LinkId = ObjeDonustur.KentLong(dt.Rows[i]["LINKID"]);
                    sbtGrupDereceKademe.SetDegisenler(sbtGrupDereceKademe.LinkId);
                    // GetLog runs only after all columns are assigned, so its result is computed
                    // from the fully loaded object; calling it earlier would see a partly filled
                    // one.
                    sbtGrupDereceKademe.Log = sbtGrupDereceKademe.GetLog();

                }
            }
            return sbtGrupDereceKademe;
        }
        #endregion

        #region Kayıt Güncelle 

        /// <summary>
        /// Inserts one row per entry in pType.Tablo. FaaliyetTuruId, Tip, the audit user and date,
        /// LinkNo and LogIslemNo come from pType; Sira, the kademe range, grup and derece come from
        /// the entry. An empty Tablo writes nothing. The first-record and last-record user and date
        /// columns get the same ServisKontrol values, since every row here is new.
        /// </summary>
        public void Kayit(SbtGrupDereceKademeType pType)
        {
            foreach (SbtGrupDereceKademeTablo tablo in pType.Tablo)
            {
                long ret = 0;
                KentIdReturn kntId = new KentIdReturn();
                // The activity type, TIP and SIRA go in the first column list, apart from the
                // plain data columns. ID starts at 0 with KentIdIslemTuru.IdArttirKeySabit, and
                // the new key comes back in kntId.PkValue.
                kntId = VtIslem.VtDorlezaId("SBTGRUPDERECEKADEME",
                            new KentColumn { ColAd = "ID", ColValue = 0 },
                            KentIdIslemTuru.IdArttirKeySabit,
                    new List<KentColumn>
					    {
                            new KentColumn { ColAd = "SBTFAALIYETTURUID",  ColValue = pType.FaaliyetTuruId }, 
                            new KentColumn { ColAd = "TIP", ColValue = pType.Tip },
                            new KentColumn { ColAd = "SIRA", ColValue = tablo.Sira },
                        },
                    new List<KentColumn>
					    {
                            new KentColumn { ColAd = "BSLKADEME", ColValue = tablo.BslKademe },
                            new KentColumn { ColAd = "BTSKADEME", ColValue = tablo.BtsKademe },
                            new KentColumn { ColAd = "GRUP", ColValue = tablo.Grup },
                            new KentColumn { ColAd = "DERECE", ColValue = tablo.Derece },
                            new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId },
                            new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = pType.ServisKontrol.SistemTarih },
                            new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId },
                            new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = pType.ServisKontrol.SistemTarih },
                            new KentColumn { ColAd = "LINKID", ColValue = pType.ServisKontrol.LinkNo },
                            new KentColumn { ColAd = "LOGISLEMNO", ColValue = pType.LogIslemNo },
                        });
                ret = kntId.PkValue;
            }

        }
        
        #endregion

        #region Silme
        /// <summary>
        /// When pType.Id is zero or below, nothing is touched and a fresh object is returned with
        /// IptalEdildimi not set. On success the result is another fresh object with only
        /// IptalEdildimi = true. On an Oracle error it is the record loaded by OkuId, with
        /// SonucAciklama holding the message.
        /// </summary>
        public SbtGrupDereceKademeCL Iptal(SbtGrupDereceKademeType pType)
        {
            string query = "";
            SbtGrupDereceKademeCL sbtGrupDereceKademe = new SbtGrupDereceKademeCL();

            if (ObjeDonustur.KentLong(pType.Id) > 0)
            {
                // The record is read before the transaction opens so that an error path can return
                // it with the message attached.
                sbtGrupDereceKademe = OkuId(pType.Id);
                // The log update and the delete share this scope. Complete is reached only when
                // both statements succeed, and leaving the scope without it rolls back the update
                // as well.
                using (TransactionScope scope = new TransactionScope())
                {
                    #region Log Update
                    try
                    {
                        // Stamping LOGISLEMNO and the last-user columns before the delete writes
                        // the deleting user and log number to the row in the same transaction that
                        // removes it.
                        query = string.Format(@"UPDATE SBTGRUPDERECEKADEME
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(sbtGrupDereceKademe.Id)
                                        , SqlVtIslem.SqlKolonEkle(pType.LogIslemNo)
                                        , SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId)
                                        , SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                        VtIslem.ExecuteNonQuery(query);
                    }
                    catch (OracleException vex)
                    {
                        // A failed log update reports the raw Oracle message. Only OracleException
                        // is caught here and below; any other exception leaves the method, and the
                        // using block disposes the uncompleted scope.
                        sbtGrupDereceKademe.SonucAciklama = vex.Message;
                        scope.Dispose();
                        return sbtGrupDereceKademe;
                    }
                    #endregion
                    #region Silme
                    try
                    {
                        query = "Delete FROM SBTGRUPDERECEKADEME WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(pType.Id);
                        VtIslem.ExecuteNonQuery(query);
                    }
                    catch (OracleException vex)
                    {
                        // KentHata.GetHata maps the Oracle error number to a message; when it
                        // returns null, the fixed text "İptal edilemiyor" is used.
                        sbtGrupDereceKademe.SonucAciklama = KentHata.GetHata(vex.Number) ?? "İptal edilemiyor";
                        scope.Dispose();
                        return sbtGrupDereceKademe;
                    }
                    #endregion
                    scope.Complete();
                }
                // The loaded record is dropped after a successful delete, so the caller gets an
                // empty object flagged IptalEdildimi.
                sbtGrupDereceKademe = new SbtGrupDereceKademeCL();
                sbtGrupDereceKademe.IptalEdildimi = true;
            }
            return sbtGrupDereceKademe;
        }
        
        #endregion

        #region Diğer Metodlar
        
        /// <summary>
        /// Filters on both activity type and TIP and orders by SIRA, so rows come back in their
        /// stored sequence.
        /// </summary>
        public DataTable DataYukle(long paramFaaliyetTuruId, int tip)
        {
            string query = "Select * FROM SBTGRUPDERECEKADEME WHERE ID > 0 ";
            query += " AND SBTFAALIYETTURUID = " + SqlVtIslem.SqlKolonEkle(paramFaaliyetTuruId);
            query += " AND TIP = " + SqlVtIslem.SqlKolonEkle(tip);
            query += " ORDER BY SIRA";
            DataTable dt = VtIslem.ExecuteReader(query);
            // DataTable XML serialization fails when TableName is empty, which matters when this
            // table is returned from a web service.
            dt.TableName = "SBTGRUPDERECEKADEME";
            return dt;
        }
      #endregion
    }
}
