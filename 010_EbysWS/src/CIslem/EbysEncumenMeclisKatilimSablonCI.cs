/*
 * Manages council attendance templates: header rows in EBYSENCUMENKATILIMSABLON and their member
 * rows in EBYSENCUMENKATILIMSABLONDETAY. The grid methods return DataSets for display, OkuId and
 * OkuKey load one header into a bean, and Kayit and KayitDetay either insert a new row or update
 * an existing one. Iptal removes a header and, through DetayIptal, all its details, while
 * IptalDetay removes a single detail row. Each write opens its own VtBaglan and closes it before
 * returning on the paths that reach a Close call.
 */
using System;
using System.Data;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using Ebys.Lib.CLib;

namespace Ebys.WS.CIslem
{
    public class EbysEncumenMeclisKatilimSablonCI
    {
        /// <summary>
        /// Lists the headers of one type created by one user, with each creator's name from
        /// SERVISKULLANICI placed in the OLUSTURAN column. Only the type and user arguments reach
        /// the SQL. The result is a DataSet holding one table named EBYSENCUMENKATILIMSABLON.
        /// </summary>
        public DataSet gridDoldur(int paramAramaTuru, long paramKodu, string paramAdi, Int64 aramaKulllaniciID, Int64 aramABirimID)
        {
            DataSet lDSGrid = new DataSet();
            string SQLCumle = "SELECT  A.*,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.ILKKAYITKULLANICIID)  AS OLUSTURAN FROM EBYSENCUMENKATILIMSABLON  A WHERE A.ID>0";
            //* Türü
            SQLCumle = SQLCumle + " AND NVL(A.TUR,0)=" + SqlVtIslem.SqlKolonEkle(paramAramaTuru);
            SQLCumle = SQLCumle + " AND  A.ILKKAYITKULLANICIID=" + SqlVtIslem.SqlKolonEkle(aramaKulllaniciID);

            DataTable lDTSablon = new DataTable("EBYSENCUMENKATILIMSABLON");
            // ExecuteReader returns its own table, which replaces the one built on the line above.
            // That is why the name is assigned again before the table is added.
            lDTSablon = VtIslem.ExecuteReader(SQLCumle);
            lDTSablon.TableName = "EBYSENCUMENKATILIMSABLON";
            lDSGrid.Tables.Add(lDTSablon);

            return lDSGrid;
        }
        /// <summary>
        /// Returns the member rows of the header whose ID is paramKodu, joined with EBYSPERSONEL to
        /// get the full name, photo and personnel ID. Because this is an inner join, a detail row
        /// with no matching personnel row is left out.
        /// </summary>
        public DataSet gridDetayDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            DataSet lDSGrid = new DataSet();
            // DECODE maps TUR 1 to 'BAŞKAN' and 2 to 'ÜYE' in TURU; any other value gives null
            // there, while the raw TUR is returned alongside it.
            string SQLCumle = @"SELECT A.ID AS DETAYID,A.SIRA,B.ADI||' '||B.SOYADI AS PERSONELADI,A.PARAFUNVANI,DECODE(A.TUR,1,'BAŞKAN',2,'ÜYE') AS TURU,A.TUR,B.RESIM,B.ID AS PERSONELID,A.PERSONELBIRIMID,A.PERSONELBIRIMADI,A.KATILMADURUM
            FROM EBYSENCUMENKATILIMSABLONDETAY A,EBYSPERSONEL B  WHERE A.ID>0 AND A.EBYSPERSONELID=B.ID  ";
            SQLCumle = SQLCumle + " AND  A.EBYSENCUMENKATILIMSABLONID=" + SqlVtIslem.SqlKolonEkle(paramKodu);
            // Rows are sorted by SIRA, and equal SIRA values are kept in insertion order by ID.
            SQLCumle = SQLCumle + " ORDER BY A.SIRA,A.ID";
            DataTable lDTCalisma = new DataTable("EBYSENCUMENKATILIMSABLONDETAY");
            lDTCalisma = VtIslem.ExecuteReader(SQLCumle);
            lDTCalisma.TableName = "EBYSENCUMENKATILIMSABLONDETAY";
            lDSGrid.Tables.Add(lDTCalisma);

