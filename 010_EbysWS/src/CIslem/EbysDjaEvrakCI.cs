/*
 * Reads and writes document records in EBYSDJAEVRAK and their metadata rows in
 * EBYSDJAEVRAKUSTVERI. Every statement is built as SQL text and run either through VtIslem or
 * through a VtBaglan or OracleConnection that the method opens itself. OkuId is the central
 * reader: OkuKey finds an ID and hands it to OkuId, and OkuId fills the bean, then adds unit
 * information and the metadata table from BelgeUstVeriGetir. Kayit inserts a skeleton row only for
 * a new bean, always runs the bean's generated UPDATE, and then writes metadata through the INSERT
 * or UPDATE helper depending on which path ran. File bytes go through separate BLOB updates, Iptal
 * deletes metadata before the document row, and OkuSonKod and KayitKonumlan turn MIN/MAX
 * aggregates into numbers or IDs.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Ebys.Lib.CInterface;
using Ebys.Lib.CLib;
using Kent.Common;
using Oracle.DataAccess.Client;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;

namespace Ebys.WS.CIslem
{
    /// <summary>
    /// Evrakları gelen kriterdeki değerlere göre listeler
    /// </summary>
    public class EbysDjaEvrakCI
    {
        /// <summary>
        /// Holds the raw table from the last OkuId call that found a row on this instance. Kayit
        /// attaches it to a newly inserted bean, so a fresh instance that never read anything
        /// passes this empty table named EVRAK.
        /// </summary>
        private DataTable dtEvrak = new DataTable("EVRAK");

        /// <summary>
        /// Evrakları gelen kriterdeki değerlere göre listeler
        /// </summary>
        /// <param name="paramKriter">EbysBelgeSorguKriter</param>
        /// <returns>DataSet</returns>
        public DataSet BelgeListesi(EbysBelgeSorguKriter paramKriter)
        {
            DataSet dsonuc = new DataSet();
            string strSql = "";
            // Each row gets every document column plus a constant '0' in SEC. The three DECODE
            // columns turn numeric codes into Turkish labels, and a code not listed in a DECODE
            // yields NULL for that label.
            strSql = "SELECT  '0' AS SEC,E.*,";
            strSql += "DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Posta',4,'E-Posta',5,'Faks') AS GELISTIPIADI,";
            strSql += "DECODE(E.ACILIYET,1,'Çok İvedi',2,'Değerli Evrak',3,'Günlü Evrak',4,'İvedi') AS ACILIYETADI,";
            strSql += "DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,";
            // OLUSTURAN is one text value: creator name, a CRLF with leading spaces, "Tarih:" and
            // the first-record date as DD.MM.YYYY, another CRLF and "Saat :" with OLUSTURMASAAT.
            // If no user matches, the scalar subquery is NULL and Oracle's || treats it as empty,
            // so the text starts with the line break.
            strSql += "(SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID)||' ";
            strSql += "\r\n                        Tarih:'||TO_CHAR(E.ILKKAYITTARIHI,'DD.MM.YYYY')||'";
            strSql += "\r\n                        Saat :'||E.OLUSTURMASAAT AS OLUSTURAN FROM EBYSDJAEVRAK E WHERE E.ID>0";
            // The folder filter is added only for a positive KlasorID; zero or a negative value
            // lists every document with a positive ID.
            if (paramKriter.KlasorID > 0)
            {
                strSql += " AND  E.EBYSARSIVKLASORID=" + paramKriter.KlasorID.SqlKolonEkle();
            }
            // Newest ISLEMTARIHI comes first.
            strSql += "ORDER BY E.ISLEMTARIHI DESC";

            DataTable dtOku = new DataTable("EBYSDJAEVRAK");
            // ExecuteReader returns its own table, which replaces the one created above, so the
            // name is set again before the table goes into the DataSet under EBYSDJAEVRAK.
            dtOku = VtIslem.ExecuteReader(strSql);
            dtOku.TableName = "EBYSDJAEVRAK";
            dsonuc.Tables.Add(dtOku);
            return dsonuc;
        }

        /// <summary>
        /// Belgeye ait üst verileri getirir
        /// </summary>
        /// <param name="paramBelgeID"></param>
        /// <returns></returns>
        public DataTable BelgeUstVeriGetir(long paramBelgeID)
        {
            // Returns every metadata row whose EBYSDJAEVRAKID equals the given document ID; OkuId
            // calls this to fill DtEbysEvrakUstVeri.
            string strSql = "SELECT  * FROM EBYSDJAEVRAKUSTVERI  WHERE EBYSDJAEVRAKID=" + paramBelgeID.SqlKolonEkle();
            DataTable dtOku = new DataTable("EBYSDJAEVRAKUSTVERI");
            // The table created above is replaced by the query result, which is why the name is
            // assigned again on the next line.
            dtOku = VtIslem.ExecuteReader(strSql);
            dtOku.TableName = "EBYSDJAEVRAKUSTVERI";
            return dtOku;
        }

        /// <summary>
        /// Gelen ID degerine gore Evragi okur
        /// </summary>
        /// <param name="id">long</param>
        /// <returns>EbysDjaEvrakBean</returns>
        public EbysDjaEvrakBean OkuId(long id)
        {
            // KayitVarmi is set true only when a row is found; otherwise the bean is returned
            // exactly as constructed, so callers test KayitVarmi rather than null.
            EbysDjaEvrakBean obje = new EbysDjaEvrakBean();
            string strSql = "";
            // The scalar subquery adds the first-record user's name as KAYITYAPANKULLANICI, which
            // is mapped into KayitYapanKullaniciAdiSoyadi below.
            strSql = "SELECT A.*,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.ILKKAYITKULLANICIID) AS KAYITYAPANKULLANICI FROM EBYSDJAEVRAK A  WHERE A.ID>0 " +
                " AND A.ID= " + id.SqlKolonEkle();
            DataTable dtBilgiler = null;
            dtBilgiler = VtIslem.ExecuteReader(strSql);
            if (dtBilgiler.Rows.Count > 0)
            {
                // Every matching row is copied into the same bean, so if several rows came back
                // the last one would win.
                for (int i = 0; i < dtBilgiler.Rows.Count; i++)
                {
                    obje.KayitVarmi = true;
                    // Each property is assigned inside the SetDegisenler call, so the call
                    // receives the value that was just stored on the bean.
                    obje.SetDegisenler(obje.Id = ObjeDonustur.KentDbLong(dtBilgiler.Rows[i]["ID"]));
                    obje.SetDegisenler(obje.EvrakGuid = ObjeDonustur.KentString(dtBilgiler.Rows[i]["EVRAKGUID"]));
                    obje.SetDegisenler(obje.IslemTarihi = ObjeDonustur.KentDbDate(dtBilgiler.Rows[i]["ISLEMTARIHI"]));
                    obje.SetDegisenler(obje.EvrakTipi = ObjeDonustur.KentDbLong(dtBilgiler.Rows[i]["EVRAKTIPI"]));
                    obje.SetDegisenler(obje.EbysBirimId = ObjeDonustur.KentDbLong(dtBilgiler.Rows[i]["EBYSBIRIMID"]));
                    obje.SetDegisenler(obje.EbysArsivKlasorId = ObjeDonustur.KentDbLong(dtBilgiler.Rows[i]["EBYSARSIVKLASORID"]));
                    // Unit details come from a separate EbysBirimCI read for the row's
                    // EBYSBIRIMID, one extra query per row.
                    obje.SetDegisenler(obje.EvrakBirimBilgisi.EbysBirimBilgisi = new EbysBirimCI().OkuId(ObjeDonustur.KentLong(dtBilgiler.Rows[i]["EBYSBIRIMID"])));
                    obje.SetDegisenler(obje.EbysPersonelId = ObjeDonustur.KentDbLong(dtBilgiler.Rows[i]["EBYSPERSONELID"]));
                    obje.SetDegisenler(obje.EbysKurumAdi = ObjeDonustur.KentString(dtBilgiler.Rows[i]["EBYSKURUMADI"]));
                    obje.SetDegisenler(obje.EbysSdpId = ObjeDonustur.KentDbLong(dtBilgiler.Rows[i]["EBYSSDPID"]));
                    obje.SetDegisenler(obje.Konusu = ObjeDonustur.KentString(dtBilgiler.Rows[i]["KONUSU"]));
                    obje.SetDegisenler(obje.EvrakTarihi = ObjeDonustur.KentDbDate(dtBilgiler.Rows[i]["EVRAKTARIHI"]));
                    obje.SetDegisenler(obje.EvrakNo = ObjeDonustur.KentString(dtBilgiler.Rows[i]["EVRAKNO"]));
                    obje.SetDegisenler(obje.EbysBelgeTurId = ObjeDonustur.KentDbLong(dtBilgiler.Rows[i]["EBYSBELGETURID"]));
                    obje.SetDegisenler(obje.Ozeti = ObjeDonustur.KentString(dtBilgiler.Rows[i]["OZET"]));
                    obje.SetDegisenler(obje.GelisTipi = ObjeDonustur.KentDbLong(dtBilgiler.Rows[i]["GELISTIPI"]));
                    obje.SetDegisenler(obje.Gizlilik = ObjeDonustur.KentDbLong(dtBilgiler.Rows[i]["GIZLILIK"]));
                    obje.SetDegisenler(obje.Aciliyet = ObjeDonustur.KentDbLong(dtBilgiler.Rows[i]["ACILIYET"]));
                    obje.SetDegisenler(obje.Sayi = ObjeDonustur.KentDbLong(dtBilgiler.Rows[i]["SAYI"]));
                    obje.SetDegisenler(obje.SayiYili = ObjeDonustur.KentDbLong(dtBilgiler.Rows[i]["SAYIYILI"]));
                    obje.SetDegisenler(obje.SayiTarihi = ObjeDonustur.KentDbDate(dtBilgiler.Rows[i]["SAYITARIHI"]));
                    obje.SetDegisenler(obje.SayiSaati = ObjeDonustur.KentString(dtBilgiler.Rows[i]["SAYISAATI"]));
                    obje.SetDegisenler(obje.SayiAlanKullaniciId = ObjeDonustur.KentDbLong(dtBilgiler.Rows[i]["SAYIALANKULLANICIID"]));
                    obje.SetDegisenler(obje.OlusturmaSaati = ObjeDonustur.KentString(dtBilgiler.Rows[i]["OLUSTURMASAAT"]));
                    obje.SetDegisenler(obje.islemiBitirmeGonder = ObjeDonustur.KentDbLong(dtBilgiler.Rows[i]["ISLEMIBITIR"]));
                    obje.SetDegisenler(obje.islemiBitirmeGondermeTarihi = ObjeDonustur.KentDbDate(dtBilgiler.Rows[i]["ISLEMIBITIRMETARIHI"]));
                    obje.SetDegisenler(obje.islemiBitirmeGondermeSaati = ObjeDonustur.KentString(dtBilgiler.Rows[i]["ISLEMIBITIRMESAATI"]));
                    obje.SetDegisenler(obje.islemiBitirenKullaniciId = ObjeDonustur.KentDbLong(dtBilgiler.Rows[i]["ISLEMIBITIRENKULLANICIID"]));
                    obje.SetDegisenler(obje.ArsivTarihi = ObjeDonustur.KentDbDate(dtBilgiler.Rows[i]["ARSIVTARIHI"]));
                    // The metadata table is fetched with a second query keyed by this row's ID.
                    obje.SetDegisenler(obje.DtEbysEvrakUstVeri = BelgeUstVeriGetir(ObjeDonustur.KentDbLong(dtBilgiler.Rows[i]["ID"])));
                    obje.SetDegisenler(obje.KayitYapanKullaniciAdiSoyadi = ObjeDonustur.KentString(dtBilgiler.Rows[i]["KAYITYAPANKULLANICI"]));
                    obje.SetDegisenler(obje.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dtBilgiler.Rows[i]["ILKKAYITKULLANICIID"]));
                    obje.SetDegisenler(obje.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dtBilgiler.Rows[i]["SONKAYITKULLANICIID"]));
                    obje.SetDegisenler(obje.IlkKayitTarihi = ObjeDonustur.KentDbDate(dtBilgiler.Rows[i]["ILKKAYITTARIHI"]));
                    obje.SetDegisenler(obje.SonKayitTarihi = ObjeDonustur.KentDbDate(dtBilgiler.Rows[i]["SONKAYITTARIHI"]));
                    obje.SetDegisenler(obje.LinkId = ObjeDonustur.KentDbLong(dtBilgiler.Rows[i]["LINKID"]));
                }
                // The same table is kept on the bean and on the instance field; the field is what
                // a later Kayit on this instance attaches to a new record.
                obje.DtEbysEvrak = dtBilgiler;
                dtEvrak = dtBilgiler;
            }
            return obje;
        }

        /// <summary>
        /// Gelen Anahtara göre kayıt okur.
        /// </summary>
        /// <param name="paramEvrakTipi"></param>
        /// <param name="paramSayiYili"></param>
        /// <param name="paramSayi"></param>
        /// <returns></returns>
        public EbysDjaEvrakBean OkuKey(long paramEvrakTipi, long paramSayiYili, long paramSayi)
        {
            // Finds documents by the EVRAKTIPI, SAYIYILI and SAYI triple, then rereads each by ID
            // through OkuId so the result has the same fields, unit and metadata as a direct read.
            // With no match the empty bean comes back; with several, the last one read is
            // returned, and each OkuId call also overwrites dtEvrak.
            EbysDjaEvrakBean obje = new EbysDjaEvrakBean();
            string strSql = "SELECT * FROM EBYSDJAEVRAK WHERE ID>0 ";
            strSql += " AND EVRAKTIPI=" + paramEvrakTipi.SqlKolonEkle();
            strSql += " AND SAYIYILI=" + paramSayiYili.SqlKolonEkle();
            strSql += " AND SAYI=" + paramSayi.SqlKolonEkle();
            DataTable dtBilgiler = null;
            dtBilgiler = VtIslem.ExecuteReader(strSql);
            if (dtBilgiler.Rows.Count > 0)
            {
                for (int i = 0; i < dtBilgiler.Rows.Count; i++)
                {
                    obje = OkuId(ObjeDonustur.KentDbLong(dtBilgiler.Rows[i]["ID"]));
                }
            }
            return obje;
        }

        /// <summary>
        /// Evrak tipi ve sayı yılına göre bir sonraki sayıyı getirir.
        /// </summary>
        /// <param name="paramIslemTuru"></param>
        /// <param name="paramEvrakTipi"></param>
        /// <param name="paramSayiYili"></param>
        /// <param name="paramBirimID"></param>
        /// <param name="paramEvrakID"></param>
        /// <returns></returns>
        public EbysDjaEvrakBean OkuSonKod(string paramIslemTuru, long paramEvrakTipi, long paramSayiYili, long paramBirimID, long paramEvrakID)
        {
            // Builds the next SAYI as the highest existing SAYI for the evrak tipi and sayı yılı
            // pair plus one. Example: existing numbers 1, 2 and 5 give 6; no rows give
            // NVL(NULL,0)+1 = 1.
            EbysDjaEvrakBean obje = new EbysDjaEvrakBean();
            VtBaglan objBaglan = new VtBaglan();
            objBaglan.Open();
            string strSql = "";
            strSql = "Select NVL(MAX(SAYI),0)+1 AS KODU FROM EBYSDJAEVRAK WHERE ID > 0  ";
            strSql += " AND EVRAKTIPI=" + paramEvrakTipi.SqlKolonEkle();
            strSql += " AND SAYIYILI=" + paramSayiYili.SqlKolonEkle();
            objBaglan.CmdIslem.CommandText = strSql;
            OracleDataReader dr = objBaglan.CmdIslem.ExecuteReader();
            // An aggregate without GROUP BY returns exactly one row, so this branch runs after a
            // successful query.
            if (dr.HasRows && dr.Read())
            {
                obje.Sayi = ObjeDonustur.KentDbLong(dr["KODU"]);
                // Because the value is at least 1, KayitVarmi ends true whenever the row was read;
                // only Sayi is filled on the returned bean.
                if (obje.Sayi > 0) obje.KayitVarmi = true;
            }
            // The reader is released before its connection is closed.
            dr.Dispose();
            dr.Close();
            objBaglan.Close();
            return obje;
        }

        /// <summary>
        /// Kep Kaydı ve KepID dğeri ile eşleşen var mı, varsa ıd değeri dönderılır.
        /// </summary>
        /// <param name="paramTipi"></param>
        /// <param name="paramKepID"></param>
        /// <returns></returns>
        public long KepKontrol(long paramTipi, string paramKepID)
        {
            // Returns the ID of a document whose KEPTUR and KEPID match, or 0 when none does.
            long lsonuc = 0;
            VtBaglan objBaglan = new VtBaglan();
            objBaglan.Open();
            string strSql = "";
            strSql = "Select ID FROM EBYSDJAEVRAK WHERE ID > 0  ";
            strSql += " AND KEPTUR=" + paramTipi.SqlKolonEkle();
            strSql += " AND KEPID=" + paramKepID.SqlKolonEkle();
            objBaglan.CmdIslem.CommandText = strSql;
            OracleDataReader dr = objBaglan.CmdIslem.ExecuteReader();
            // Only the first row is read; with no ORDER BY, which match that is when several exist
            // is not defined.
            if (dr.HasRows && dr.Read())
            {
                lsonuc = ObjeDonustur.KentDbLong(dr["ID"]);
            }
            dr.Dispose();
            dr.Close();
            objBaglan.Close();
            return lsonuc;
        }

        /// <summary>
        /// Kayıt ıslemlerinde kullanılır
        /// </summary>
        /// <param name="paramDefter"></param>
        /// <param name="paramIstek"></param>
        /// <returns></returns>
        public EbysDjaEvrakBean Kayit(EbysDjaEvrakBean paramDefter, ServisIstek paramIstek)
        {
            // Saves a document: inserts a skeleton row for a new bean, then updates it and writes
            // its metadata.
            EbysDjaEvrakBean objDefter = new EbysDjaEvrakBean();
            int donus = 0;
            try
            {
                string strSonkayitsaat = "";
                string strSql = "";
                // From here objDefter is the caller's own bean, so every change below is also
                // visible through paramDefter; the bean created above is discarded.
                objDefter = paramDefter;
                // The link number, last-record user and system date come from the request and are
                // stamped on both new and existing records.
                objDefter.SetDegisenler(objDefter.LinkId = paramIstek.LinkNo);
                objDefter.SetDegisenler(objDefter.SonKayitKullaniciId = paramIstek.KullaniciId);
                objDefter.SetDegisenler(objDefter.SonKayitTarihi = paramIstek.SistemTarih);

                // ILKKAYITKULLANICIID and ILKKAYITTARIHI are passed to SetDegisenlerBosalt before
                // GetUpdate builds the statement; on a new record these two columns are written
                // only by the insert below.
                objDefter.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
                objDefter.SetDegisenlerBosalt("ILKKAYITTARIHI");

                // KayitEdildimi stays false unless the whole sequence finishes, so any exception
                // leaves it false on the caller's bean.
                objDefter.KayitEdildimi = false;
                // The insert path runs only when the bean is not marked as loaded and its Id
                // converts to 0. Example: a bean from OkuId with Id 42 skips it and donus stays 0,
                // so metadata is updated rather than inserted.
                if (objDefter.KayitVarmi == false && objDefter.Id.KentLong() == 0)
                {
                    KentIdReturn varIdDonus = new KentIdReturn();

                    // Inserts the skeleton row with a fresh 32-character hex GUID (hyphens
                    // removed), the key reference columns, the server's short local time as
                    // OLUSTURMASAAT and the same user and date for first and last record; PkValue
                    // of the result becomes the bean's Id.
                    varIdDonus = VtIslem.VtDorlezaId("EBYSDJAEVRAK", new KentColumn { ColAd = "ID", ColValue = 0 },
                        KentIdIslemTuru.IdArttirKeyYok,
                        null,
                        new List<KentColumn>
                        {
                             new KentColumn { ColAd = "EVRAKGUID", ColValue = System.Guid.NewGuid().ToString().Replace("-","")},
                             new KentColumn { ColAd = "EBYSBIRIMID", ColValue = objDefter.EbysBirimId},
                             new KentColumn { ColAd = "EBYSPERSONELID", ColValue = objDefter.EbysPersonelId},
                             new KentColumn { ColAd = "EVRAKTIPI", ColValue = objDefter.EvrakTipi},
                             new KentColumn { ColAd = "EBYSBELGETURID", ColValue = objDefter.EbysBelgeTurId},
                             new KentColumn { ColAd = "EBYSSDPID", ColValue = objDefter.EbysSdpId},
                             new KentColumn { ColAd = "EBYSARSIVKLASORID", ColValue = objDefter.EbysArsivKlasorId},
                             new KentColumn { ColAd = "OLUSTURMASAAT", ColValue = DateTime.Now.ToShortTimeString()},

                             new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                             new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                             new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                             new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                        }
                        );
                    objDefter.SetDegisenler(objDefter.Id = varIdDonus.PkValue);
                    // The new record carries dtEvrak, which holds whatever this instance last read
                    // through OkuId, or the empty EVRAK table if nothing was read.
                    objDefter.SetDegisenler(objDefter.DtEbysEvrak = dtEvrak);
                    // donus records which path ran so the metadata below goes to the matching
                    // INSERT or UPDATE helper.
                    donus = 1;
                }
                // The bean's generated UPDATE runs on both paths; on the new-record path it
                // follows the insert, after Id has been set from the returned key.
                strSql = objDefter.GetUpdate();
                VtIslem.ExecuteNonQuery(strSql);

                // Both helpers receive SonKayitKullaniciId as their user argument and
                // DjaUstVeriKolonVeri as the column/value map.
                if (donus == 1)
                {
                    //Ust veri alanlarını kaydı(INSERT)
                    UstVeriYazINSERT(objDefter, objDefter.SonKayitKullaniciId.KentString(), objDefter.DjaUstVeriKolonVeri);
                }
                if (donus == 0)
                {
                    //Ust veri alanlarını kaydı(UPDATE)
                    UstVeriYazUPDATE(objDefter, objDefter.SonKayitKullaniciId.KentString(), objDefter.DjaUstVeriKolonVeri);
                }
                objDefter.KayitEdildimi = true;
            }
            catch (Exception ex)
            {
                // Callers receive a plain Exception carrying only the original message; the
                // original exception type is not kept.
                throw new Exception(ex.Message);
            }
            return objDefter;
        }

        /// <summary>
        /// Sayi alma kaydeder
        /// </summary>
        /// <param name="paramDefter"></param>
        /// <param name="paramIstek"></param>
        /// <returns></returns>
        public static EbysDjaEvrakBean SayiAlKayit(EbysDjaEvrakBean paramDefter, ServisIstek paramIstek)
        {
            // Stamps the same audit fields as Kayit and runs GetUpdate on its own connection;
            // there is no insert branch here, unlike Kayit.
            EbysDjaEvrakBean objDefter = new EbysDjaEvrakBean();

            try
            {
                string strSql = "";
                objDefter = paramDefter;
                objDefter.SetDegisenler(objDefter.LinkId = paramIstek.LinkNo);
                objDefter.SetDegisenler(objDefter.SonKayitKullaniciId = paramIstek.KullaniciId);
                objDefter.SetDegisenler(objDefter.SonKayitTarihi = paramIstek.SistemTarih);

                VtBaglan objBaglan = new VtBaglan();
                objBaglan.Open();
                strSql = objDefter.GetUpdate();
                objBaglan.CmdIslem.CommandText = strSql;
                objBaglan.CmdIslem.ExecuteNonQuery();

                objDefter.KayitEdildimi = true;
                // Unit details are reloaded from the bean's current EbysBirimId so the returned
                // bean reflects the unit that was just saved.
                objDefter.EvrakBirimBilgisi.EbysBirimBilgisi = new EbysBirimCI().OkuId(objDefter.EbysBirimId);
                objBaglan.Close();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return objDefter;
        }

        /// <summary>
        /// Ust veri alanları kaydı(Insert)
        /// </summary>
        /// <param name="paramBelge"></param>
        /// <param name="paramIlkKayitKullaniciID"></param>
        /// <param name="paramVerileri"></param>
        public static void UstVeriYazINSERT(EbysDjaEvrakBean paramBelge, string paramIlkKayitKullaniciID, Dictionary<string, object> paramVerileri)
        {
            // The value list starts with the document Id so it lines up with EBYSDJAEVRAKID in the
            // column list built below.
            string strEvrakUstVeriDegiskenleri = "";
            string strSql = "";
            string strSqlDegerler = ObjeDonustur.KentString(paramBelge.Id);

            strEvrakUstVeriDegiskenleri = "," + paramIlkKayitKullaniciID + ",SYSDATE," +
            paramBelge.SonKayitKullaniciId.ToString() + ",SYSDATE";

            // Each dictionary key is used directly as a column name, and values are appended in
            // the same order, so columns and values stay paired.
            foreach (KeyValuePair<string, object> keyValuePair in paramVerileri)
            {
                strSql = strSql + ObjeDonustur.KentString(keyValuePair.Key) + ",";

                // A value whose text contains "DATE" after its first character goes through
                // UstVeriTarihDegeri. Example: "SYSDATE" has it at index 3 and passes unquoted,
                // while a value starting with "DATE" (index 0) is quoted as text.
                if (keyValuePair.Value != null && keyValuePair.Value.ToString().IndexOf("DATE") > 0)
                {
                    strSqlDegerler = strSqlDegerler + "," + UstVeriTarihDegeri(keyValuePair.Value);
                }
                else
                {
                    // Other values become quoted text with single quotes doubled, for example it's
                    // becomes 'it''s'; if the conversion yields null the value is written as ''.
                    strSqlDegerler = strSqlDegerler + ",'" + (ObjeDonustur.KentString(keyValuePair.Value) ?? "").Replace("'", "''") + "'";
                }
            }

            // With an empty dictionary nothing is executed, so no metadata row is created for the
            // document.
            if (paramVerileri.Count > 0)
            {
                if (strSql.Length > 0)
                {
                    strSql = strSql.TrimEnd(new char[] { ',' });
                }
                // Sets the session date format to DD.MM.YYYY before the insert so quoted date text
                // in that form converts implicitly; the returned table is not used.
                DataTable dt = VtIslem.ExecuteReader("  ALTER session set NLS_DATE_FORMAT='DD.MM.YYYY'");
                string strSqlInsert = " INSERT INTO EBYSDJAEVRAKUSTVERI(ID,EBYSDJAEVRAKID," + strSql + ")";
                // The new metadata ID is the current highest ID plus one, computed inside the
                // INSERT. Example: highest ID 17 gives 18; an empty table gives 1.
                strSqlInsert = strSqlInsert + " VALUES((SELECT NVL(MAX(ID),0)+1 FROM EBYSDJAEVRAKUSTVERI)," + strSqlDegerler + ")";

                VtIslem.ExecuteNonQuery(strSqlInsert);
            }
        }

        /// <summary>
        /// Ust veri alanları kaydı(Update)
        /// </summary>
        /// <param name="paramBelge"></param>
        /// <param name="paramIlkKayitKullaniciID"></param>
        /// <param name="paramVerileri"></param>
        public static void UstVeriYazUPDATE(EbysDjaEvrakBean paramBelge, string paramIlkKayitKullaniciID, Dictionary<string, object> paramVerileri)
        {
            string strEvrakUstVeriDegiskenleri = "";
            string strUpdateDegisenler = "";
            string strSqlDegerler = ObjeDonustur.KentString(paramBelge.Id);

            strEvrakUstVeriDegiskenleri = "," + paramIlkKayitKullaniciID + ",SYSDATE," +
            paramBelge.SonKayitKullaniciId.ToString() + ",SYSDATE";

            // Builds COLUMN=value pairs with the same date and quoting rules as the insert helper.
            foreach (KeyValuePair<string, object> keyValuePair in paramVerileri)
            {
                if (keyValuePair.Value != null && keyValuePair.Value.ToString().IndexOf("DATE") > 0)
                {
                    strUpdateDegisenler = strUpdateDegisenler + ObjeDonustur.KentString(keyValuePair.Key) + "=" + UstVeriTarihDegeri(keyValuePair.Value) + ",";
                }
                else
                {
                    strUpdateDegisenler = strUpdateDegisenler + ObjeDonustur.KentString(keyValuePair.Key) + "='" + (ObjeDonustur.KentString(keyValuePair.Value) ?? "").Replace("'", "''") + "',";
                }
            }

            // A connection is opened only when there is something to write; an empty dictionary
            // leaves the metadata untouched.
            if (paramVerileri.Count > 0)
            {
                VtBaglan objBaglan = new VtBaglan();
                objBaglan.Open();

                if (strUpdateDegisenler.Length > 0)
                {
                    strUpdateDegisenler = strUpdateDegisenler.TrimEnd(new char[] { ',' });
                }

                string strSqlUpdate = "UPDATE EBYSDJAEVRAKUSTVERI ";
                strSqlUpdate = strSqlUpdate + "SET " + strUpdateDegisenler;
                // Every metadata row of the document is updated; if none exists the statement
                // affects zero rows and nothing is inserted.
                strSqlUpdate = strSqlUpdate + " WHERE EBYSDJAEVRAKID=" + ObjeDonustur.KentString(paramBelge.Id);
                objBaglan.CmdIslem.CommandText = strSqlUpdate;
                objBaglan.CmdIslem.ExecuteNonQuery();
                objBaglan.Close();
            }
        }

        /// <summary>
        /// Tarih ifadesini SQL'e uygun biçimde döndürür; tarih ifadesi değilse tırnaklı metin olarak döndürür.
        /// </summary>
        private static string UstVeriTarihDegeri(object paramDeger)
        {
            // Passes SYSDATE or a TO_DATE call with one or two quoted arguments through unchanged,
            // case-insensitive and with surrounding whitespace allowed. Example: "to_date('x')" is
            // kept as is, but "SYSDATE-1" fails the anchored pattern and becomes 'SYSDATE-1'.
            string strDeger = paramDeger.ToString();
            if (Regex.IsMatch(strDeger, @"^\s*(SYSDATE|TO_DATE\s*\(\s*'[^']*'\s*(,\s*'[^']*'\s*)?\))\s*$", RegexOptions.IgnoreCase))
            {
                return strDeger;
            }
            // Anything else is treated as text: wrapped in single quotes with inner quotes
            // doubled.
            return "'" + strDeger.Replace("'", "''") + "'";
        }

        /// <summary>
        /// Stores the document bytes in ICERIK.
        /// </summary>
        public static void BelgeYaz(long TabloId, byte[] blob)
        {
            // An ID of 0 returns before any connection is opened.
            if (TabloId == 0)
                return;
            // A null blob throws here, before any database work.
            int boyut = blob.Length;
            VtBaglan objBaglan = new VtBaglan();
            objBaglan.Open();
            string strSql = "";
            if (TabloId > 0)
            {
                // The bytes are bound as a Blob parameter rather than placed in the SQL text; only
                // the ID is concatenated.
                strSql = "UPDATE EBYSDJAEVRAK SET ICERIK =:BlobParameter";
                strSql = strSql + " WHERE ID=" + TabloId.ToString();
            }

            OracleParameter param = new OracleParameter();
            param.OracleDbType = OracleDbType.Blob;
            param.ParameterName = "BlobParameter";
            param.Value = blob;

            // The statement runs on a second OracleConnection built from VtBaglan's connection
            // string; objBaglan is only used for that string and is closed at the end.
            string connString = objBaglan.ConnetionString;
            OracleConnection conn = new OracleConnection(connString);

            OracleCommand cmdInsertBanner = new OracleCommand(strSql, conn);

            cmdInsertBanner.Parameters.Add(param);
            conn.Open();
            cmdInsertBanner.ExecuteNonQuery();
            conn.Close();
            objBaglan.Close();
        }

        /// <summary>
        /// Stores bytes in ALTBILGI the same way as BelgeYaz, with no early return for an ID of 0.
        /// </summary>
        public static void BelgeAltYaz(long TabloId, byte[] blob)
        {
            VtBaglan objBaglan = new VtBaglan();
            objBaglan.Open();
            string strSql = "";
            if (TabloId > 0)
            {
                strSql = "UPDATE EBYSDJAEVRAK SET ALTBILGI =:BlobParameter";
                strSql = strSql + " WHERE ID=" + TabloId.ToString();
            }

            OracleParameter param = new OracleParameter();
            param.OracleDbType = OracleDbType.Blob;
            param.ParameterName = "BlobParameter";
            param.Value = blob;

            // As in BelgeYaz, a separate OracleConnection built from the VtBaglan connection
            // string executes the parameterised update.
            string connString = objBaglan.ConnetionString;
            OracleConnection conn = new OracleConnection(connString);

            OracleCommand cmdInsertBanner = new OracleCommand(strSql, conn);

            cmdInsertBanner.Parameters.Add(param);
            conn.Open();
            cmdInsertBanner.ExecuteNonQuery();
            conn.Close();
            objBaglan.Close();
        }

        /// <summary>
        /// Kayıt iptal işlemlerinde kullanılır
        /// </summary>
        /// <param name="paramDefter"></param>
        /// <param name="paramIstek"></param>
        /// <returns></returns>
        public EbysDjaEvrakBean Iptal(EbysDjaEvrakBean paramDefter, ServisIstek paramIstek)
        {
            // Deletes a document with a positive Id; for any other Id it returns a fresh bean
            // without touching the database.
            string strIslemSaati = "";
            string strSql = "";
            EbysDjaEvrakBean objDefter = new EbysDjaEvrakBean();
            if (paramDefter.Id.KentDbLong() > 0)
            {
                VtBaglan objBaglan = new VtBaglan();
                objBaglan.Open();
                try
                {
                    // Metadata rows are removed first on their own connection; errors there are
                    // swallowed, so the document delete is still attempted.
                    EvragaBagliOlanlariIptalEt(paramDefter.Id);
                    strSql = "DELETE FROM EBYSDJAEVRAK WHERE ID= " + paramDefter.Id.SqlKolonEkle();
                    objBaglan.CmdIslem.CommandText = strSql;
                    objBaglan.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException OraEx)
                {
                    // An Oracle error is turned into a message by its error number, with "İptal
                    // edilemiyor" as the fallback; IptalEdildimi is left as constructed on this
                    // bean.
                    objDefter.SonucAciklama = Kent.Common.KentHata.GetHata(OraEx.Number) ?? "İptal edilemiyor";
                    objBaglan.Close();
                    return objDefter;
                }
                // On success a new bean is returned with only IptalEdildimi set; none of the
                // deleted record's fields are carried over.
                objDefter = new EbysDjaEvrakBean();
                objDefter.IptalEdildimi = true;
                objBaglan.Close();
            }
            return objDefter;
        }

        /// <summary>
        /// Evrak iptal edilmeden önce onun filelarini iptalini temin eder.
        /// </summary>
        /// <param name="paramEvrakID"></param>
        public void EvragaBagliOlanlariIptalEt(long paramEvrakID)
        {
            // Deletes all dependent rows of a positive document ID before the document itself is
            // removed; the loop runs once, for i = 0, which targets EBYSDJAEVRAKUSTVERI.
            if (paramEvrakID > 0)
            {
                //Bağlı olan tabloları buna ekleyebilirsiniz
                //(Not:Bunlar iptal edilmeden üst kayıt iptal edilmez)
                for (int i = 0; i < 1; i++)
                {
                    string strSql = "";
                    // Each pass opens its own connection, ignores any exception from the delete
                    // and always closes the connection in finally.
                    VtBaglan objBaglan = new VtBaglan();
                    objBaglan.Open();
                    try
                    {
                        if (i == 0)
                        {
                            strSql = strSql + " DELETE FROM EBYSDJAEVRAKUSTVERI WHERE EBYSDJAEVRAKID= " + paramEvrakID.SqlKolonEkle();
                        }
                        objBaglan.CmdIslem.CommandText = strSql;
                        objBaglan.CmdIslem.ExecuteNonQuery();
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        objBaglan.Close();
                    }
                }
            }
        }

        #region Kayit Konumlandır

        /// <summary>
        /// Belgede; İlk-Son-Önceki-Sonraki kaydı alır.
        /// </summary>
        /// <param name="paramIslemTuru">KAYITILK/KAYITSON/KAYITONCEKI/KAYITSONRAKI</param>
        /// <param name="paramKodu"></param>
        /// <param name="paramEvrakTipi"></param>
        /// <param name="paramBirimID"></param>
        /// <returns></returns>
        public EbysDjaEvrakBean KayitKonumlan(string paramIslemTuru, long paramKodu, long paramEvrakTipi, long paramBirimID)
        {
            // Returns the ID of the first, last, previous or next document among those with the
            // same EVRAKTIPI and EBYSBIRIMID. Example: IDs 3, 8 and 12 with paramKodu 8 give 3 for
            // KAYITONCEKI and 12 for KAYITSONRAKI; at 12, KAYITSONRAKI finds nothing and the
            // aggregate is NULL.
            EbysDjaEvrakBean obje = new EbysDjaEvrakBean();
            VtBaglan objBaglan = new VtBaglan();
            objBaglan.Open();
            string strSql = "";

            // KAYITILK and KAYITSON use MIN and MAX over the whole group, while the previous and
            // next cases also require ID > 0 and compare against paramKodu.
            if (paramIslemTuru == "KAYITILK")
                strSql = "Select MIN(ID) AS KODU FROM EBYSDJAEVRAK WHERE  EVRAKTIPI=" + paramEvrakTipi.SqlKolonEkle() + " AND EBYSBIRIMID=" + paramBirimID.SqlKolonEkle();
            if (paramIslemTuru == "KAYITONCEKI")
                strSql = "Select MAX(ID) AS KODU FROM EBYSDJAEVRAK WHERE    ID > 0 AND ID < " + paramKodu.SqlKolonEkle() + " AND EVRAKTIPI=" + paramEvrakTipi.SqlKolonEkle() + " AND EBYSBIRIMID=" + paramBirimID.SqlKolonEkle();
            if (paramIslemTuru == "KAYITSONRAKI")
                strSql = "Select MIN(ID) AS KODU FROM EBYSDJAEVRAK WHERE    ID > 0 AND ID > " + paramKodu.SqlKolonEkle() + " AND EVRAKTIPI=" + paramEvrakTipi.SqlKolonEkle() + " AND EBYSBIRIMID=" + paramBirimID.SqlKolonEkle();
            if (paramIslemTuru == "KAYITSON")
                strSql = "Select MAX(ID) AS KODU FROM EBYSDJAEVRAK WHERE  EVRAKTIPI=" + paramEvrakTipi.SqlKolonEkle() + " AND EBYSBIRIMID=" + paramBirimID.SqlKolonEkle();

            objBaglan.CmdIslem.CommandText = strSql;
            OracleDataReader dr = objBaglan.CmdIslem.ExecuteReader();
            // One aggregate row always comes back when the query runs; a NULL result still reaches
            // the conversion below.
            if (dr.HasRows && dr.Read())
            {
                obje.Id = ObjeDonustur.KentDbLong(dr["KODU"]);
                // Only Id is filled, and KayitVarmi is set only for a positive Id; callers load
                // the full record with OkuId.
                if (obje.Id > 0) obje.KayitVarmi = true;
            }
            dr.Dispose();
            dr.Close();
            objBaglan.Close();
            return obje;
        }
        #endregion
    }
}
