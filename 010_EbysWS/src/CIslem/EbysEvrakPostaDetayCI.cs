/*
 * Reads, saves and deletes EBYSEVRAKPOSTADETAY rows, which tie a document (EBYSEVRAK) to a posta
 * header and an optional institution, along with their address, price and delivery fields.
 * PostaDetayDoldur returns all rows of one document as a joined, labelled table for display. OkuId
 * maps a single row into a bean, and OkuKey looks up IDs by KODU and reloads each through OkuId.
 * Kayit first allocates an ID through VtDorlezaId when the bean has none, then runs the bean's own
 * update statement. Iptal writes the audit columns first and deletes the row afterwards, reporting
 * Oracle errors in SonucAciklama instead of throwing.
 */
using Ebys.Lib.CLib;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;
using Oracle.DataAccess.Client;
using System.Data;
using System.Collections.Generic;

namespace Ebys.WS.CIslem
{
    public class EbysEvrakPostaDetayCI
    {
        public DataSet PostaDetayDoldur(long paramAramaEvrakID)
        {
            DataSet ds = new DataSet();
            // The posta header P and the document E are inner joins, so detail rows without them
            // are dropped. The (+) on B is Oracle's outer join, so a row with no matching
            // EBYSKURUM still appears, with null ADRESI and KEPBILGI. NVL turns a null POSTADURUMU
            // into 0, so it gets the label for 0; any value other than 0, 1 or 2, and any GIZLILIK
            // outside 1 to 6, yields a null label. SEC is a constant '0' column for every row.
            string strSQL = @"SELECT  P.GOSTERME,A.*,A.ADI,B.ADRES AS ADRESI,B.KEPADRES1 AS KEPBILGI,DECODE(NVL(A.POSTADURUMU,0),1,'Posta ile Gönderildi',2,'Kep ile Gönderildi',0,'Gönderilecek') AS POSTADURUMUBILGI,'0' AS SEC,E.IMZATUR,
            DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,E.GIZLILIK,A.EBYSKURUMID AS KURUMID 
            FROM EBYSEVRAKPOSTA P, EBYSEVRAKPOSTADETAY A,EBYSKURUM B,EBYSEVRAK E WHERE A.ID>0 AND P.ID=A.EBYSEVRAKPOSTAID AND A.EBYSEVRAKID=E.ID AND A.EBYSKURUMID=B.ID(+)";
            // Restricts the result to the rows of the requested document.
            strSQL = strSQL + "  AND A.EBYSEVRAKID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramAramaEvrakID);
            var dt = new DataTable("EBYSEVRAKPOSTADETAY");
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(strSQL);
            // The table returned by ExecuteReader replaces the one created above, so the name is
            // set again here; this keeps the dataset's table reachable as EBYSEVRAKPOSTADETAY.
            dt.TableName = "EBYSEVRAKPOSTADETAY";
            ds.Tables.Add(dt);
            return ds;
        }
        /// <summary>
        /// Returns a fresh bean whose KayitVarmi is set only when a row with this ID and ID &gt; 0
        /// exists. For id &lt;= 0 or an unknown ID, the bean comes back unfilled.
        /// </summary>
        public EbysEvrakPostaDetayBean OkuId(long id)
        {
            var aEbysEvrakPostaDetay = new EbysEvrakPostaDetayBean();
            var sSQL = "SELECT * FROM EBYSEVRAKPOSTADETAY " +
                " WHERE ID>0" +
                " AND ID= " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dtEbysEvrakPostaDetay = null;
            dtEbysEvrakPostaDetay = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sSQL);