            return lDSGrid;
        }
        /// <summary>
        /// Loads one header by ID into a bean and passes each field through SetDegisenler. If no
        /// row matches, the new bean is returned with KayitVarmi and the fields never set.
        /// </summary>
        public EbysEncumenMeclisKatilimSablonBean OkuId(long id)
        {
            EbysEncumenMeclisKatilimSablonBean lBean = new EbysEncumenMeclisKatilimSablonBean();

            string SQLCumle = @"SELECT * FROM EBYSENCUMENKATILIMSABLON  WHERE ID>0  AND ID= " + SqlVtIslem.SqlKolonEkle(id);
            DataTable lDTSablon = null;
            lDTSablon = VtIslem.ExecuteReader(SQLCumle);
            if (lDTSablon.Rows.Count > 0)
            {
                // If several rows came back, each one overwrites the bean's fields, so the last
                // row wins. The raw table is also kept on the bean as
                // DtEbysEncumenMeclisKatilimSablon.
                for (int i = 0; i < lDTSablon.Rows.Count; i++)
                {
                    lBean.KayitVarmi = true;
                    lBean.SetDegisenler(lBean.Id = lBean.Id = Kent.Common.ObjeDonustur.KentDbLong(lDTSablon.Rows[i]["ID"]));
                    lBean.SetDegisenler(lBean.EbysBirimID = Kent.Common.ObjeDonustur.KentDbLong(lDTSablon.Rows[i]["EBYSBIRIMID"]));
                    lBean.SetDegisenler(lBean.Adi = Kent.Common.ObjeDonustur.KentDbString(lDTSablon.Rows[i]["ADI"]));
                    lBean.SetDegisenler(lBean.IlkKayitKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(lDTSablon.Rows[i]["ILKKAYITKULLANICIID"]));
                    lBean.SetDegisenler(lBean.SonKayitKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(lDTSablon.Rows[i]["SONKAYITKULLANICIID"]));
                    lBean.SetDegisenler(lBean.IlkKayitTarihi = Kent.Common.ObjeDonustur.KentDbDate(lDTSablon.Rows[i]["ILKKAYITTARIHI"]));
                    lBean.SetDegisenler(lBean.SonKayitTarihi = Kent.Common.ObjeDonustur.KentDbDate(lDTSablon.Rows[i]["SONKAYITTARIHI"]));
                    lBean.SetDegisenler(lBean.LinkId = Kent.Common.ObjeDonustur.KentDbLong(lDTSablon.Rows[i]["LINKID"]));
                }
                lBean.DtEbysEncumenMeclisKatilimSablon = lDTSablon;
            }

            return lBean;
        }

        /// <summary>
        /// Finds headers by KODU and loads each through OkuId, so the returned bean reflects the
        /// last matching row. A kodu of 0 or less matches nothing because of the KODU&gt;0 filter.
        /// </summary>
        public EbysEncumenMeclisKatilimSablonBean OkuKey(long kodu)
        {
            EbysEncumenMeclisKatilimSablonBean lBean = new EbysEncumenMeclisKatilimSablonBean();
            string SQLCumle = @"SELECT * FROM EBYSENCUMENKATILIMSABLON WHERE ID>0 AND KODU>0 AND KODU= " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable lDTSablon = null;
            lDTSablon = VtIslem.ExecuteReader(SQLCumle);
            if (lDTSablon.Rows.Count > 0)
            {
                for (int i = 0; i < lDTSablon.Rows.Count; i++)
                {
                    lBean = OkuId(Kent.Common.ObjeDonustur.KentDbLong(lDTSablon.Rows[i]["ID"]));
                }
            }

            return lBean;
        }

