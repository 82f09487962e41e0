/*
 * Handles user operations over WCF: login check, module and user lookups, favourites, theme,
 * password, picture and logout. Most methods run ServisIstekIslemCI.IstekKontrol on the request
 * and then forward to KullaniciIslemleriCI. KullaniciYetkiYaz does most of its work itself. It
 * saves the user, applies the caller's SQL and address list using the returned id, and then
 * rebuilds that user's SERVISKULLANICIYETKILERI rows. Every write in that call is stamped with one
 * LOGISLEMNO taken from the current tick count.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using BelmeRo.WS.CIslem;
using BelmeRo.Lib.CInterface;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CLib;
using BelmeRo.Lib.Vt;
using System.Data;
using BelmeRo.WS.Vt;
using Kent.Common;
using Oracle.DataAccess.Client;
using System.Transactions;
using System.Configuration;
namespace BelmeRo.WS.BelmeRoServis
{
    /// <summary>
    /// PerCall creates a new object for each request, so nothing carries over from one call to the
    /// next.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public class SrvKullaniciSV : ISrvKullaniciSV
    {
        public KullaniciBilgileriCL KullaniciDogrula(KullaniciBilgileriCL user)
        {
            return KullaniciIslemleriCI.KullaniciDogrula(user);
        }

        public KullaniciModulType KullaniciModulleriVs(KullaniciModulType gType)
        {
            ServisIstekIslemCI.IstekKontrol(gType.Istek);
            // The module table is wrapped in a new KullaniciModulType, so the incoming object is
            // never sent back.
            KullaniciModulType m = new KullaniciModulType
            {
                Table = KullaniciIslemleriCI.KullaniciModulleri(gType)
            };

            return m;
        }

        public List<KullaniciCL> KullaniciList(ServisIstek servisKontrol)
        {
            ServisIstekIslemCI.IstekKontrol(servisKontrol);
            return KullaniciIslemleriCI.KullaniciList();
        }

        public KullaniciYetkilerimCL KullaniciGetir(KullaniciYetkilerimGType gType)
        {
            ServisIstekIslemCI.IstekKontrol(gType.Istek);
            return KullaniciIslemleriCI.KullaniciGetir(gType.KullaniciBilgisi);
        }

        /// <summary>
        /// The favourites calls pass their arguments straight on, with no IstekKontrol in this
        /// class.
        /// </summary>
        public List<FavouritesCL> FavouritesList(ServisIstek istek)
        {
            return KullaniciIslemleriCI.Favouriteses(istek);
        }

        public void AddFavourites(FavouritesGType gType)
        {
            KullaniciIslemleriCI.AddFavourites(gType);
        }
        public void DeleteFavourites(FavouritesGType gType)
        {
            KullaniciIslemleriCI.DeleteFavourites(gType);
        }
        public void UpdateFavourites(FavouritesListGType gType)
        {
            KullaniciIslemleriCI.UpdateFavourites(gType);
        }
        /// <summary>
        /// Returns the id from KullaniciYaz. For a new user (ID 0), that id is what links the
        /// address rows and the permission rows to the saved user.
        /// </summary>
        public long KullaniciYetkiYaz(KullaniciYetkileriDegisiklikGType gType)
        {
            ServisIstekIslemCI.IstekKontrol(gType.Istek);
            // The tick count is turned into text once, so the user row, the stamp UPDATE and every
            // inserted or updated permission row share the same LOGISLEMNO.
            string LOGISLEMNO = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            string Sql = "";
            gType.Kullanici.LOGISLEMNO = LOGISLEMNO;
            long kullanicilogkodu = KullaniciIslemleriCI.KullaniciYaz(gType.Kullanici, gType.Istek);
            // Caller-supplied SQL runs only when it is non-blank. Its :KULLANICIID placeholder is
            // replaced by the saved id as plain text; for example, id 42 turns ":KULLANICIID" into
            // "42".
            if (gType.Sql.Trim() != "")
                KullaniciIslemleriCI.YetkiYaz(gType.Sql.Replace(":KULLANICIID", kullanicilogkodu.ToString()));

            if (gType.IzinAdreses != null)
            {
                // Only a new user (ID 0) needs its address rows pointed at the freshly returned
                // id. An existing user's rows keep the KullaniciId they arrived with.
                if (gType.Kullanici.ID == 0)
                {
                    foreach (var izinAdresCl in gType.IzinAdreses)
                    {
                        izinAdresCl.KullaniciId = kullanicilogkodu;
                    }
                }
                KullaniciIslemleriCI.KullaniciIzinAdresYaz(gType.IzinAdreses);
            }

            Sql = "";
            // The stamp UPDATE and the DELETE of this user's permission rows share one
            // TransactionScope, which is completed at the end of the block.
            using (TransactionScope tScope = new TransactionScope())
            {
                try
                {
                    Sql = string.Format(@"UPDATE SERVISKULLANICIYETKILERI
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE KULLANICIID = " + SqlVtIslem.SqlKolonEkle(kullanicilogkodu),
                                      SqlVtIslem.SqlKolonEkle(LOGISLEMNO),
                                      SqlVtIslem.SqlKolonEkle(gType.Istek.KullaniciId),
                                      SqlVtIslem.SqlKolonEkle(gType.Istek.SistemTarih)
                                      );


                    VtIslem.ExecuteNonQuery(Sql);
                }
                catch (OracleException ex)
                {
                    tScope.Dispose();
                }

                try
                {
                    // Removes every permission row for this KULLANICIID, so the loop below writes
                    // the user's full set from DataYetki.
                    Sql = "Delete From SERVISKULLANICIYETKILERI WHERE KULLANICIID = " +
                          SqlVtIslem.SqlKolonEkle(kullanicilogkodu);
                    VtIslem.ExecuteNonQuery(Sql);
                }
                catch (OracleException ex)
                {
                    tScope.Dispose();
                }



                tScope.Complete();

            }



            // Each DataYetki row supplies TURID, YETKIID, YETKI and YETKI1. The pair (TURID,
            // YETKIID) picks one permission of the user. The two YETKI values are read with
            // KentInt and then widened to long.
            foreach (DataRow dr in gType.DataYetki.Rows)
            {

                var Turid = ObjeDonustur.KentInt(dr["TURID"]);
                var Yetkiid = ObjeDonustur.KentLong(dr["YETKIID"]);
                long Yetki = ObjeDonustur.KentInt(dr["YETKI"]);
                long Yetki1 = ObjeDonustur.KentInt(dr["YETKI1"]);

                Sql = @"SELECT ID FROM SERVISKULLANICIYETKILERI 
                         WHERE KULLANICIID = " + SqlVtIslem.SqlKolonEkle(kullanicilogkodu) + @"
                               AND TURID = " + SqlVtIslem.SqlKolonEkle(Turid) + @"
                               AND YETKIID = " + SqlVtIslem.SqlKolonEkle(Yetkiid) + @"";

                // A result of 0 leads to an insert below, and a positive id leads to an update of
                // that row.
                var ServisKullaniciYetkiId = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(Sql));

                if (ServisKullaniciYetkiId == 0)
                {
                    var sonuc = new KentIdReturn();
                    // VtDorlezaId is called with IdArttirKeySabit and the ID column seeded with 0.
                    // The first list holds KULLANICIID, TURID and YETKIID; the second holds YETKI,
                    // YETKI1 and the audit fields. The first-save and last-save fields both take
                    // the caller's id and system date.
                    sonuc = VtIslem.VtDorlezaId("SERVISKULLANICIYETKILERI", new KentColumn() { ColAd = "ID", ColValue = 0 },
                        KentIdIslemTuru.IdArttirKeySabit,
                        new List<KentColumn>()
						{
							new KentColumn() {ColAd = "KULLANICIID", ColValue = kullanicilogkodu},
                            new KentColumn() {ColAd = "TURID", ColValue = Turid},
                            new KentColumn() {ColAd = "YETKIID", ColValue = Yetkiid}
						},
                        new List<KentColumn>()
						{
							new KentColumn() {ColAd = "YETKI", ColValue = Yetki},
                            new KentColumn() {ColAd = "YETKI1", ColValue = Yetki1},
                            new KentColumn() {ColAd = "ILKKAYITKULLANICIID", ColValue = gType.Istek.KullaniciId},
                            new KentColumn() {ColAd = "ILKKAYITTARIHI", ColValue = gType.Istek.SistemTarih},
                            new KentColumn() {ColAd = "SONKAYITKULLANICIID", ColValue = gType.Istek.KullaniciId},
                            new KentColumn() {ColAd = "SONKAYITTARIHI", ColValue = gType.Istek.SistemTarih},
                            new KentColumn() {ColAd = "LOGISLEMNO", ColValue = LOGISLEMNO}
						}
                        );
                }

                // A found row keeps its ID and first-save fields; only the two permission values
                // and the last-save stamp change.
                if (ServisKullaniciYetkiId > 0)
                {
                    Sql = @"UPDATE SERVISKULLANICIYETKILERI SET
                               YETKI = " + SqlVtIslem.SqlKolonEkle(Yetki) + @",
                               YETKI1 = " + SqlVtIslem.SqlKolonEkle(Yetki1) + @",
                               SONKAYITTARIHI = " + SqlVtIslem.SqlKolonEkle(gType.Istek.SistemTarih) + @",
                               SONKAYITKULLANICIID = " + SqlVtIslem.SqlKolonEkle(gType.Istek.KullaniciId) + @",
                               LOGISLEMNO = " + SqlVtIslem.SqlKolonEkle(LOGISLEMNO) + @"
                             WHERE ID = " + SqlVtIslem.SqlKolonEkle(ServisKullaniciYetkiId);

                    VtIslem.ExecuteNonQuery(Sql);
                }

            }
            return kullanicilogkodu;

        }

        public void TemaKaydet(FavouritesGType gType)
        {
            ServisIstekIslemCI.IstekKontrol(gType.Istek);
            // FormId carries the theme number in this call and is narrowed to short before it is
            // stored.
            KullaniciIslemleriCI.TemaKaydet(gType.Istek.KullaniciId, (short)gType.FormId);
        }

        public short TemaCek(ServisIstek servisKontrol)
        {
            ServisIstekIslemCI.IstekKontrol(servisKontrol);
            return KullaniciIslemleriCI.TemaCek(servisKontrol.KullaniciId);
        }

        /// <summary>
        /// Combines the theme id and the EBYS flag for the caller in one result. The request is
        /// checked before either lookup runs.
        /// </summary>
        public KullaniciDigerBilgileriCL KullaniciDigerBilgileri(ServisIstek servisKontrol)
        {
            KullaniciDigerBilgileriCL k = new KullaniciDigerBilgileriCL();
            ServisIstekIslemCI.IstekKontrol(servisKontrol);
            k.TemaId = KullaniciIslemleriCI.TemaCek(servisKontrol.KullaniciId);
            k.EBYSYetkisi = KullaniciIslemleriCI.EBYSYetkisi(servisKontrol.KullaniciId);
            return k;
        }

        public string KullaniciCikis(ServisIstek servisKontrol)
        {
            ServisIstekIslemCI.IstekKontrol(servisKontrol);
            // The log schema name comes from the UserLog app setting and falls back to DORLEZALOG
            // when that setting is missing or empty. The name is placed before SERVISLINK, so the
            // UPDATE targets that schema's table.
            string userLog = ConfigurationSettings.AppSettings["UserLog"];
            if (ObjeDonustur.KentString(userLog).Length <= 0)
                userLog = "DORLEZALOG";

            string sql = "";
            try
            {
                // Marks the session link named by LinkNo as ended, using the database's SYSDATE
                // rather than the request's date.
                sql = "UPDATE  " + userLog + ".SERVISLINK SET CIKISTARIHI=SYSDATE WHERE ID=" +
                      SqlVtIslem.SqlKolonEkle(servisKontrol.LinkNo);
                VtIslem.ExecuteNonQuery(sql);
            }
            catch (Exception e)
            {
                // Errors from the UPDATE are caught, and the result is an empty string in both
                // cases.
                return "";
            }

            return "";

        }

        public int SifreDegistir(KullaniciISlemleriType gType)
        {
            // The request is checked only when KullaniciId is non-zero; with 0 the call goes
            // straight to SifreDegistir.
            if (gType.Istek.KullaniciId != 0)
                ServisIstekIslemCI.IstekKontrol(gType.Istek);
            return KullaniciIslemleriCI.SifreDegistir(gType);
        }

        public int ResimYukle(ServisIstek link, byte[] resim)
        {
            ServisIstekIslemCI.IstekKontrol(link);
            return KullaniciIslemleriCI.ResimYukle(link, resim);
        }

        public byte[] ResimCek(ServisIstek link)
        {
            ServisIstekIslemCI.IstekKontrol(link);
            return KullaniciIslemleriCI.ResimCek(link);
        }
    }
}