            if (dtEbysEvrakPostaDetay.Rows.Count > 0)
            {
                // If several rows came back, each pass overwrites the same bean, so the last row's
                // values are kept.
                for (var i = 0; i < dtEbysEvrakPostaDetay.Rows.Count; i++)
                {
                    aEbysEvrakPostaDetay.KayitVarmi = true;
                    aEbysEvrakPostaDetay.SetDegisenler(aEbysEvrakPostaDetay.Id = ObjeDonustur.KentDbLong(dtEbysEvrakPostaDetay.Rows[i]["ID"]));
                    aEbysEvrakPostaDetay.SetDegisenler(aEbysEvrakPostaDetay.EbysEvrakPostaId = ObjeDonustur.KentDbLong(dtEbysEvrakPostaDetay.Rows[i]["EBYSEVRAKPOSTAID"]));
                    aEbysEvrakPostaDetay.SetDegisenler(aEbysEvrakPostaDetay.EbysEvrakId = ObjeDonustur.KentDbLong(dtEbysEvrakPostaDetay.Rows[i]["EBYSEVRAKID"]));
                    aEbysEvrakPostaDetay.SetDegisenler(aEbysEvrakPostaDetay.EbysKurumId = ObjeDonustur.KentDbLong(dtEbysEvrakPostaDetay.Rows[i]["EBYSKURUMID"]));
                    aEbysEvrakPostaDetay.SetDegisenler(aEbysEvrakPostaDetay.Adi = ObjeDonustur.KentDbString(dtEbysEvrakPostaDetay.Rows[i]["ADI"]));
                    aEbysEvrakPostaDetay.SetDegisenler(aEbysEvrakPostaDetay.Yer = ObjeDonustur.KentDbString(dtEbysEvrakPostaDetay.Rows[i]["YER"]));
                    aEbysEvrakPostaDetay.SetDegisenler(aEbysEvrakPostaDetay.Adres = ObjeDonustur.KentDbString(dtEbysEvrakPostaDetay.Rows[i]["ADRES"]));
                    aEbysEvrakPostaDetay.SetDegisenler(aEbysEvrakPostaDetay.KepAdres = ObjeDonustur.KentDbString(dtEbysEvrakPostaDetay.Rows[i]["KEPADRES"]));
                    aEbysEvrakPostaDetay.SetDegisenler(aEbysEvrakPostaDetay.Yurticidisi = ObjeDonustur.KentDbLong(dtEbysEvrakPostaDetay.Rows[i]["YURTICIDISI"]));
                    aEbysEvrakPostaDetay.SetDegisenler(aEbysEvrakPostaDetay.Gramaj = ObjeDonustur.KentDbDecimal(dtEbysEvrakPostaDetay.Rows[i]["GRAMAJ"]));
                    aEbysEvrakPostaDetay.SetDegisenler(aEbysEvrakPostaDetay.Fiyat = ObjeDonustur.KentDbDecimal(dtEbysEvrakPostaDetay.Rows[i]["FIYAT"]));
                    aEbysEvrakPostaDetay.SetDegisenler(aEbysEvrakPostaDetay.PostaTur = ObjeDonustur.KentDbLong(dtEbysEvrakPostaDetay.Rows[i]["POSTATUR"]));
                    aEbysEvrakPostaDetay.SetDegisenler(aEbysEvrakPostaDetay.PostaDurumu = ObjeDonustur.KentDbLong(dtEbysEvrakPostaDetay.Rows[i]["POSTADURUMU"]));
                    // Several column names differ from the bean's names: POSTASAAT fills
                    // PostaSaati, TESLIMEDEN fills PostaTeslimAlan, TESLIMSAAT fills TeslimSaati
                    // and ACIKLAMA fills Aciklamasi.
                    aEbysEvrakPostaDetay.SetDegisenler(aEbysEvrakPostaDetay.PostaSaati = ObjeDonustur.KentDbString(dtEbysEvrakPostaDetay.Rows[i]["POSTASAAT"]));
                    aEbysEvrakPostaDetay.SetDegisenler(aEbysEvrakPostaDetay.PostaTarihi = ObjeDonustur.KentDbDate(dtEbysEvrakPostaDetay.Rows[i]["POSTATARIHI"]));
                    aEbysEvrakPostaDetay.SetDegisenler(aEbysEvrakPostaDetay.PostaTeslimAlan = ObjeDonustur.KentDbString(dtEbysEvrakPostaDetay.Rows[i]["TESLIMEDEN"]));
                    aEbysEvrakPostaDetay.SetDegisenler(aEbysEvrakPostaDetay.TeslimTarihi = ObjeDonustur.KentDbDate(dtEbysEvrakPostaDetay.Rows[i]["TESLIMTARIHI"]));
                    aEbysEvrakPostaDetay.SetDegisenler(aEbysEvrakPostaDetay.TeslimSaati = ObjeDonustur.KentDbString(dtEbysEvrakPostaDetay.Rows[i]["TESLIMSAAT"]));
                    aEbysEvrakPostaDetay.SetDegisenler(aEbysEvrakPostaDetay.Aciklamasi = ObjeDonustur.KentDbString(dtEbysEvrakPostaDetay.Rows[i]["ACIKLAMA"]));
                    aEbysEvrakPostaDetay.SetDegisenler(aEbysEvrakPostaDetay.EyazismaPaketi = ObjeDonustur.KentDbLong(dtEbysEvrakPostaDetay.Rows[i]["EYAZISMAPAKETI"]));
                    aEbysEvrakPostaDetay.SetDegisenler(aEbysEvrakPostaDetay.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dtEbysEvrakPostaDetay.Rows[i]["ILKKAYITKULLANICIID"]));
                    aEbysEvrakPostaDetay.SetDegisenler(aEbysEvrakPostaDetay.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dtEbysEvrakPostaDetay.Rows[i]["SONKAYITKULLANICIID"]));
                    aEbysEvrakPostaDetay.SetDegisenler(aEbysEvrakPostaDetay.IlkKayitTarihi = ObjeDonustur.KentDbDate(dtEbysEvrakPostaDetay.Rows[i]["ILKKAYITTARIHI"]));
                    aEbysEvrakPostaDetay.SetDegisenler(aEbysEvrakPostaDetay.SonKayitTarihi = ObjeDonustur.KentDbDate(dtEbysEvrakPostaDetay.Rows[i]["SONKAYITTARIHI"]));
                    aEbysEvrakPostaDetay.SetDegisenler(aEbysEvrakPostaDetay.LinkId = ObjeDonustur.KentDbLong(dtEbysEvrakPostaDetay.Rows[i]["LINKID"]));
                }
                // The raw table is attached as well, so callers can reach columns the bean does
                // not map.
                aEbysEvrakPostaDetay.DtEbysEvrakPostaDetay = dtEbysEvrakPostaDetay;
            }

            return aEbysEvrakPostaDetay;
        }
        /// <summary>
        /// Matches only KODU &gt; 0, so kodu &lt;= 0 returns an empty bean. Each match is reloaded
        /// through OkuId, and when several rows share the code the last one wins.
        /// </summary>
        public EbysEvrakPostaDetayBean OkuKey(long kodu)
        {
            var aEbysEvrakPostaDetay = new EbysEvrakPostaDetayBean();
            var sSQL = "SELECT * FROM EBYSEVRAKPOSTADETAY " +
                "WHERE ID>0 AND KODU>0" +
                " AND KODU= " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dtEbysEvrakPostaDetay = null;
            dtEbysEvrakPostaDetay = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sSQL);
            if (dtEbysEvrakPostaDetay.Rows.Count > 0)
            {
                for (var i = 0; i < dtEbysEvrakPostaDetay.Rows.Count; i++)
                {
                    aEbysEvrakPostaDetay = OkuId(ObjeDonustur.KentDbLong(dtEbysEvrakPostaDetay.Rows[i]["ID"]));
                }
            }
            return aEbysEvrakPostaDetay;
        }
        /// <summary>
        /// The caller's bean is the object that gets changed and returned, because the assignment
        /// below replaces the new instance.
        /// </summary>
        public EbysEvrakPostaDetayBean Kayit(EbysEvrakPostaDetayBean paramDefter, ServisIstek paramIstek)
        {
            var sSQL = "";
            var aEbysEvrakPostaDetay = new EbysEvrakPostaDetayBean();
            aEbysEvrakPostaDetay = paramDefter;
            // Before saving, the request's link, user and time are written into the last-record
            // fields. The two first-record columns are passed to SetDegisenlerBosalt; for a new
            // row those columns are supplied only by the insert below.
            aEbysEvrakPostaDetay.SetDegisenler(aEbysEvrakPostaDetay.LinkId = paramIstek.LinkNo);
            aEbysEvrakPostaDetay.SetDegisenler(aEbysEvrakPostaDetay.SonKayitKullaniciId = paramIstek.KullaniciId);
            aEbysEvrakPostaDetay.SetDegisenler(aEbysEvrakPostaDetay.SonKayitTarihi = paramIstek.SistemTarih);
            aEbysEvrakPostaDetay.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            aEbysEvrakPostaDetay.SetDegisenlerBosalt("ILKKAYITTARIHI");
            aEbysEvrakPostaDetay.KayitEdildimi = false;
            var vt = new VtBaglan();
            vt.Open();
            // An Id of 0 marks a row not yet in the table. The insert creates it with the key,
            // foreign keys and audit columns, and the update below then writes the remaining
            // fields.
            if (ObjeDonustur.KentLong(aEbysEvrakPostaDetay.Id) == 0)
            {
                KentIdReturn kentReturn = new KentIdReturn();
                // IdArttirKeyYok allocates the ID with no extra key columns. The foreign keys and audit
                // fields are inserted together with the new row.
                kentReturn = VtIslem.VtDorlezaId("EBYSEVRAKPOSTADETAY"
                   , new KentColumn { ColAd = "ID", ColValue = 0 }
                   , KentIdIslemTuru.IdArttirKeyYok
                   , null
                   , new List<KentColumn> {
                       new KentColumn { ColAd = "EBYSEVRAKPOSTAID", ColValue = aEbysEvrakPostaDetay.EbysEvrakPostaId },
                       new KentColumn { ColAd = "EBYSEVRAKID", ColValue = aEbysEvrakPostaDetay.EbysEvrakId },
                       new KentColumn { ColAd = "EBYSKURUMID", ColValue = aEbysEvrakPostaDetay.EbysKurumId },
                       new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                       new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                       new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                       new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih }
                   });
                aEbysEvrakPostaDetay.SetDegisenler(aEbysEvrakPostaDetay.Id = kentReturn.PkValue);
            }

            // Runs for both new and existing rows, on the connection opened above. KayitEdildimi
            // becomes true only after the statement returns.
            sSQL = aEbysEvrakPostaDetay.GetUpdate();
            vt.CmdIslem.CommandText = sSQL;
            vt.CmdIslem.ExecuteNonQuery();
            aEbysEvrakPostaDetay.KayitEdildimi = true;
            vt.Close();
            return aEbysEvrakPostaDetay;
        }
        /// <summary>
        /// Ids &lt;= 0 are ignored, and an empty bean is returned without touching the database.
        /// </summary>
        public EbysEvrakPostaDetayBean Iptal(EbysEvrakPostaDetayBean paramDefter, ServisIstek paramIstek)
        {
            var sSQL = "";
            var aLogOncekiUi = "";
            var aEbysEvrakPostaDetay = new EbysEvrakPostaDetayBean();
            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                var vt = new VtBaglan();
                vt.Open();
                try
                {
                    // The audit columns are stamped with the requesting user and time before the
                    // delete. This statement goes through VtIslem.ExecuteNonQuery rather than the
                    // vt connection.
                    sSQL = string.Format(@"UPDATE EBYSEVRAKPOSTADETAY
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                    VtIslem.ExecuteNonQuery(sSQL);
                }
                catch (OracleException oe)
                {
                    // A failure here returns the caller's own bean carrying the Oracle message,
                    // and the delete is not attempted.
                    paramDefter.SonucAciklama = oe.Message;
                    return paramDefter;
                }
                try
                {
                    sSQL = "DELETE FROM EBYSEVRAKPOSTADETAY WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    vt.CmdIslem.CommandText = sSQL;
                    vt.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException oe)
                {
                    // KentHata.GetHata maps the Oracle error number to a message, and "İptal
                    // edilemiyor" is used when it returns null. The error is reported in a new
                    // bean, not in the caller's.
                    aEbysEvrakPostaDetay.SonucAciklama = KentHata.GetHata(oe.Number) ?? "İptal edilemiyor";
                    vt.Close();
                    return aEbysEvrakPostaDetay;
                }
                // On success the caller gets a new, empty bean whose only set flag is
                // IptalEdildimi.
                aEbysEvrakPostaDetay = new EbysEvrakPostaDetayBean();
                aEbysEvrakPostaDetay.IptalEdildimi = true;
                vt.Close();
            }
            return aEbysEvrakPostaDetay;
        }
    }
}