        /// <summary>
        /// Saves a header. When the bean has no record and Id is 0, a row is first created through
        /// VtDorlezaId and given a new ID. Then GetUpdate writes the bean's changed fields to that
        /// ID. Existing records skip the insert and get only the update.
        /// </summary>
        public EbysEncumenMeclisKatilimSablonBean Kayit(EbysEncumenMeclisKatilimSablonBean paramDefter, ServisIstek paramIstek)
        {
            string SQLCumle_Insert = "";
            string lstrLog = "";
            string lstrLogData = "";
            string lstrPkColName = "";
            EbysEncumenMeclisKatilimSablonBean lBean = new EbysEncumenMeclisKatilimSablonBean();
            int ret = 2;

            if (paramDefter.KayitVarmi && paramDefter.Id > 0)
            {
                // For an existing record, the stored version is read and its GetLog text is taken
                // before the incoming bean is used.
                lBean = OkuId(paramDefter.Id);
                lstrLogData = lBean.GetLog();
            }

            lBean = new EbysEncumenMeclisKatilimSablonBean();
            // lBean now refers to the caller's object, so the stamps below and the new Id also
            // appear on paramDefter.
            lBean = paramDefter;
            lBean.SetDegisenler(lBean.LinkId = paramIstek.LinkNo);
            lBean.SetDegisenler(lBean.SonKayitKullaniciId = paramIstek.KullaniciId);
            lBean.SetDegisenler(lBean.SonKayitTarihi = paramIstek.SistemTarih);

            // The creation columns are passed to SetDegisenlerBosalt before GetUpdate builds its
            // statement. On the insert path, VtDorlezaId writes those columns itself from the
            // request.
            lBean.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            lBean.SetDegisenlerBosalt("ILKKAYITTARIHI");

            lBean.KayitEdildimi = false;

            VtBaglan lVtBaglan = new VtBaglan();
            lVtBaglan.Open();

            // Kayıt Yoksa insert yapıyoruz ve ID zorunlu Kodu zorunlu değil
            if (lBean.KayitVarmi == false && Kent.Common.ObjeDonustur.KentLong(lBean.Id) == 0)
            {
                KentIdReturn lIdReturn = new KentIdReturn();
                // Inserts the header with the next ID and the unit, creator and timestamp columns.
                // Example: if PkValue comes back as 57, the bean gets Id 57 and the update below
                // targets ID 57.
                lIdReturn = VtIslem.VtDorlezaId("EBYSENCUMENKATILIMSABLON", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null, new System.Collections.Generic.List<KentColumn>()
                {
                    new KentColumn(){ColAd="EBYSBIRIMID",ColValue=lBean.EbysBirimID},
                    new KentColumn(){ColAd="ILKKAYITKULLANICIID",ColValue=paramIstek.KullaniciId},
                    new KentColumn(){ColAd="ILKKAYITTARIHI",ColValue=paramIstek.SistemTarih},
                    new KentColumn(){ColAd="SONKAYITKULLANICIID",ColValue=paramIstek.KullaniciId},
                    new KentColumn(){ColAd="SONKAYITTARIHI",ColValue=paramIstek.SistemTarih}
                });
                lBean.SetDegisenler(lBean.Id = lIdReturn.PkValue);
                // Writes a log entry with codes 1 and 200 for the new header; IptalEdildimi's path
                // uses 2 and 200 for the same table.
                EbysLogCI.Kayit(1, 200, lIdReturn.PkValue, "EBYSENCUMENKATILIMSABLON",paramIstek.KentNesneId,paramIstek.IpNo,paramIstek.MacId,"Encümen Katılım Şablon", paramIstek.KullaniciId, paramIstek.LinkNo);
                ret = 1;
            }

            // Runs for both new and existing records; for a new one it fills the remaining columns
            // of the row just inserted.
            SQLCumle_Insert = lBean.GetUpdate();
            lVtBaglan.CmdIslem.CommandText = SQLCumle_Insert;
            lVtBaglan.CmdIslem.ExecuteNonQuery();

            lBean.KayitEdildimi = true;
            lVtBaglan.Close();
            return lBean;
        }

