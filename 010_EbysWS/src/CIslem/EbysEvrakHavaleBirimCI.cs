/*
 * Reads, saves and deletes records that forward a document to a unit, building Oracle SQL as text
 * and running it through VtIslem or a VtBaglan connection. HavaleDoldur returns a document's unit
 * forwardings and its personnel assignments together in one table, and BirimGiridDoldur lists the
 * units that can still receive the document. HavaleGidenEvrakKontrol counts personnel assignment
 * rows that a document already points to. OkuId turns one row into an EbysEvrakHavaleBirimBean,
 * and OkuKey reaches OkuId through the KODU column. Kayit inserts a row when the bean is new and
 * then writes its changed fields, while Iptal stamps a row and deletes it; both log their actions
 * through EbysLogCI.
 */
using BelmeRo.Lib;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Ebys.Lib.CLib;
using Kent.Common;
using System;
using System.Collections.Generic;
using System.Data;

namespace Ebys.WS.CIslem
{
    /// <summary>
    /// The class has no fields, so calls share no state; each method opens its own query or
    /// connection.
    /// </summary>
    public class EbysEvrakHavaleBirimCI
    {
        /// <summary>
        /// Returns a DataSet whose single table is named EBYSEVRAKHAVALEBIRIM and holds the unit
        /// forwardings and the personnel assignments (TUR=2) for one document. Each row's SORGUTIP
        /// column reads 'BIRIM' or 'PERSONEL' to show which branch it came from.
        /// </summary>
        public DataSet HavaleDoldur(int paramAramaTur, Int64 paramAramaEvrakID, Int64 paramAramaBirimID, string paramAdi)
        {
            DataSet dsTumu = new DataSet();
            
            String sql = "SELECT '' AS SIRA,A.ID,A.GONDER,A.HAVALETARIHI,A.HAVALESAAT,A.DURUMTARIH,A.DURUMSAAT,A.DURUMU,A.GEREGIBILGI,A.HAVALEACIKLAMASI,B.DETSISNO AS KODU,B.ADI||''||decode(substr(B.ADI,length(B.ADI)),'I','NA','U','NA','İ','NE','Ü','NE') AS BIRIMADI,B.USTANTETBASLIK,DECODE(A.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE') AS BG,DECODE(NVL(A.DURUMU,0),0,'BEKLEMEDE',1,'KABUL',2,'İADE') AS DURUMACIKLAMA,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.DURUMUKULLANICIID)  AS ONAYKULLANICI,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.ILKKAYITKULLANICIID)  AS HAVALEEDEN,DECODE(NVL(A.DURUMU,0),2,'İptal Açıklama  :'||A.IADEACIKLAMASI) AS IADEACIKLAMA,'BIRIM' AS SORGUTIP,B.ENCUMENMECLISACIKLAMA,B.ENCUMENMECLIS,DECODE(NVL(A.ZIMMET,0),0,'Havale',1,'Zimmet') AS ZIMMETACIKLAMA,A.ZIMMET,'' AS PARAFUNVANI,'' AS HAVALEADRES " +
                         "FROM EBYSEVRAKHAVALEBIRIM A,EBYSBIRIM B WHERE A.ID>0 AND A.EBYSBIRIMID=B.ID  ";
            // paramAramaTur 1 keeps rows whose DAGITIM is not 1, and NVL lets NULL count as 0 so
            // those rows are kept. A value of 2 keeps only DAGITIM=1 rows, and any other value
            // adds no DAGITIM filter.
            if (paramAramaTur == 1)
            {
                sql = sql + " AND NVL(A.DAGITIM,0)!=1";
            }
            if (paramAramaTur == 2)
            {
                sql = sql + " AND NVL(A.DAGITIM,0)=1";
            }
            sql = sql + "  AND A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramAramaEvrakID);
            // A unit id of 0 or less drops the filter on the forwarding unit, which returns the
            // document's rows from every unit.
            if (paramAramaBirimID > 0)
            {
                sql = sql + " AND A.HAVALEEDENBIRIMID=" + SqlVtIslem.SqlKolonEkle(paramAramaBirimID);
            }
            // UNION ALL needs both branches to have the same number of columns in the same order.
            // For that reason the personnel branch fills unit-only columns such as USTANTETBASLIK,
            // ENCUMENMECLIS and ZIMMET with NULL, empty or 0 constants.
            sql = sql + " UNION ALL";

            // Personnel rows take their date, time and explanation from the ZIMMET columns,
            // aliased to the HAVALE names. The Turkish initcap collation turns the name into title
            // case, and 'Sayın ' goes before it.
            sql = sql + " SELECT '' AS SIRA,A.ID,A.GONDER,A.ZIMMETTARIHI AS HAVALETARIHI,A.ZIMMETSAAT AS HAVALESAAT,A.DURUMTARIH,A.DURUMSAAT,A.DURUMU,A.GEREGIBILGI,A.ZIMMETACIKLAMASI AS HAVALEACIKLAMASI,B.TCKIMLIKNO AS KODU,'Sayın '||nls_initcap(B.ADI, 'NLS_SORT = XTURKISH')||' '||B.SOYADI AS BIRIMADI,NULL AS USTANTETBASLIK,DECODE(A.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE') AS BG,DECODE(NVL(A.DURUMU,0),0,'BEKLEMEDE',1,'KABUL',2,'İADE') AS DURUMACIKLAMA,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.DURUMUKULLANICIID)  AS ONAYKULLANICI,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.ILKKAYITKULLANICIID)  AS HAVALEEDEN,DECODE(NVL(A.DURUMU,0),2,'İptal Açıklama  :'||A.IADEACIKLAMASI) AS IADEACIKLAMA,'PERSONEL' AS SORGUTIP,'' AS ENCUMENMECLISACIKLAMA,0 AS ENCUMENMECLIS,'' AS ZIMMETACIKLAMA,0 AS ZIMMET,A.PARAFUNVANI,'' AS HAVALEADRES  " +
                "FROM EBYSEVRAKZIMMETPERSONEL A,EBYSPERSONEL B WHERE A.ID>0 AND A.EBYSPERSONELID=B.ID AND A.TUR=2  ";
            // The same DAGITIM, document and unit filters are repeated here so that both branches
            // of the union are restricted the same way.
            if (paramAramaTur == 1)
            {
                sql = sql + " AND NVL(A.DAGITIM,0)!=1";
            }
            if (paramAramaTur == 2)
            {
                sql = sql + " AND NVL(A.DAGITIM,0)=1";
            }
            sql = sql + "  AND A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramAramaEvrakID);
            if (paramAramaBirimID > 0)
            {
                sql = sql + " AND A.HAVALEEDENBIRIMID=" + SqlVtIslem.SqlKolonEkle(paramAramaBirimID);
            }

            DataTable dtTemp = new DataTable("EBYSEVRAKHAVALEBIRIM");
            dtTemp = VtIslem.ExecuteReader(sql);
            // ExecuteReader returns its own table and replaces the one built on the line above, so
            // the name has to be set again here.
            dtTemp.TableName = "EBYSEVRAKHAVALEBIRIM";
            dsTumu.Tables.Add(dtTemp);
            return dsTumu;
        }

