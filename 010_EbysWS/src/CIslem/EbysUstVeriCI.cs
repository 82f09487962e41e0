/*
 * Manages metadata field definitions stored in EBYSUSTVERI: it lists them for a grid, reads one by
 * id or by column name, saves them and deletes them. Saving a new definition inserts the row with
 * a generated id and adds a matching physical column to EBYSEVRAKUSTVERI, typed from TIP. It also
 * writes a log entry. On every save, new or existing, the bean's own update statement then runs.
 * OkuId is the single reader that fills a bean field by field through SetDegisenler.
 * OkuKeyKolonAdi and Kayit both build on it. Deleting first stamps the last-modifier columns, then
 * logs, then removes the row.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Ebys.Lib.CLib;
using Kent.Common;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;

namespace Ebys.WS.CIslem
{
    public class EbysUstVeriCI
    {

        /// <summary>
        /// Returns every row with ID&gt;0 plus a TIPACIKLAMA label from DECODE. TIP codes 1 to 5
        /// are the same codes KolonEkle maps to Oracle column types.
        /// </summary>
        public DataSet gridDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {

            int i = 0;
            DataSet lDataSet = new DataSet();
            string lSelect = " SELECT "
            + " A.*,"
            + " DECODE(A.TIP,1,'Metin',2,'Sayi',3,'Tarih',4,'Seçim Kutusu',5,'Çoklu Metin') AS TIPACIKLAMA "
            + " FROM EBYSUSTVERI A "
            + " WHERE A.ID>0";
            DataTable lDataTable = new DataTable("EBYSUSTVERI");
            lDataTable = VtIslem.ExecuteReader(lSelect);
            // ExecuteReader returns a new table that replaces the one created above, so the name
            // is set again here. Callers can then find the table under "EBYSUSTVERI".
            lDataTable.TableName = "EBYSUSTVERI";
            lDataSet.Tables.Add(lDataTable);

            return lDataSet;
        }

        /// <summary>
        /// Reads one definition by id into a new bean, setting KayitVarmi to true only when a row
        /// is found.
        /// </summary>
        public EbysUstVeriBean OkuId(long id)
        {
            EbysUstVeriBean lEbysEvrakHareketBean = new EbysUstVeriBean();
            string lSelect = " SELECT "
            + " * "
            + " FROM EBYSUSTVERI "
            + " WHERE ID>0 "
            + " AND ID= " + SqlVtIslem.SqlKolonEkle(id);
            DataTable lDataTable = null;
            lDataTable = VtIslem.ExecuteReader(lSelect);
            // When no row matches, the bean is returned as constructed and DtEbysUstVeri stays
            // unset.
            if (lDataTable.Rows.Count > 0)
            {
                // If several rows came back, each pass overwrites the same bean, so the last row
                // wins.
                for (int i = 0; i < lDataTable.Rows.Count; i++)
                {
                    lEbysEvrakHareketBean.KayitVarmi = true;
                    lEbysEvrakHareketBean.SetDegisenler(lEbysEvrakHareketBean.Id = ObjeDonustur.KentDbLong(lDataTable.Rows[i]["ID"]));
                    lEbysEvrakHareketBean.SetDegisenler(lEbysEvrakHareketBean.Tip = ObjeDonustur.KentDbLong(lDataTable.Rows[i]["TIP"]));
                    lEbysEvrakHareketBean.SetDegisenler(lEbysEvrakHareketBean.UstVeriKolonAdi = ObjeDonustur.KentDbString(lDataTable.Rows[i]["KOLONADI"]));
                    lEbysEvrakHareketBean.SetDegisenler(lEbysEvrakHareketBean.EtiketAdi = ObjeDonustur.KentDbString(lDataTable.Rows[i]["ETIKETADI"]));
                    lEbysEvrakHareketBean.SetDegisenler(lEbysEvrakHareketBean.Zorunlu = ObjeDonustur.KentDbLong(lDataTable.Rows[i]["ZORUNLU"]));
                    // The database column MASK is stored in the bean's Maks property.
                    lEbysEvrakHareketBean.SetDegisenler(lEbysEvrakHareketBean.Maks = ObjeDonustur.KentDbString(lDataTable.Rows[i]["MASK"]));
                    lEbysEvrakHareketBean.SetDegisenler(lEbysEvrakHareketBean.Genislik = ObjeDonustur.KentDbLong(lDataTable.Rows[i]["GENISLIK"]));
                    lEbysEvrakHareketBean.SetDegisenler(lEbysEvrakHareketBean.Yukseklik = ObjeDonustur.KentDbLong(lDataTable.Rows[i]["YUKSEKLIK"]));
                    lEbysEvrakHareketBean.SetDegisenler(lEbysEvrakHareketBean.MetinSekli = ObjeDonustur.KentDbLong(lDataTable.Rows[i]["METINSEKLI"]));
                    lEbysEvrakHareketBean.SetDegisenler(lEbysEvrakHareketBean.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(lDataTable.Rows[i]["ILKKAYITKULLANICIID"]));
                    lEbysEvrakHareketBean.SetDegisenler(lEbysEvrakHareketBean.SonKayitKullaniciId = ObjeDonustur.KentDbLong(lDataTable.Rows[i]["SONKAYITKULLANICIID"]));
                    lEbysEvrakHareketBean.SetDegisenler(lEbysEvrakHareketBean.IlkKayitTarihi = ObjeDonustur.KentDbDate(lDataTable.Rows[i]["ILKKAYITTARIHI"]));
                    lEbysEvrakHareketBean.SetDegisenler(lEbysEvrakHareketBean.SonKayitTarihi = ObjeDonustur.KentDbDate(lDataTable.Rows[i]["SONKAYITTARIHI"]));
                    lEbysEvrakHareketBean.SetDegisenler(lEbysEvrakHareketBean.LinkId = ObjeDonustur.KentDbLong(lDataTable.Rows[i]["LINKID"]));
                }

                // The raw result table is kept on the bean next to the mapped fields.
                lEbysEvrakHareketBean.DtEbysUstVeri = lDataTable;

            }
            return lEbysEvrakHareketBean;
        }
        /// <summary>
        /// Looks a definition up by its KOLONADI value and returns an empty bean when nothing
        /// matches.
        /// </summary>
        public EbysUstVeriBean OkuKeyKolonAdi(string paramKolonAdi)
        {
            EbysUstVeriBean lEbysDefterTurBean = new EbysUstVeriBean();
            string lSelect = " SELECT "
            + " * "
            + " FROM EBYSUSTVERI "
            + " WHERE ID>0 "
            + " AND KOLONADI= " + SqlVtIslem.SqlKolonEkle(paramKolonAdi);

            DataTable lDataTable = null;
            lDataTable = VtIslem.ExecuteReader(lSelect);
            if (lDataTable.Rows.Count > 0)
            {
                for (int i = 0; i < lDataTable.Rows.Count; i++)
                {
                    // Each match is read again through OkuId with a second query, so the returned
                    // bean has the same fields and DtEbysUstVeri as a read by id. With several
                    // matches, the last one is returned.
                    lEbysDefterTurBean = OkuId(ObjeDonustur.KentDbLong(lDataTable.Rows[i]["ID"]));
                }
            }

            return lEbysDefterTurBean;
        }
        public EbysUstVeriBean Kayit(EbysUstVeriBean paramDefter, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string lInsert = "";
            string lUpdate = "";
            string lWhere = "";
            EbysUstVeriBean lEskiDefter = new EbysUstVeriBean();
            int yeni = 2;
            if (paramDefter.KayitVarmi && paramDefter.Id > 0)
            {
                lEskiDefter = OkuId(paramDefter.Id);
                lUpdate = lEskiDefter.GetLog();
            }

            lEskiDefter = new EbysUstVeriBean();
            // From here lEskiDefter is the caller's own object, so every change below also changes
            // paramDefter, which is the object returned.
            lEskiDefter = paramDefter;
            lEskiDefter.SetDegisenler(lEskiDefter.LinkId = paramIstek.LinkNo);
            lEskiDefter.SetDegisenler(lEskiDefter.SonKayitKullaniciId = paramIstek.KullaniciId);
            lEskiDefter.SetDegisenler(lEskiDefter.SonKayitTarihi = paramIstek.SistemTarih);
            // Removing the ILKKAYIT columns from the change set keeps the update below from
            // overwriting the creator and creation date. Those two values are written only by the
            // insert.
            lEskiDefter.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            lEskiDefter.SetDegisenlerBosalt("ILKKAYITTARIHI");
            lEskiDefter.KayitEdildimi = false;
            VtBaglan lVtBaglan = new VtBaglan(); lVtBaglan.Open();
            // A record counts as new only when KayitVarmi is false and Id is 0.
            if (!lEskiDefter.KayitVarmi && ObjeDonustur.KentLong(lEskiDefter.Id) == 0)
            {
                //insert
                KentIdReturn lKentIdReturn = new KentIdReturn();
                // This inserts the row with a generated ID, returned in PkValue. Only TIP,
                // KOLONADI and the audit columns go in here; the other fields reach the row
                // through the update that follows.
                lKentIdReturn = BelmeRo.WS.Vt.VtIslem.VtDorlezaId("EBYSUSTVERI",
                                new KentColumn() { ColAd = "ID", ColValue = 0 },
                                KentIdIslemTuru.IdArttirKeyYok, null,
                                new List<KentColumn>() {
                                                        new KentColumn() { ColAd = "TIP", ColValue = lEskiDefter.Tip },
                                                        new KentColumn() { ColAd = "KOLONADI", ColValue = lEskiDefter.UstVeriKolonAdi },
                                                        new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                                        new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                                        new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                                        new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih }
                                                        }
                                );
                lEskiDefter.SetDegisenler(lEskiDefter.Id = lKentIdReturn.PkValue);
                // The column is added only after the row exists. If the name fails KolonEkle's
                // pattern, no column is added and the row stays.
                KolonEkle(ObjeDonustur.KentInt(lEskiDefter.Tip), lEskiDefter.UstVeriKolonAdi);
                // Action code 1 marks a creation here, and Iptal logs code 2 for a deletion under
                // the same 810 and table name.
                EbysLogCI.Kayit(1, 810, lKentIdReturn.PkValue, "EBYSUSTVERI", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Üst Veri Tanımlama",
                     paramIstek.KullaniciId, paramIstek.LinkNo);
            }


            {

                // This block runs for new and existing records alike, on the connection opened
                // above. For a new record it writes the fields the insert left out.
                lUpdate = lEskiDefter.GetUpdate();
                lVtBaglan.CmdIslem.CommandText = lUpdate;
                lVtBaglan.CmdIslem.ExecuteNonQuery();
                lWhere = lEskiDefter.GetLog();
            }

            lEskiDefter.KayitEdildimi = true;
            lVtBaglan.Close();
            return lEskiDefter;

        }

        /// <summary>
        /// Adds the data column for one metadata field to EBYSEVRAKUSTVERI. The name is placed
        /// straight into the DDL text, so it must pass the pattern first.
        /// </summary>
        public void KolonEkle(int tip, string kolonAdi)
        {
            // The name must start with a letter, followed only by letters, digits, _, $ or #.
            // "TUTAR_2" passes, while "2TUTAR" and "AD SOYAD" return without any change.
            if (kolonAdi == null || !Regex.IsMatch(kolonAdi, @"^\p{L}[\p{L}\p{N}_$#]*$"))
            {
                return;
            }
            string komutsat = "ALTER TABLE EBYSEVRAKUSTVERI";
            // Example: tip 2 with "TUTAR" gives "ALTER TABLE EBYSEVRAKUSTVERI ADD TUTAR
            // NUMBER(18)". Code 1 gives VARCHAR2(250), 5 gives VARCHAR2(3000), 4 gives NUMBER(2)
            // and 3 gives DATE.
            if (tip == 1)
            {
                komutsat = komutsat + " ADD " + kolonAdi + " VARCHAR2(250 BYTE)";
            }
            if (tip == 5)
            {
                komutsat = komutsat + " ADD " + kolonAdi + " VARCHAR2(3000 BYTE)";

            }
            if (tip == 2)
            {
                komutsat = komutsat + " ADD " + kolonAdi + " NUMBER(18)";

            }
            if (tip == 4)
            {
                komutsat = komutsat + " ADD " + kolonAdi + " NUMBER(2)";

            }
            if (tip == 3)
            {
                komutsat = komutsat + " ADD " + kolonAdi + " DATE";

            }
            VtIslem.ExecuteNonQuery(komutsat);
        }
        /// <summary>
        /// Deletes a definition row and reports the result on the returned bean.
        /// </summary>
        public EbysUstVeriBean Iptal(EbysUstVeriBean paramDefter, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string lSqlIslem = "";
            string lSqlLog = "";
            EbysUstVeriBean lDonenDefter = new EbysUstVeriBean();

            // With an Id of 0 or below, nothing touches the database and an empty bean comes back.
            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                VtBaglan lVtBaglan = new VtBaglan(); lVtBaglan.Open();


                try
                {
                    // The last-modifier stamp goes through VtIslem rather than the lVtBaglan
                    // connection opened above.
                    lSqlIslem = string.Format(@"UPDATE EBYSUSTVERI
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                    VtIslem.ExecuteNonQuery(lSqlIslem);

                }
                catch (Oracle.DataAccess.Client.OracleException ex)
                {

                    // If the stamp fails, the caller's bean is returned carrying the Oracle
                    // message, and nothing is logged or deleted.
                    paramDefter.SonucAciklama = ex.Message;
                    lVtBaglan.Close();
                    return paramDefter;

                }




                try
                {
                    // The log entry is written before the DELETE runs.
                    EbysLogCI.Kayit(2, 810, paramDefter.Id, "EBYSUSTVERI", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Üst Veri Tanımlama",
                    paramIstek.KullaniciId, paramIstek.LinkNo);

                    lSqlIslem = "DELETE FROM EBYSUSTVERI WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    lVtBaglan.CmdIslem.CommandText = lSqlIslem;
                    lVtBaglan.CmdIslem.ExecuteNonQuery();
                }
                catch (Oracle.DataAccess.Client.OracleException ex)
                {
                    // The Oracle error number is looked up through KentHata, with "İptal
                    // edilemiyor" used when there is no mapped text.
                    lDonenDefter.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                    lVtBaglan.Close();
                    return lDonenDefter;
                }
                // Success returns a fresh bean whose only set flag is IptalEdildimi.
                lDonenDefter = new EbysUstVeriBean();
                lDonenDefter.IptalEdildimi = true;
                lVtBaglan.Close();

            }
            return lDonenDefter;
        }


    }


}