        /// <summary>
        /// Saves one member row in the same way as Kayit, except that the stored version is not
        /// read beforehand. On insert the row is tied to its header through EbysKatilimId and to a
        /// person through EbysPersonelId.
        /// </summary>
        public EbysEncumenMeclisKatilimSablonDetayBean KayitDetay(EbysEncumenMeclisKatilimSablonDetayBean paramDefter, ServisIstek paramIstek)
        {
            string SQLCumle_Insert = "";
            string lstrLog = "";
            string lstrLogData = "";
            string lstrPkColName = "";
            EbysEncumenMeclisKatilimSablonDetayBean lBean = new EbysEncumenMeclisKatilimSablonDetayBean();
            int ret = 2;

            lBean = new EbysEncumenMeclisKatilimSablonDetayBean();
            lBean = paramDefter;
            lBean.SetDegisenler(lBean.LinkId = paramIstek.LinkNo);
            lBean.SetDegisenler(lBean.SonKayitKullaniciId = paramIstek.KullaniciId);
            lBean.SetDegisenler(lBean.SonKayitTarihi = paramIstek.SistemTarih);

            lBean.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            lBean.SetDegisenlerBosalt("ILKKAYITTARIHI");

            lBean.KayitEdildimi = false;

            VtBaglan lVtBaglan = new VtBaglan();
            lVtBaglan.Open();

            // Kayıt Yoksa insert yapıyoruz ve ID zorunlu Kodu zorunlu değil
            if (lBean.KayitVarmi == false && Kent.Common.ObjeDonustur.KentLong(lBean.Id) == 0)
            {
                KentIdReturn lIdReturn = new KentIdReturn();
                lIdReturn = VtIslem.VtDorlezaId("EBYSENCUMENKATILIMSABLONDETAY", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null, new System.Collections.Generic.List<KentColumn>()
                {
                    new KentColumn(){ColAd="EBYSENCUMENKATILIMSABLONID",ColValue=lBean.EbysKatilimId},
                    new KentColumn(){ColAd="EBYSPERSONELID",ColValue=lBean.EbysPersonelId},
                    new KentColumn(){ColAd="ILKKAYITKULLANICIID",ColValue=paramIstek.KullaniciId},
                    new KentColumn(){ColAd="ILKKAYITTARIHI",ColValue=paramIstek.SistemTarih},
                    new KentColumn(){ColAd="SONKAYITKULLANICIID",ColValue=paramIstek.KullaniciId},
                    new KentColumn(){ColAd="SONKAYITTARIHI",ColValue=paramIstek.SistemTarih}
                });
                lBean.SetDegisenler(lBean.Id = lIdReturn.PkValue);
                // Logs the new detail under code 210, the same code IptalDetay uses when deleting
                // a detail.
                EbysLogCI.Kayit(1, 210, lIdReturn.PkValue, "EBYSENCUMENKATILIMSABLONDETAY", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Encümen Katılım Şablon Detay", paramIstek.KullaniciId, paramIstek.LinkNo);
            }

            SQLCumle_Insert = lBean.GetUpdate();
            lVtBaglan.CmdIslem.CommandText = SQLCumle_Insert;
            lVtBaglan.CmdIslem.ExecuteNonQuery();
            lstrLog = lBean.GetLog();

            lBean.KayitEdildimi = true;
            lVtBaglan.Close();
            return lBean;
        }

        /// <summary>
        /// Deletes a header and all its details. Nothing happens when Id is 0 or less, and a new,
        /// unmarked bean is returned. On success the result is a new bean with only IptalEdildimi
        /// set.
        /// </summary>
        public EbysEncumenMeclisKatilimSablonBean Iptal(EbysEncumenMeclisKatilimSablonBean paramDefter, ServisIstek paramIstek)
        {
            string SQLCumle = "";
            string lstrLogData = "";
            EbysEncumenMeclisKatilimSablonBean lBean = new EbysEncumenMeclisKatilimSablonBean();

            if (Kent.Common.ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {

                VtBaglan lVtBaglan = new VtBaglan();
                lVtBaglan.Open();

                try
                {
                    // Stamps the deleting user and time on the header before it is removed. If
                    // this fails, the Oracle message goes back on the caller's own bean.
                    SQLCumle = String.Format(@"UPDATE EBYSENCUMENKATILIMSABLON
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                    VtIslem.ExecuteNonQuery(SQLCumle);
                }
                catch (Oracle.DataAccess.Client.OracleException oe)
                {
                    paramDefter.SonucAciklama = oe.Message;
                    return paramDefter;
                }

                try
                {
                    EbysLogCI.Kayit(2, 200, paramDefter.Id, "EBYSENCUMENKATILIMSABLON", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Encümen Katılım Şablon", paramIstek.KullaniciId, paramIstek.LinkNo);
                    // Details are removed before the header, so no detail row is left pointing at
                    // a deleted header. DetayIptal uses its own connection and hides its errors,
                    // so a failure there does not stop the header delete.
                    DetayIptal(paramDefter.Id);

                    SQLCumle = "DELETE FROM EBYSENCUMENKATILIMSABLON WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    lVtBaglan.CmdIslem.CommandText = SQLCumle;
                    lVtBaglan.CmdIslem.ExecuteNonQuery();
                }
                catch (Oracle.DataAccess.Client.OracleException oe)
                {
                    // KentHata.GetHata turns the Oracle error number into a message. When it
                    // returns null, the fixed text is used instead.
                    lBean.SonucAciklama = Kent.Common.KentHata.GetHata(oe.Number) ?? "İptal edilemiyor";
                    lVtBaglan.Close();
                    return lBean;
                }

                lBean = new EbysEncumenMeclisKatilimSablonBean();
                lBean.IptalEdildimi = true;
                lVtBaglan.Close();
            }

            return lBean;
        }
        /// <summary>
        /// Removes every detail of the header paramID through IptalTumDetay and then a second
        /// DELETE with the same filter. Any exception is swallowed, and the finally block closes
        /// the connection on every path.
        /// </summary>
        public void DetayIptal(long paramID)
        {
            if (paramID > 0)
            {
                string SQLCumle = "";
                VtBaglan lVtBaglan = new VtBaglan();
                lVtBaglan.Open();
                try
                {
                    IptalTumDetay(paramID);

                    SQLCumle = SQLCumle + " DELETE FROM EBYSENCUMENKATILIMSABLONDETAY WHERE EBYSENCUMENKATILIMSABLONID= " + SqlVtIslem.SqlKolonEkle(paramID);
                    lVtBaglan.CmdIslem.CommandText = SQLCumle;
                    lVtBaglan.CmdIslem.ExecuteNonQuery();
                }
                catch (Exception)
                {

                }
                finally
                {
                    lVtBaglan.Close();
                }
            }
        }
        /// <summary>
        /// Deletes one detail row by its ID and logs the deletion before running the DELETE. Ids of
        /// 0 or less return an unmarked bean, and Oracle errors return a bean carrying the mapped
        /// message.
        /// </summary>
        public EbysEncumenMeclisKatilimSablonDetayBean IptalDetay(EbysEncumenMeclisKatilimSablonDetayBean paramDefter, ServisIstek paramIstek)
        {
            string SQLCumle = "";
            string lstrLogData = "";
            EbysEncumenMeclisKatilimSablonDetayBean lBean = new EbysEncumenMeclisKatilimSablonDetayBean();

            if (Kent.Common.ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {

                VtBaglan lVtBaglan = new VtBaglan();
                lVtBaglan.Open();

                try
                {
                    EbysLogCI.Kayit(2, 210, paramDefter.Id, "EBYSENCUMENKATILIMSABLONDETAY", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Encümen Katılım Şablon Detay", paramIstek.KullaniciId, paramIstek.LinkNo);
                    SQLCumle = "DELETE FROM EBYSENCUMENKATILIMSABLONDETAY WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    lVtBaglan.CmdIslem.CommandText = SQLCumle;
                    lVtBaglan.CmdIslem.ExecuteNonQuery();
                }
                catch (Oracle.DataAccess.Client.OracleException oe)
                {
                    lBean.SonucAciklama = Kent.Common.KentHata.GetHata(oe.Number) ?? "İptal edilemiyor";
                    lVtBaglan.Close();
                    return lBean;
                }
                lBean.IptalEdildimi = true;
                lVtBaglan.Close();
            }

            return lBean;
        }
        /// <summary>
        /// Deletes all detail rows whose EBYSENCUMENKATILIMSABLONID equals paramRotaID.
        /// OracleException is swallowed, so the caller cannot tell whether any rows were removed.
        /// </summary>
        public void IptalTumDetay(long paramRotaID)
        {
            string SQLCumle = "";
            if (paramRotaID > 0)
            {
                VtBaglan lVtBaglan = new VtBaglan();
                lVtBaglan.Open();
                try
                {
                    SQLCumle = "DELETE FROM EBYSENCUMENKATILIMSABLONDETAY WHERE EBYSENCUMENKATILIMSABLONID= " + SqlVtIslem.SqlKolonEkle(paramRotaID);
                    lVtBaglan.CmdIslem.CommandText = SQLCumle;
                    lVtBaglan.CmdIslem.ExecuteNonQuery();
                }
                catch (Oracle.DataAccess.Client.OracleException)
                {
                }
                lVtBaglan.Close();
            }
        }
    }
}