        /// <summary>
        /// Returns how many personnel assignment rows made under the given forwarding id are
        /// already referenced by some EBYSEVRAK row through EBYSEVRAKZIMMETPERSONELID. A result of
        /// 0 means no such row exists.
        /// </summary>
        public int HavaleGidenEvrakKontrol(Int64 paramHavaleID)
        {
            string sql = "SELECT * FROM EBYSEVRAKZIMMETPERSONEL Z WHERE Z.EBYSHAVALEID=" + paramHavaleID.ToString();
            sql = sql + "AND EXISTS(SELECT * FROM EBYSEVRAK T WHERE T.EBYSEVRAKZIMMETPERSONELID=Z.ID)";
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sql);
            return dt.Rows.Count;
        }





        /// <summary>
        /// Fills the unit selection grid for a document. The result table is named
        /// EBYSEVRAKHAVALEBIRIM, even though its rows are EBYSBIRIM rows plus a SEC column that
        /// starts as '0'.
        /// </summary>
        public DataSet BirimGiridDoldur(Int64 paramAramaEvrakID, Int64 paramAramaBirimID, Int64 paramGidenBelgeTur, string paramAdi, Int32 paramAktif)
        {
            DataSet dsTumu = new DataSet();
            
            // Only units with an ID above 500000 are listed.
            String sql = "SELECT  A.*,'0' AS SEC FROM EBYSBIRIM A WHERE A.ID>0 AND A.ID>500000";
            // A unit drops out of the list once it has a forwarding for this document whose DURUMU
            // is not 2. When that forwarding is returned (DURUMU 2), the unit can be selected
            // again.
            sql = sql + "  AND NOT  A.ID IN(SELECT EBYSBIRIMID FROM EBYSEVRAKHAVALEBIRIM T WHERE  NVL(T.DURUMU,0)!=2 AND T.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramAramaEvrakID) + " )";
            // paramAktif 1 limits the list to active units; any other value also lists inactive
            // units.
            if (paramAktif == 1)
            {
                sql = sql + " AND A.AKTIF=1";
            }
            sql = sql + " ORDER BY A.ADI";

