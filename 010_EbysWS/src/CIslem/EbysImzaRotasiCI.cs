/*
 * Reads, saves and deletes signature route headers in EBYSIMZAROTA and their step rows in
 * EBYSIMZAROTADETAY, building SQL text with SqlVtIslem.SqlKolonEkle and running it through VtIslem
 * or a VtBaglan connection. The grid methods return DataSets for listing, while OkuId fills a bean
 * and registers each loaded value with SetDegisenler. OkuKey finds rows by KODU and then reloads
 * them through OkuId. Kayit and KayitDetay insert a row through VtDorlezaId when the bean has no
 * key, then run the bean's GetUpdate SQL. Iptal stamps, logs and deletes a header and then hands
 * off to DetayIptal, which removes its steps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib.CLib;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Ebys.Lib.CLib;
using Kent.Common;
using Oracle.DataAccess.Client;
using BelmeRo.Lib.CIstek;
 
namespace Ebys.WS.CIslem
{
    public class EbysImzaRotasiCI
    {
        /// <summary>
        /// Merges two sets with UNION ALL. The first set holds routes of the requested type created
        /// by the calling user. The second holds routes of that type in the given unit that other
        /// creators marked DIGERKULLANICILARGORSUN=1. The != on the creator keeps the halves
        /// disjoint, so the caller's own shared routes appear once.
        /// </summary>
        public DataSet gridDoldur(int paramAramaTuru, long paramKodu, string paramAdi, long aramaKulllaniciID, long aramABirimID)
        {
            DataSet ds = new DataSet();
            string sorgu;
 
            // ID>0 is a fixed first condition so each later clause can start with AND; OLUSTURAN
            // is a correlated lookup of the creator's name.
            sorgu = "SELECT  A.*,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.ILKKAYITKULLANICIID)  AS OLUSTURAN FROM EBYSIMZAROTA  A WHERE A.ID>0";
 
            // NVL turns a null TUR into 0, so a search type of 0 also returns routes that never
            // had a type set.
            sorgu += " AND NVL(A.TUR,0)=" + SqlVtIslem.SqlKolonEkle(paramAramaTuru);
            sorgu += " AND  A.ILKKAYITKULLANICIID=" + SqlVtIslem.SqlKolonEkle(aramaKulllaniciID);
 
            sorgu += " UNION ALL";
            sorgu += " SELECT  A.*,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.ILKKAYITKULLANICIID)  AS OLUSTURAN FROM EBYSIMZAROTA  A WHERE A.ID>0 AND A.DIGERKULLANICILARGORSUN=1";
            sorgu += " AND  A.ILKKAYITKULLANICIID!=" + SqlVtIslem.SqlKolonEkle(aramaKulllaniciID);
            sorgu += " AND  A.EBYSBIRIMID=" + SqlVtIslem.SqlKolonEkle(aramABirimID);
            sorgu += " AND NVL(A.TUR,0)=" + SqlVtIslem.SqlKolonEkle(paramAramaTuru);
 
            DataTable dt = new DataTable("EBYSIMZAROTA");
            dt = VtIslem.ExecuteReader(sorgu);
            // The name is set again because dt now refers to the table ExecuteReader returned, and
            // callers find it in the DataSet by this name.
            dt.TableName = "EBYSIMZAROTA";
            ds.Tables.Add(dt);
            return ds;
        }
        public DataSet gridDetayDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            DataSet ds = new DataSet();
            string sorgu;
 
            // Steps are inner-joined to EBYSPERSONEL, so a step whose person row is missing is not
            // returned. DECODE labels TUR values 1 to 4; any other value gives a null TURU, while
            // the raw TUR column is still returned.
            sorgu = @"SELECT A.ID AS DETAYID,A.SIRA,B.ADI||' '||B.SOYADI AS PERSONELADI,A.PARAFUNVANI,DECODE(A.TUR,1,'ONAY',2,'PARAF',3,'UYGUN GÖRÜŞ',4,'OLUR') AS TURU,A.TUR,B.RESIM,B.ID AS PERSONELID,A.PERSONELBIRIMID,A.PERSONELBIRIMADI
            FROM EBYSIMZAROTADETAY A,EBYSPERSONEL B  WHERE A.ID>0 AND A.EBYSPERSONELID=B.ID  ";
            sorgu += " AND  A.EBYSIMZAROTAID=" + SqlVtIslem.SqlKolonEkle(paramKodu);

            // Sorting by SIRA and then ID keeps steps that share an order number in a stable
            // order.
            sorgu += " ORDER BY A.SIRA,A.ID";
 
            DataTable dt = new DataTable("EBYSIMZAROTADETAY");
            dt = VtIslem.ExecuteReader(sorgu);
            dt.TableName = "EBYSIMZAROTADETAY";
            ds.Tables.Add(dt);
            return ds;
        }
 
        /// <summary>
        /// Returns a new empty bean with KayitVarmi unset when nothing matches. Otherwise it copies
        /// each column, passes every value to SetDegisenler and keeps the raw table in
        /// DtEbysImzaRotasi. If several rows came back, the last row's values would win.
        /// </summary>
        public EbysImzaRotasiBean OkuId(long id)
        {
            EbysImzaRotasiBean defter = new EbysImzaRotasiBean();
            string sorgu;
            sorgu = "SELECT * FROM EBYSIMZAROTA  WHERE ID>0 " + " AND ID= " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sorgu);
 
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    defter.KayitVarmi = true;
                    long tmpId;
                    // The chained assignment stores the value in the property and in tmpId at
                    // once, so SetDegisenler receives exactly what was stored.
                    defter.Id = tmpId = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]);
                    defter.SetDegisenler(tmpId);
                    defter.EbysBirimID = tmpId = ObjeDonustur.KentDbLong(dt.Rows[i]["EBYSBIRIMID"]);
                    defter.SetDegisenler(tmpId);
                    defter.SetDegisenler(defter.Adi = ObjeDonustur.KentDbString(dt.Rows[i]["ADI"]));
                    defter.BirimeBagliDigerKullanicilardaGorsun = tmpId = ObjeDonustur.KentDbLong(dt.Rows[i]["DIGERKULLANICILARGORSUN"]);
                    defter.SetDegisenler(tmpId);
                    defter.IlkKayitKullaniciId = tmpId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]);
                    defter.SetDegisenler(tmpId);
                    defter.SonKayitKullaniciId = tmpId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]);
                    defter.SetDegisenler(tmpId);
                    DateTime? tmpDate;
                    defter.IlkKayitTarihi = tmpDate = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]);
                    defter.SetDegisenler(tmpDate);
                    defter.SonKayitTarihi = tmpDate = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]);
                    defter.SetDegisenler(tmpDate);
                    defter.LinkId = tmpId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]);
                    defter.SetDegisenler(tmpId);
                }
                defter.DtEbysImzaRotasi = dt;
            }
            return defter;
        }
        /// <summary>
        /// KODU&gt;0 in the query means a code of zero or less finds nothing. Each match is
        /// reloaded by its ID, so the bean for the last matching row is returned, and no match
        /// returns the fresh empty bean.
        /// </summary>
        public EbysImzaRotasiBean OkuKey(long kodu)
        {
            EbysImzaRotasiBean defter = new EbysImzaRotasiBean();
            string sorgu;
            sorgu = "SELECT * FROM EBYSIMZAROTA WHERE ID>0 AND KODU>0 AND KODU= " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sorgu);
 
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    defter = OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                }
 
            }
            return defter;
        }
 
        public EbysImzaRotasiBean Kayit(EbysImzaRotasiBean paramDefter, ServisIstek paramIstek)
        {
            string sorgu = "";
            string eskiLog = "";
            EbysImzaRotasiBean defter;
            //güncelleniyorsa
            if (paramDefter.KayitVarmi && paramDefter.Id > 0)
            {
                // For an existing record, the stored version is read first and its log text
                // captured before the incoming values are applied.
                defter = OkuId(paramDefter.Id);
                eskiLog = defter.GetLog();
            }
 
            defter = new EbysImzaRotasiBean();
            // From here on the method works on the caller's own object, so the caller's bean is
            // the one that is changed and returned.
            defter = paramDefter;
            defter.SetDegisenler(defter.LinkId = paramIstek.LinkNo);
            defter.SetDegisenler(defter.SonKayitKullaniciId = paramIstek.KullaniciId);
            defter.SetDegisenler(defter.SonKayitTarihi = paramIstek.SistemTarih);
            // These two creator columns are cleared after the three last-modifier values are
            // registered and before GetUpdate is built. Only the insert below writes them.
            defter.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            defter.SetDegisenlerBosalt("ILKKAYITTARIHI");
            defter.KayitEdildimi = false;
            VtBaglan sqlobj = new VtBaglan();
            sqlobj.Open();
 
            //yeni girilen kayitsa bos pkidsi bos olmali.
            if (!defter.KayitVarmi && ObjeDonustur.KentLong(defter.Id) == 0)
            {
                // IdArttirKeyYok reserves the primary key and seeds the unit, creator and timestamps
                // in one step, so GetUpdate then only has to fill the remaining columns of that
                // row.
                KentIdReturn rtId = VtIslem.VtDorlezaId("EBYSIMZAROTA", new KentColumn
                {
                    ColAd = "ID",
                    ColValue = 0
                }, KentIdIslemTuru.IdArttirKeyYok, null, new List<KentColumn>
                {
                    new KentColumn{ColAd = "EBYSBIRIMID",ColValue = defter.EbysBirimID},
                    new KentColumn{ColAd = "ILKKAYITKULLANICIID",ColValue = paramIstek.KullaniciId},
                    new KentColumn{ColAd = "ILKKAYITTARIHI",ColValue = paramIstek.SistemTarih},
                    new KentColumn{ColAd = "SONKAYITKULLANICIID",ColValue = paramIstek.KullaniciId},
                    new KentColumn{ColAd = "SONKAYITTARIHI",ColValue = paramIstek.SistemTarih},
                });
                // Storing the reserved key in Id makes GetUpdate target the row just inserted. The
                // log call passes that key with action 1, whereas Iptal uses 2.
                defter.SetDegisenler(defter.Id = rtId.PkValue);
                EbysLogCI.Kayit(1, 460, rtId.PkValue, "EBYSIMZAROTA", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "İmza Rotası", paramIstek.KullaniciId, paramIstek.LinkNo);
            }
 
            // GetUpdate is built from the values registered with SetDegisenler, including the
            // three last-modifier fields set above.
            sorgu = defter.GetUpdate();
 
            sqlobj.CmdIslem.CommandText = sorgu; sqlobj.CmdIslem.ExecuteNonQuery();
 
            // KayitEdildimi becomes true only after ExecuteNonQuery returns without throwing.
            defter.KayitEdildimi = true;
            sqlobj.Close();
            return defter;
        }
 
        /// <summary>
        /// Follows the same steps as Kayit for one route step. The insert seeds the parent route id
        /// and the person id. No previous version is read and no EbysLogCI entry is written.
        /// </summary>
        public EbysImzaRotasiDetayBean KayitDetay(EbysImzaRotasiDetayBean paramDefter, ServisIstek paramIstek)
        {
            string sorgu = "";
            string yeniLog = "";
            EbysImzaRotasiDetayBean defter;
 
            defter = new EbysImzaRotasiDetayBean();
            defter = paramDefter;
            defter.SetDegisenler(defter.LinkId = paramIstek.LinkNo);
            defter.SetDegisenler(defter.SonKayitKullaniciId = paramIstek.KullaniciId);
            defter.SetDegisenler(defter.SonKayitTarihi = paramIstek.SistemTarih);
 
            defter.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            defter.SetDegisenlerBosalt("ILKKAYITTARIHI");
            defter.KayitEdildimi = false;
            VtBaglan sqlobj = new VtBaglan();
            sqlobj.Open();
 
            //yeni girilen kayitsa bos pkidsi bos olmali.
            if (!defter.KayitVarmi && ObjeDonustur.KentLong(defter.Id) == 0)
            {
                KentIdReturn rtId = VtIslem.VtDorlezaId("EBYSIMZAROTADETAY", new KentColumn
                {
                    ColAd = "ID",
                    ColValue = 0
                }, KentIdIslemTuru.IdArttirKeyYok, null, new List<KentColumn>
                {
                    new KentColumn{ColAd = "EBYSIMZAROTAID",ColValue = defter.EbysImzaRotaId},
                    new KentColumn{ColAd = "EBYSPERSONELID",ColValue = defter.EbysPersonelId},
                    new KentColumn{ColAd = "ILKKAYITKULLANICIID",ColValue = paramIstek.KullaniciId},
                    new KentColumn{ColAd = "ILKKAYITTARIHI",ColValue = paramIstek.SistemTarih},
                    new KentColumn{ColAd = "SONKAYITKULLANICIID",ColValue = paramIstek.KullaniciId},
                    new KentColumn{ColAd = "SONKAYITTARIHI",ColValue = paramIstek.SistemTarih},
                });
                // Like the header save, the step's new key must be in Id before GetUpdate so the
                // update hits the inserted row.
                defter.SetDegisenler(defter.Id = rtId.PkValue);
            }
 
 
            sorgu = defter.GetUpdate(); sqlobj.CmdIslem.CommandText = sorgu; sqlobj.CmdIslem.ExecuteNonQuery();
 
 
            yeniLog = defter.GetLog();
 
            defter.KayitEdildimi = true;
            sqlobj.Close();
            return defter;
        }
 
        /// <summary>
        /// Acts only on a positive Id; otherwise it returns an empty bean with IptalEdildimi unset.
        /// The header is first stamped with the cancelling user and time, and an Oracle error at
        /// that point returns the caller's bean carrying the message.
        /// </summary>
        public EbysImzaRotasiBean Iptal(EbysImzaRotasiBean paramDefter, ServisIstek paramIstek)
        {
            string sorgu = "";
            EbysImzaRotasiBean defter = new EbysImzaRotasiBean();
            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                VtBaglan sqlobj = new VtBaglan();
                sqlobj.Open();
                try
                {
                    // The {0} and {1} slots are filled with SqlKolonEkle values, while the id is
                    // concatenated directly into the format string.
                    sorgu = String.Format(@"UPDATE EBYSIMZAROTA
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id),
                        SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                        SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih)
                        );
                    // This stamp runs through VtIslem.ExecuteNonQuery rather than the sqlobj
                    // command used for the delete that follows.
                    VtIslem.ExecuteNonQuery(sorgu);
                }
                catch (OracleException ex)
                {
                    paramDefter.SonucAciklama = ex.Message;
                    sqlobj.Close();
                    return paramDefter;
                }
                try
                {
                    // The log entry is written before the delete, so a failed delete can still
                    // leave an action-2 log record.
                    EbysLogCI.Kayit(2, 460, paramDefter.Id, "EBYSIMZAROTA", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "İmza Rotası", paramIstek.KullaniciId, paramIstek.LinkNo);
                    sorgu = "DELETE FROM EBYSIMZAROTA WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    sqlobj.CmdIslem.CommandText = sorgu;
                    sqlobj.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException ex)
                {
                    // KentHata.GetHata maps the Oracle error number to text; when it yields null,
                    // a fixed message is used.
                    defter.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                    sqlobj.Close();
                    return defter;
                }
                // Steps are removed only after the header delete succeeds. DetayIptal swallows its
                // own errors, so Iptal reports success whether or not any steps were left.
                DetayIptal(paramDefter.Id);
                // A fresh bean is returned, so none of the caller's field values come back.
                defter = new EbysImzaRotasiBean();
                defter.IptalEdildimi = true;
                sqlobj.Close();
            }
            return defter;
        }
        /// <summary>
        /// Ignores ids of zero or less. Calls IptalTumDetay and then runs the same delete on its
        /// own connection; any exception is caught and dropped, so the caller cannot tell whether
        /// rows remained.
        /// </summary>
        public void DetayIptal(long paramID)
        {
            if (paramID > 0)
            {
                string sorgu = "";
                VtBaglan sqlobj = new VtBaglan();
                sqlobj.Open();
                try
                {
                    IptalTumDetay(paramID);
                    sorgu += " DELETE FROM EBYSIMZAROTADETAY WHERE EBYSIMZAROTAID= " + SqlVtIslem.SqlKolonEkle(paramID);
                    sqlobj.CmdIslem.CommandText = sorgu;
                    sqlobj.CmdIslem.ExecuteNonQuery();
                }
                catch (Exception)
                {
                }
                sqlobj.Close();
            }
        }
        /// <summary>
        /// Deletes one step by its own ID, and only when that ID is positive. On an Oracle error it
        /// returns a bean with the mapped message and IptalEdildimi left unset.
        /// </summary>
        public EbysImzaRotasiDetayBean IptalDetay(EbysImzaRotasiDetayBean paramDefter, ServisIstek paramIstek)
        {
            string sorgu = "";
            EbysImzaRotasiDetayBean defter = new EbysImzaRotasiDetayBean();
            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                VtBaglan sqlobj = new VtBaglan();
                sqlobj.Open();
                try
                {
                    sorgu = "DELETE FROM EBYSIMZAROTADETAY WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    sqlobj.CmdIslem.CommandText = sorgu;
                    sqlobj.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException ex)
                {
                    defter.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                    sqlobj.Close();
                    return defter;
                }
                defter.IptalEdildimi = true;
                sqlobj.Close();
            }
            return defter;
        }
        /// <summary>
        /// Deletes every step of a route on a separate connection. A non-positive id does nothing,
        /// and Oracle errors are ignored.
        /// </summary>
        public void IptalTumDetay(long paramRotaID)
        {
            string sorgu = "";
            if (paramRotaID > 0)
            {
                VtBaglan sqlobj = new VtBaglan();
                sqlobj.Open();
                try
                {
                    sorgu = "DELETE FROM EBYSIMZAROTADETAY WHERE EBYSIMZAROTAID= " + SqlVtIslem.SqlKolonEkle(paramRotaID);
                    sqlobj.CmdIslem.CommandText = sorgu;
                    sqlobj.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException)
                {
                }
                sqlobj.Close();
            }
        }
    }
 
    /// <summary>
    /// Plain holder for an integer id, a code and a name, with no behaviour of its own.
    /// </summary>
    public class KurumCL
    {
        public int Id { get; set; }
        public int Kodu { get; set; }
        public string Adi { get; set; }
    }
}
