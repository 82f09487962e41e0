/*
 * Manages the people attached to a document in EBYSENCUMENMECLISKATILIMPER. KatilimDoldur lists
 * who is already attached to a document, and PersonelDoldur lists unit staff who are not yet
 * attached; each returns one named table inside a DataSet. OkuId and OkuKey load a row into a bean
 * that tracks changed columns through SetDegisenler, and OkuKey reaches its result through OkuId.
 * Kayit inserts a skeleton row for a new bean, then writes the changed columns with the bean's own
 * UPDATE. Iptal stamps the row and then hard-deletes it. Both write paths log through EbysLogCI
 * under code 220, with action 1 for insert and 2 for delete.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Ebys.Lib.CLib;
using Kent.Common;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Ebys.WS.CIslem
{
    public class EbysEncumenMeclisKatilimPersonelCI
    {
        /// <summary>
        /// Returns the participants of document paramKodu, joined to their personnel rows and
        /// ordered by SIRA then ID. SEC is '0' on every row. PERSONELADI is the first name in
        /// initial caps followed by the surname in upper case, both under Turkish sort rules. TURU
        /// maps TUR 1 to 'BAŞKAN' and 2 to 'ÜYE', and leaves any other value null.
        /// </summary>
        public DataSet KatilimDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            DataSet dt = new DataSet();

            string sql = " SELECT A.*,'0' AS SEC,nls_initcap(B.ADI, 'NLS_SORT = XTURKISH')||' '||nls_UPPER(B.SOYADI, 'NLS_SORT = XTURKISH') AS PERSONELADI,B.PARAFUNVANI,B.PARAFADI,B.ID AS PERSONELID,B.RESIM,B.ADI,B.SOYADI,B.TCKIMLIKNO,DECODE(A.TUR,1,'BAŞKAN',2,'ÜYE') AS TURU   \r\n            FROM EBYSENCUMENMECLISKATILIMPER A,EBYSPERSONEL B WHERE A.ID>0  "
                + "AND A.EBYSPERSONELID=B.ID  ";
            sql += " AND " + " A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramKodu);
            sql += " ORDER BY A.SIRA,A.ID";
            DataTable dtt = new DataTable("KATILIM");

            dtt = VtIslem.ExecuteReader(sql);

            // ExecuteReader hands back its own table, which replaces the one built above, so the
            // name is set again before the table is added to the DataSet.
            dtt.TableName = "KATILIM";
            dt.Tables.Add(dtt);


            return dt;
        }

        /// <summary>
        /// Lists staff through EBYSPERSONELBIRIM, giving one row per pairing of person and unit, so
        /// a person in two units appears twice. Anyone already attached to document paramKodu is
        /// left out. Rows are ordered by first name, then surname. PARAFTUR 2, PARAFTURONAY 1 and
        /// KATILMADURUMU '1' are constants and are the same on every row.
        /// </summary>
        public DataSet PersonelDoldur(int paramAramaTuru, long paramKodu, string paramAdi, int paramAktif)
        {
            DataSet dt = new DataSet();

            string sql = "SELECT  A.ADI, A.ID, A.PARENTIDAREKIMLIKKODU,nls_initcap(P.ADI, 'NLS_SORT = XTURKISH')||' '||nls_UPPER(P.SOYADI, 'NLS_SORT = XTURKISH') AS PERSONELADI,P.ID AS PERSONELID,P.PARAFUNVANI,2 AS PARAFTUR,1 AS PARAFTURONAY,'1' AS KATILMADURUMU\r\n" + 
            "            FROM EBYSBIRIM A,EBYSPERSONEL P,EBYSPERSONELBIRIM PB WHERE P.ID=PB.EBYSPERSONELID AND A.ID=PB.EBYSBIRIMID\r\n" +
            "            AND NOT EXISTS(SELECT * FROM EBYSENCUMENMECLISKATILIMPER T  WHERE T.EBYSPERSONELID=P.ID  AND T.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramKodu) + ")";

            sql += " ORDER BY P.ADI,P.SOYADI";
            DataTable dtt = new DataTable("EBYSPERSONEL");

            dtt = VtIslem.ExecuteReader(sql);

            // Renamed for the same reason as in KatilimDoldur.
            dtt.TableName = "EBYSPERSONEL";
            dt.Tables.Add(dtt);


            return dt;
        }

        #region Read
        /// <summary>
        /// Loads the row with this ID into a new bean, sets KayitVarmi and registers each column
        /// with SetDegisenler. It also loads the person's full record through EbysPersonelCI.OkuId,
        /// which costs one extra query per row. If no row matches, an untouched bean comes back and
        /// DtEbysEncumenMeclisKatilimPersonel stays unset.
        /// </summary>
        public EbysEncumenMeclisKatilimPersonelBean OkuId(long id)
        {

            EbysEncumenMeclisKatilimPersonelBean oku = new EbysEncumenMeclisKatilimPersonelBean();
            string sql = "SELECT * FROM EBYSENCUMENMECLISKATILIMPER  WHERE ID>0 AND ID= " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;

            dt = VtIslem.ExecuteReader(sql);


            if (dt.Rows.Count > 0)
            {
                // Every returned row is copied into the same bean, so if several rows come back
                // the last one wins.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    oku.KayitVarmi = true;
                    oku.SetDegisenler(oku.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    oku.SetDegisenler(oku.EbysEvrakId = ObjeDonustur.KentDbLong(dt.Rows[i]["EBYSEVRAKID"]));
                    oku.SetDegisenler(oku.EbysPersonelId = ObjeDonustur.KentDbLong(dt.Rows[i]["EBYSPERSONELID"]));
                    oku.SetDegisenler(oku.PersonelBilgileri = new EbysPersonelCI().OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["EBYSPERSONELID"])));
                    oku.SetDegisenler(oku.Tur = ObjeDonustur.KentDbLong(dt.Rows[i]["TUR"]));
                    oku.SetDegisenler(oku.Sira = ObjeDonustur.KentDbLong(dt.Rows[i]["SIRA"]));
                    oku.SetDegisenler(oku.KatilmaDurumu = ObjeDonustur.KentDbLong(dt.Rows[i]["KATILMADURUM"]));
                    oku.SetDegisenler(oku.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    oku.SetDegisenler(oku.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    oku.SetDegisenler(oku.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    oku.SetDegisenler(oku.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    oku.SetDegisenler(oku.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
                oku.DtEbysEncumenMeclisKatilimPersonel = dt;
            }
            return oku;
        }

        /// <summary>
        /// Finds rows by KODU and reloads each one through OkuId, so the result is the full bean of
        /// the last matching row. Because the query requires KODU&gt;0, a kodu of zero or less
        /// matches nothing and yields an empty bean.
        /// </summary>
        public EbysEncumenMeclisKatilimPersonelBean OkuKey(long kodu)
        {

            EbysEncumenMeclisKatilimPersonelBean oku = new EbysEncumenMeclisKatilimPersonelBean();
            string sql = "SELECT * FROM EBYSENCUMENMECLISKATILIMPER WHERE ID>0 AND KODU>0 AND KODU= " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt = null;

            dt = VtIslem.ExecuteReader(sql);


            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    oku = OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));


                }



            }
            return oku;
        }

        #endregion Read

        #region Save


        /// <summary>
        /// Saves paramDefter in place: map is the same object, so the caller's bean also receives
        /// the new Id and the audit fields. The connection opened here serves only the UPDATE,
        /// while the insert goes through VtIslem.
        /// </summary>
        public EbysEncumenMeclisKatilimPersonelBean Kayit(EbysEncumenMeclisKatilimPersonelBean paramDefter, ServisIstek paramIstek)
        {
            string sql = "";

            EbysEncumenMeclisKatilimPersonelBean map = new EbysEncumenMeclisKatilimPersonelBean();

            map = paramDefter;

            map.SetDegisenler(map.LinkId = paramIstek.LinkNo);
            map.SetDegisenler(map.SonKayitKullaniciId = paramIstek.KullaniciId);
            map.SetDegisenler(map.SonKayitTarihi = paramIstek.SistemTarih);

            // Taking the creation columns out of the change set keeps the UPDATE below from
            // overwriting ILKKAYITKULLANICIID and ILKKAYITTARIHI.
            map.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            map.SetDegisenlerBosalt("ILKKAYITTARIHI");
            map.KayitEdildimi = false;


            VtBaglan dbBaglan = new VtBaglan();
            dbBaglan.Open();



            // A bean counts as new only when KayitVarmi is false and Id is 0. It then gets a row
            // holding just the document, person and audit columns, and the generated key comes
            // back in PkValue.
            if (map.KayitVarmi == false && ObjeDonustur.KentLong(map.Id) == 0)
            {

                KentIdReturn sRetId = new KentIdReturn();
                sRetId = VtIslem.VtDorlezaId("EBYSENCUMENMECLISKATILIMPER", new KentColumn { ColAd = "ID", ColValue = 0 }, 0, null,
                    new List<KentColumn>
                    {
                                                          new KentColumn { ColAd = "EBYSEVRAKID", ColValue = map.EbysEvrakId },
                                                          new KentColumn { ColAd = "EBYSPERSONELID", ColValue = map.EbysPersonelId },
                                                          new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                                          new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                                          new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                                          new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },


                    });

                // Storing the key means the bean, and the caller, carry the new row's Id.
                map.SetDegisenler(map.Id = sRetId.PkValue);





                // Records the insert against the new key.
                EbysLogCI.Kayit(1, 220, sRetId.PkValue, "EBYSENCUMENMECLISKATILIMPER", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Encümene Katılan Personeller", paramIstek.KullaniciId, paramIstek.LinkNo);

            }

            // Runs for new and existing beans alike. For a new bean it fills in changed columns
            // that the insert left out, such as TUR or SIRA.
            sql = map.GetUpdate();
            dbBaglan.CmdIslem.CommandText = sql;
            dbBaglan.CmdIslem.ExecuteNonQuery();



            // Set only once the UPDATE has returned without throwing.
            map.KayitEdildimi = true;


            dbBaglan.Close();



            return map;
        }
        #endregion Save

        #region Delete (Hard)

        /// <summary>
        /// Hard-deletes the row with paramDefter.Id; an Id of zero or less skips everything and
        /// returns an empty bean. The row is first stamped with the current user and time through
        /// VtIslem, then the delete is logged, then the DELETE runs on the opened connection. The
        /// result depends on where it stops. A failed stamp returns paramDefter itself carrying the
        /// Oracle message. A failed delete returns a new bean with an error text. Success returns a
        /// fresh bean with IptalEdildimi true.
        /// </summary>
        public EbysEncumenMeclisKatilimPersonelBean Iptal(EbysEncumenMeclisKatilimPersonelBean paramDefter, ServisIstek paramIstek)
        {
            string sql = "";
            EbysEncumenMeclisKatilimPersonelBean dbSonuc = new EbysEncumenMeclisKatilimPersonelBean();

            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                VtBaglan dbBaglan = new VtBaglan();
                dbBaglan.Open();




                try
                {
                    sql = string.Format(@"UPDATE EBYSENCUMENMECLISKATILIMPER
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id)
                                        , SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId)
                                        , SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih)
                                        );
                    VtIslem.ExecuteNonQuery(sql);
                }
                catch (Oracle.DataAccess.Client.OracleException ex)
                {
                    paramDefter.SonucAciklama = ex.Message;
                    return paramDefter;
                }

                try
                {
                    // The log entry is written before the DELETE, so it exists even if the delete
                    // then fails.
                    EbysLogCI.Kayit(2, 220, paramDefter.Id, "EBYSENCUMENMECLISKATILIMPER", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Encümene Katılan Personeller", paramIstek.KullaniciId, paramIstek.LinkNo);

                    sql = "DELETE FROM EBYSENCUMENMECLISKATILIMPER WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    dbBaglan.CmdIslem.CommandText = sql;
                    dbBaglan.CmdIslem.ExecuteNonQuery();
                }
                catch (Oracle.DataAccess.Client.OracleException ee)
                {
                    // GetHata turns the Oracle error number into a message; when it returns null,
                    // the fixed text is used.
                    dbSonuc.SonucAciklama = KentHata.GetHata(ee.Number) ?? "İptal edilemiyor";
                    dbBaglan.Close();
                    return dbSonuc;
                }



                dbSonuc = new EbysEncumenMeclisKatilimPersonelBean();

                dbSonuc.IptalEdildimi = true;

                dbBaglan.Close();
            }
            return dbSonuc;
        }


        #endregion Delete (Hard)
    }
}