            DataTable dtTemp = new DataTable("EBYSEVRAKHAVALEBIRIM");
            dtTemp = VtIslem.ExecuteReader(sql);
            dtTemp.TableName = "EBYSEVRAKHAVALEBIRIM";
            dsTumu.Tables.Add(dtTemp);
            return dsTumu;
        }





        /// <summary>
        /// Loads one forwarding by id into a bean and adds DURUMUKULLANICIADI through a subquery on
        /// SERVISKULLANICI. When no row matches, a fresh bean comes back with KayitVarmi left at
        /// its default.
        /// </summary>
        public EbysEvrakHavaleBirimBean OkuId(Int64 id)
        {
            EbysEvrakHavaleBirimBean nesne = new EbysEvrakHavaleBirimBean();
            string sql = "SELECT A.*,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.DURUMUKULLANICIID) AS DURUMUKULLANICIADI FROM EBYSEVRAKHAVALEBIRIM A WHERE A.ID>0 AND A.ID= " + SqlVtIslem.SqlKolonEkle(id);

            DataTable dt = null;

            dt = VtIslem.ExecuteReader(sql);

            if (dt.Rows.Count > 0)
            {
                // If more than one row came back, each row overwrites the fields in turn, so the
                // last row wins.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    nesne.KayitVarmi = true;
                    // Every loaded value is passed to SetDegisenler right after it is assigned, so
                    // all fields are marked. A later Kayit on this bean therefore writes every
                    // field back, not only the ones the caller edited.
                    nesne.Id                    = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]);                                                                    nesne.SetDegisenler(nesne.Id);
                    nesne.EbysEvrakId           = ObjeDonustur.KentDbLong(dt.Rows[i]["EBYSEVRAKID"]);                                                           nesne.SetDegisenler(nesne.EbysEvrakId);
                    nesne.HavaleEdeneBirimId    = ObjeDonustur.KentDbLong(dt.Rows[i]["HAVALEEDENBIRIMID"]);                                                     nesne.SetDegisenler(nesne.HavaleEdeneBirimId);
                    nesne.EbysBirimId           = ObjeDonustur.KentDbLong(dt.Rows[i]["EBYSBIRIMID"]);                                                           nesne.SetDegisenler(nesne.EbysBirimId);
                    nesne.GeregiBilgi           = ObjeDonustur.KentDbLong(dt.Rows[i]["GEREGIBILGI"]);                                                           nesne.SetDegisenler(nesne.GeregiBilgi);
                    nesne.HavaleTarihi          = ObjeDonustur.KentDbDate(dt.Rows[i]["HAVALETARIHI"]);                                                          nesne.SetDegisenler(nesne.HavaleTarihi);
                    nesne.HavaleSaati           = ObjeDonustur.KentDbString(dt.Rows[i]["HAVALESAAT"]);                                                          nesne.SetDegisenler(nesne.HavaleSaati);
                    nesne.HavaleAciklamasi      = ObjeDonustur.KentDbString(dt.Rows[i]["HAVALEACIKLAMASI"]);                                                    nesne.SetDegisenler(nesne.HavaleAciklamasi);
                    nesne.Durumu                = ObjeDonustur.KentDbLong(dt.Rows[i]["DURUMU"]);                                                                nesne.SetDegisenler(nesne.Durumu);
                    nesne.DurumKullaniciId      = ObjeDonustur.KentDbLong(dt.Rows[i]["DURUMUKULLANICIID"]);                                                     nesne.SetDegisenler(nesne.DurumKullaniciId);
                    nesne.DurumKullaniciAdi     = ObjeDonustur.KentDbString(dt.Rows[i]["DURUMUKULLANICIADI"]);                                                  nesne.SetDegisenler(nesne.DurumKullaniciAdi);
                    nesne.DurumTarihi           = ObjeDonustur.KentDbDate(dt.Rows[i]["DURUMTARIH"]);                                                            nesne.SetDegisenler(nesne.DurumTarihi);
                    nesne.DurumSaati            = ObjeDonustur.KentDbString(dt.Rows[i]["DURUMSAAT"]);                                                           nesne.SetDegisenler(nesne.DurumSaati);
                    nesne.IadeAciklamasi        = ObjeDonustur.KentDbString(dt.Rows[i]["IADEACIKLAMASI"]);                                                      nesne.SetDegisenler(nesne.IadeAciklamasi);
                    nesne.KurumDisi             = ObjeDonustur.KentDbLong(dt.Rows[i]["KURUMDISI"]);                                                             nesne.SetDegisenler(nesne.KurumDisi);
                    nesne.IadeyiGizle           = ObjeDonustur.KentDbLong(dt.Rows[i]["IADEGIZLE"]);                                                             nesne.SetDegisenler(nesne.IadeyiGizle);
                    nesne.IadeyiGizleKullaniciId= ObjeDonustur.KentDbLong(dt.Rows[i]["IADEGIZLEKULLANICIID"]);                                                  nesne.SetDegisenler(nesne.IadeyiGizleKullaniciId);
                    nesne.IadeyiGizleTarihi     = ObjeDonustur.KentDbDate(dt.Rows[i]["IADEGIZLETARIH"]);                                                        nesne.SetDegisenler(nesne.IadeyiGizleTarihi);
                    nesne.IadeyiGizleSaati      = ObjeDonustur.KentDbString(dt.Rows[i]["IADEGIZLESAAT"]);                                                       nesne.SetDegisenler(nesne.IadeyiGizleSaati);
                    // Each read adds another database round trip for the target unit's record,
                    // through EbysBirimCI.OkuId.
                    nesne.BirimBilgisi          = new EbysBirimCI().OkuId(ObjeDonustur.KentLong(dt.Rows[i]["EBYSBIRIMID"]));                                               nesne.SetDegisenler(nesne.BirimBilgisi);
                    // Personnel assigned to this document within the target unit are loaded
                    // through EbysEvrakZimmetPersonelCI, and only the first table of the returned
                    // DataSet is kept.
                    nesne.DtZimmetPersonel      = new EbysEvrakZimmetPersonelCI().ZimmetGonderilenPersonle(1, ObjeDonustur.KentLong(dt.Rows[i]["EBYSBIRIMID"]), ObjeDonustur.KentLong(dt.Rows[i]["EBYSEVRAKID"]), "", 0).Tables[0];  nesne.SetDegisenler(nesne.DtZimmetPersonel);
                    nesne.Kapama                = ObjeDonustur.KentDbLong(dt.Rows[i]["KAPAMA"]);                                                                    nesne.SetDegisenler(nesne.Kapama);
                    nesne.KapamaKullaniciId     = ObjeDonustur.KentDbLong(dt.Rows[i]["KAPAMAKULLANICIID"]);                                                     nesne.SetDegisenler(nesne.KapamaKullaniciId);
                    nesne.KapamaTarihi          = ObjeDonustur.KentDbDate(dt.Rows[i]["KAPAMATARIH"]);                                                           nesne.SetDegisenler(nesne.KapamaTarihi);
                    nesne.KapamaSaati           = ObjeDonustur.KentDbString(dt.Rows[i]["KAPAMASAAT"]);                                                          nesne.SetDegisenler(nesne.KapamaSaati);
                    nesne.KapamaAciklamasi      = ObjeDonustur.KentDbString(dt.Rows[i]["KAPAMAACIKLAMASI"]);                                                    nesne.SetDegisenler(nesne.KapamaAciklamasi);
                    nesne.PostaTeslimTarihi     = ObjeDonustur.KentDbDate(dt.Rows[i]["POSTATESLIMTARIH"]);                                                      nesne.SetDegisenler(nesne.PostaTeslimTarihi);
                    nesne.PostaTeslimSaati      = ObjeDonustur.KentDbString(dt.Rows[i]["POSTATESLIMSAAT"]);                                                     nesne.SetDegisenler(nesne.PostaTeslimSaati);
                    nesne.PostaTeslimEden       = ObjeDonustur.KentDbString(dt.Rows[i]["POSTATESLIMEDEN"]);                                                     nesne.SetDegisenler(nesne.PostaTeslimEden);
                    nesne.PostaTeslimAciklamasi = ObjeDonustur.KentDbString(dt.Rows[i]["POSTATESLIMACIKLAMASI"]);                                               nesne.SetDegisenler(nesne.PostaTeslimAciklamasi);
                    nesne.IadeHavaleId          = ObjeDonustur.KentDbLong(dt.Rows[i]["IADEHAVALEID"]);                                                          nesne.SetDegisenler(nesne.IadeHavaleId);
                    nesne.Gonder                = ObjeDonustur.KentDbLong(dt.Rows[i]["GONDER"]);                                                                nesne.SetDegisenler(nesne.Gonder);
                    nesne.IlkKayitKullaniciId   = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]);                                                   nesne.SetDegisenler(nesne.IlkKayitKullaniciId);
                    nesne.SonKayitKullaniciId   = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]);                                                   nesne.SetDegisenler(nesne.SonKayitKullaniciId);
                    nesne.IlkKayitTarihi        = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]);                                                        nesne.SetDegisenler(nesne.IlkKayitTarihi);
                    nesne.SonKayitTarihi        = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]);                                                        nesne.SetDegisenler(nesne.SonKayitTarihi);
                    nesne.LinkId                = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]);                                                                nesne.SetDegisenler(nesne.LinkId);
                }
                // The raw table stays on the bean next to the mapped fields.
                nesne.DtEbysEvrakHavaleBirim = dt;
            }

            return nesne;
        }

        /// <summary>
        /// Finds forwardings by KODU and loads each through OkuId. A kodu of 0 or less never
        /// matches because of the KODU&gt;0 condition, and then an empty bean is returned.
        /// </summary>
        public EbysEvrakHavaleBirimBean OkuKey(Int64 kodu)
        {
            EbysEvrakHavaleBirimBean nesne = new EbysEvrakHavaleBirimBean();
            string sql = "SELECT * FROM EBYSEVRAKHAVALEBIRIM WHERE ID>0 AND KODU>0 AND KODU= " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt = null;

            dt = VtIslem.ExecuteReader(sql);

            if (dt.Rows.Count > 0)
            {
                // When several rows share the code, each result replaces the one before it, so the
                // bean from the last row is returned.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    nesne = OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));

                }

            }

            return nesne;
        }

        /// <summary>
        /// Saves a unit forwarding. A new row is first inserted with its key columns through
        /// VtDorlezaId, then every changed field is written by the bean's own UPDATE.
        /// </summary>
        public EbysEvrakHavaleBirimBean Kayit(EbysEvrakHavaleBirimBean paramDefter, ServisIstek paramIstek)
        {
            string sql = "";
            EbysEvrakHavaleBirimBean nesne = new EbysEvrakHavaleBirimBean();

            // This assignment makes nesne the caller's own bean, so the fields set below also
            // change the object the caller passed in.
            nesne = paramDefter;
            nesne.LinkId                = paramIstek.LinkNo;                                                    nesne.SetDegisenler(nesne.LinkId);
            nesne.SonKayitKullaniciId   = paramIstek.KullaniciId;                                               nesne.SetDegisenler(nesne.SonKayitKullaniciId);
            nesne.SonKayitTarihi        = paramIstek.SistemTarih;                                               nesne.SetDegisenler(nesne.SonKayitTarihi);
            // The first-record columns are removed from the changed set so that the UPDATE never
            // overwrites the creator and creation date of an existing row.
            nesne.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            nesne.SetDegisenlerBosalt("ILKKAYITTARIHI");

            nesne.KayitEdildimi = false;
            VtBaglan vt = new VtBaglan();
            vt.Open();
            // A row is inserted only when the bean was not read from the database and its Id is 0.
            // Otherwise the method goes straight to the UPDATE.
            if (!nesne.KayitVarmi && ObjeDonustur.KentLong(nesne.Id) == 0)
            {
                KentIdReturn idReturn = new KentIdReturn();
                // VtDorlezaId inserts the row with only the key and audit columns and returns the
                // new primary key in PkValue. The ILKKAYIT values are set here because the UPDATE
                // below no longer contains them.
                idReturn = VtIslem.VtDorlezaId("EBYSEVRAKHAVALEBIRIM", new KentColumn() { ColAd = "ID", ColValue = 0, }, 0, null, new List<KentColumn>() 
                {
                    new KentColumn() { ColAd = "EBYSEVRAKID",                 ColValue = nesne.EbysEvrakId},
                    new KentColumn() { ColAd = "HAVALEEDENBIRIMID",           ColValue = nesne.HavaleEdeneBirimId},
                    new KentColumn() { ColAd = "EBYSBIRIMID",                 ColValue = nesne.EbysBirimId},
                    new KentColumn() { ColAd = "ILKKAYITKULLANICIID",         ColValue = paramIstek.KullaniciId},
                    new KentColumn() { ColAd = "ILKKAYITTARIHI",              ColValue = paramIstek.SistemTarih},
                    new KentColumn() { ColAd = "SONKAYITKULLANICIID",         ColValue = paramIstek.KullaniciId},
                    new KentColumn() { ColAd = "SONKAYITTARIHI",              ColValue = paramIstek.SistemTarih},
                });
                // The new key is stored on the bean and marked as changed, so the UPDATE built
                // next targets the row that was just inserted.
                nesne.SetDegisenler(nesne.Id = idReturn.PkValue);

                // Log action 1 records the creation of the forwarding; it is written only for new
                // rows.
                EbysLogCI.Kayit(1, (long)EbysEvrakNesneTur.HavaleBirim, idReturn.PkValue, "EBYSEVRAKHAVALEBIRIM", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Birim Havale", paramIstek.KullaniciId, paramIstek.LinkNo);
            }
            // GetUpdate writes the fields marked by SetDegisenler and runs on the connection
            // opened above. If it throws, KayitEdildimi stays false.
            sql = nesne.GetUpdate();
            vt.CmdIslem.CommandText = sql;
            vt.CmdIslem.ExecuteNonQuery();

            nesne.KayitEdildimi = true;

            // The status and closing logs depend only on the current values. Any save of a bean
            // whose Durumu or Kapama is above 0 logs again, whether or not that field changed in
            // this call.
            if (nesne.Durumu > 0) EbysLogCI.Kayit(1, (long)EbysEvrakNesneTur.HavaleBirimDurumLOG, nesne.Id, "EBYSEVRAKHAVALEBIRIM", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Birim Havale Durum", paramIstek.KullaniciId, paramIstek.LinkNo);
            if (nesne.Kapama > 0) EbysLogCI.Kayit(1, (long)EbysEvrakNesneTur.HavaleBirimKapama, nesne.Id, "EBYSEVRAKHAVALEBIRIM", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Birim Havale Kapama", paramIstek.KullaniciId, paramIstek.LinkNo);
            vt.Close();

            return nesne;

        }

        /// <summary>
        /// Deletes a forwarding by Id. On success it returns a fresh bean with IptalEdildimi true.
        /// If Id is 0 or less, nothing runs and an empty bean comes back.
        /// </summary>
        public EbysEvrakHavaleBirimBean Iptal(EbysEvrakHavaleBirimBean paramDefter, ServisIstek paramIstek)
        {
            string sql = "";
            string sqlBelgemorg = "";
            EbysEvrakHavaleBirimBean nesne = new EbysEvrakHavaleBirimBean();

            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                // Only a bean that was read from the database is reloaded. Otherwise nesne stays
                // empty, and that empty bean carries the error text if the DELETE fails.
                if (paramDefter.KayitVarmi && paramDefter.Id > 0)
                {
                    nesne = OkuId(paramDefter.Id);
                }
                VtBaglan vt = new VtBaglan();
                vt.Open();
                try
                {
                    // The row is stamped with the cancelling user and time before it is deleted.
                    // This UPDATE runs through VtIslem and not through the vt connection.
                    sql = string.Format(@"UPDATE EBYSEVRAKHAVALEBIRIM
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id)
                                        , SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                    VtIslem.ExecuteNonQuery(sql);
                }
                catch (Oracle.DataAccess.Client.OracleException exc)
                {
                    // When the stamping UPDATE fails, the Oracle message is put on the caller's
                    // bean and returned, and the DELETE is never attempted.
                    paramDefter.SonucAciklama = exc.Message;
                    return paramDefter;
                }
                try
                {
                    // Log action 2 is written before the DELETE runs, so it is called even when
                    // the DELETE then fails.
                    EbysLogCI.Kayit(2, (long)EbysEvrakNesneTur.HavaleBirim, paramDefter.Id, "EBYSEVRAKHAVALEBIRIM", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Birim Havale", paramIstek.KullaniciId, paramIstek.LinkNo);
                    sql = "DELETE FROM EBYSEVRAKHAVALEBIRIM WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    vt.CmdIslem.CommandText = sql;
                    vt.CmdIslem.ExecuteNonQuery();

                }
                catch (Oracle.DataAccess.Client.OracleException exc)
                {
                    // KentHata turns the Oracle error number into a message. When it returns null,
                    // a generic "cannot be cancelled" text is used.
                    nesne.SonucAciklama = KentHata.GetHata(exc.Number);
                    if (nesne.SonucAciklama == null)
                    {
                        nesne.SonucAciklama = "İptal edilemiyor";
                    }
                    vt.Close();
                    return nesne;
                }
                // After a successful delete, a new empty bean is returned instead of the reloaded
                // one, with only IptalEdildimi set.
                nesne = new EbysEvrakHavaleBirimBean();
                nesne.IptalEdildimi = true;

                vt.Close();
            }

            return nesne;
        }



    }
}
