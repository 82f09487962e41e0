/*
 * Manages which vezne records are linked to a kasa. KayitOku lists every vezne and marks each one
 * with ONAY 0 or 1. KayitYaz receives that same KASAVEZNEKULLANICI table back and rebuilds the
 * links in one transaction: it stamps the existing rows, deletes them, then inserts one row per
 * marked vezne. The shared table name and its ID/ONAY columns tie the two calls together.
 */
using System;
using System.Collections.Generic;
using System.Transactions;
using System.Data;
using Oracle.DataAccess.Client;

using System.ServiceModel;
using System.ServiceModel.Channels;

using Tahsilat.Lib.CInterface;
using Tahsilat.Lib.CLib;
using Tahsilat.WS.CIslem;

using BelmeRo.WS;
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.CIslem;

using BelmeRo.WS.Vt;
using Kent.Common;

namespace Tahsilat.WS.TahsilatServis
{
    public class TahsilatKasaVezneYetkiSV : ITahsilatKasaVezneYetkiSV
    {
        public KasaVezneYetkiType SabitYukleme(KasaVezneYetkiType paramIslem)
        {
            KasaVezneYetkiType islem = new KasaVezneYetkiType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            DataTable dtTable = new TahsilatKasaTanitimiCI().ListeTable(1);
            islem.Data.Tables.Add(dtTable);

            return islem;
        }


        /// <summary>
        /// ONAY starts at 0 for each vezne row and becomes 1 when a TAHSKASAVEZNEYETKI row links it
        /// to paramIslem.KasaId, so unlinked vezne records are listed too.
        /// </summary>
        public KasaVezneYetkiType KayitOku(KasaVezneYetkiType paramIslem)
        {
            KasaVezneYetkiType islem = new KasaVezneYetkiType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            DataTable dtTable = new DataTable();

            string sSql = @" SELECT ID, KODU, ADI FROM TAHSVEZNE WHERE ID > 0 ORDER BY ADI";
            dtTable = VtIslem.ExecuteReader(sSql);
            dtTable.Columns.Add("ONAY", typeof(int));
            
            foreach (DataRow drRow in dtTable.Rows)
            {
                drRow["ONAY"] = 0;
                long lVeznId = drRow["ID"].KentLong();
                // One lookup query runs per vezne row, so the number of queries grows with the
                // size of TAHSVEZNE.
                sSql = @"SELECT ID FROM TAHSKASAVEZNEYETKI 
                         WHERE TAHSKASAID = " + paramIslem.KasaId.SqlKolonEkle() + @"
                               AND TAHSVEZNEID = " + lVeznId.SqlKolonEkle() ;

                long lId = VtIslem.ExecuteScalar(sSql).KentLong();
                if (lId > 0) drRow["ONAY"] = 1;
            }

            dtTable.TableName = "KASAVEZNEKULLANICI";
            islem.Data.Tables.Add(dtTable);

            return islem;
        }

        public KasaVezneYetkiType KayitYaz(KasaVezneYetkiType paramIslem)
        {
            KasaVezneYetkiType islem = new KasaVezneYetkiType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            string LogTarihi = DateTime.Now.Ticks.KentString();
            string sSql = "";

            #region kayit yaz

            using (TransactionScope ts = new TransactionScope())
            {
                try
                {
                    // The UPDATE stamps this call's log number, user and system date on the
                    // existing rows before the DELETE removes them, and both run inside the same
                    // transaction.
                    sSql = String.Format(@"UPDATE TAHSKASAVEZNEYETKI
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE TAHSKASAID = " + paramIslem.KasaId.SqlKolonEkle(),
                    LogTarihi.SqlKolonEkle(),
                    paramIslem.ServisKontrol.KullaniciId.SqlKolonEkle(),
                    paramIslem.ServisKontrol.SistemTarih.SqlKolonEkle()    
                    );
                    VtIslem.ExecuteNonQuery(sSql);
                }
                catch (OracleException e)
                {
                    // Returning before ts.Complete leaves the transaction uncommitted. The message
                    // comes from KentHata.GetHata for the Oracle error number, or the fixed text
                    // when that returns null.
                    islem.IslemSonuc = true;
                    islem.IslemSonucAciklama = KentHata.GetHata(e.Number) ?? "İptal edilemiyor";
                    ts.Dispose();
                    return islem;
                }

                try
                {
                    sSql = @"DELETE TAHSKASAVEZNEYETKI WHERE TAHSKASAID = " + paramIslem.KasaId.SqlKolonEkle();
                    VtIslem.ExecuteNonQuery(sSql);
                }
                catch (OracleException e)
                {
                    islem.IslemSonuc = true;
                    islem.IslemSonucAciklama = KentHata.GetHata(e.Number) ?? "İptal edilemiyor";
                    ts.Dispose();
                    return islem;

                }

            // Expects the ID and ONAY columns in the same shape that KayitOku returns.
            DataTable dtTable = paramIslem.Data.Tables["KASAVEZNEKULLANICI"];

            foreach (DataRow drRow in dtTable.Rows)
            {
                long lVeznId = drRow["ID"].KentLong();
                int iOnay = drRow["ONAY"].KentInt();
                // Only rows with a positive ONAY and a positive ID get a new link. For example,
                // rows (ID 5, ONAY 1) and (ID 8, ONAY 0) leave only vezne 5 linked.
                if (iOnay > 0 & lVeznId > 0)
                {
                    KentIdReturn retVal = new KentIdReturn();
                    // ID is passed as 0 with IdArttirKeySabit. TAHSKASAID and TAHSVEZNEID are the
                    // key columns, and the audit and log columns are the remaining values.
                    retVal = VtIslem.VtDorlezaId("TAHSKASAVEZNEYETKI",
                        new KentColumn { ColAd = "ID", ColValue = 0 },
                        KentIdIslemTuru.IdArttirKeySabit,
                        new List<KentColumn>()
                        {
                            new KentColumn { ColAd = "TAHSKASAID" , ColValue = paramIslem.KasaId},
                            new KentColumn { ColAd = "TAHSVEZNEID" , ColValue = lVeznId}
                        },
                        new List<KentColumn>()
                        {
                            new KentColumn { ColAd = "ILKKAYITKULLANICIID" , ColValue = paramIslem.ServisKontrol.KullaniciId},
                            new KentColumn { ColAd = "ILKKAYITTARIHI" , ColValue = paramIslem.ServisKontrol.SistemTarih},
                            new KentColumn { ColAd = "SONKAYITKULLANICIID" , ColValue = paramIslem.ServisKontrol.KullaniciId},
                            new KentColumn { ColAd = "SONKAYITTARIHI" , ColValue = paramIslem.ServisKontrol.SistemTarih},
                            new KentColumn { ColAd = "LOGISLEMNO" , ColValue = LogTarihi} 
                        });

                    long lId = retVal.PkValue;
                }
            }

                // The commit happens only here. An exception in the insert loop is not caught, so
                // it leaves the scope uncompleted and the update and delete are rolled back as
                // well.
                ts.Complete();
            }

            #endregion

            return islem;
        }

    }
}
