/*
 * Reads, lists, saves and deletes EMOBKURUM institution rows. KurumListesi and VezneListesi return
 * DataTables for display, and SonKodu and OkuSonKod report a next code or a highest sequence
 * number. OkuId loads one institution into an EMobKurumCL, and OkuKey reaches it through its code.
 * Kayit creates the row through VtDorlezaId when the object is new, then writes changed fields
 * with GetUpdate. Iptal stamps the row with the log number and user before deleting it.
 */
using EMobil.Lib.CLib;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using EMobil.Lib.CInterface;
using Kent.Common;

using System.Data;
using Oracle.DataAccess.Client;
using BelmeRo.Lib.Vt;


namespace EMobil.WS.CIslem
{
    public class EMobKurumCI
    {

        #region "FONKSİYONLAR"
        public DataTable KurumListesi(EMobKurumType pType)
        {
            // The LEFT JOIN keeps institutions with no matching TAHSVEZNE row, whose VEZNEKODU and
            // VEZNEADI come back null. DECODE turns the 0/1 permission flags into YOK or VAR and
            // payment methods 1 to 8 into names. Any other value yields an empty value, so
            // VEZNEODEMESEKLI 9 shows nothing.
            DataTable dtTemp = VtIslem.ExecuteReader("Select EMK.ID AS ID , EMK.ADI AS ADI" +
                                                      "  , EMK.YETKITAHSILAT AS YETKITAHSILAT," +
                                                      "EMK.YETKITAHAKKUK AS YETKITAHAKKUK," +
                                                      "EMK.VEZNEMAKBUZSERI AS VEZNEMAKBUZSERI," +
                                                      "EMK.VEZNEODEMESEKLI AS VEZNEODEMESEKLI," +
                                                      "EMK.KODU AS KODU," +
                                                      "DECODE(YETKITAHSILAT, 0, 'YOK'," +
                                                      "1, 'VAR','') YETKITAHSILATBILGISI," +
                                                      "DECODE (YETKITAHAKKUK, 0 ,'YOK', " +
                                                      "1,'VAR','')YETKITAHAKKUKBILGISI," +
                                                      "DECODE(VEZNEODEMESEKLI, 1, 'Nakit'," +
                                                        "2, 'Posta Çeki'," +
                                                        "3, 'El Makbuzu'," +
                                                         "4, 'Mahsup'," +
                                                         "5, 'İcra Mahsup'," +
                                                         "6, 'Kredi Kartı'," +
                                                         "7, 'Yevmiye'," +
                                                         "8, 'Banka'," +
                                                        "'') VEZNEODEMESEKLIBILGISI, TV.KODU AS VEZNEKODU , " +
                                                        "TV.ADI AS VEZNEADI, EMK.VEZNEID AS VEZNEID " +
                                                        "FROM EMOBKURUM EMK LEFT JOIN TAHSVEZNE TV ON EMK.VEZNEID=TV.ID " +
                                                        " WHERE EMK.ID > 0 ORDER BY KODU");

            dtTemp.TableName = "KURUMLISTE";
            return dtTemp;
        }

        public DataTable VezneListesi(long paramKodu)
        {
            // Returns every till with a positive ID.
            return VtIslem.ExecuteReader("Select * FROM TAHSVEZNE " +
                                                        " WHERE ID > 0");

        }
        public long SonKodu(EMobKurumType pType)
        {
            // The next code is one above the highest KODU: with codes up to 17 it returns 18.
            return VtIslem.ExecuteScalar("SELECT  MAX(KODU)+1 as SONKODU" +
                                         " FROM EMOBKURUM ").KentDbLong();
        }

        public EMobKurumCL OkuId(long id)
        {
            EMobKurumCL cl = new EMobKurumCL();

            // Only rows with positive ID and KODU are read. An id of 0, or a row whose KODU is 0,
            // yields an unfilled object with KayitVarmi as created.
            DataTable dtTemp = VtIslem.ExecuteReader("Select * FROM EMOBKURUM WHERE ID > 0 AND KODU > 0 AND" +
                                                        " ID = " + id.SqlKolonEkle());

            if (dtTemp.Rows.Count > 0)
            {
                cl.KayitVarmi = true;

                cl.SetDegisenler(cl.Id = dtTemp.Rows[0]["ID"].KentLong());
                cl.SetDegisenler(cl.Kodu = dtTemp.Rows[0]["KODU"].KentLong());
                cl.SetDegisenler(cl.Adi = dtTemp.Rows[0]["ADI"].KentString());
                cl.SetDegisenler(cl.VezneMakbuzSeri = dtTemp.Rows[0]["VEZNEMAKBUZSERI"].KentString());
                cl.SetDegisenler(cl.Sifre = dtTemp.Rows[0]["SIFRE"].KentString());
                cl.SetDegisenler(cl.VezneId = dtTemp.Rows[0]["VEZNEID"].KentLong());
                cl.SetDegisenler(cl.VezneOdemeSekli = dtTemp.Rows[0]["VEZNEODEMESEKLI"].KentInt());
                cl.SetDegisenler(cl.YetkiTahsilat = dtTemp.Rows[0]["YETKITAHSILAT"].KentInt());
                cl.SetDegisenler(cl.YetkiTahakkuk = dtTemp.Rows[0]["YETKITAHAKKUK"].KentInt());
                // KullaniciId is filled from SONKAYITKULLANICIID, the user who last saved the row.
                cl.SetDegisenler(cl.KullaniciId = dtTemp.Rows[0]["SONKAYITKULLANICIID"].KentInt());
                cl.SetDegisenler(cl.LogIslemNo = dtTemp.Rows[0]["LOGISLEMNO"].KentString());
                cl.SetDegisenler(cl.IlkKayitKullaniciId = dtTemp.Rows[0]["ILKKAYITKULLANICIID"].KentLong());
                cl.SetDegisenler(cl.SonKayitKullaniciId = dtTemp.Rows[0]["SONKAYITKULLANICIID"].KentLong());
                cl.SetDegisenler(cl.IlkKayitTarihi = dtTemp.Rows[0]["ILKKAYITTARIHI"].KentDate());
                cl.SetDegisenler(cl.SonKayitTarihi = dtTemp.Rows[0]["SONKAYITTARIHI"].KentDate());
                cl.SetDegisenler(cl.LinkId = dtTemp.Rows[0]["LINKID"].KentLong());


                cl.Log = cl.GetLog();
            }

            return cl;
        }

        public EMobKurumCL OkuKey(long kodu)
        {
            EMobKurumCL cl = new EMobKurumCL();
            // The code lookup only finds the ID. OkuId then reloads the row, so both paths fill
            // the object the same way. With no match, the empty object is returned.
            DataTable dtTemp = VtIslem.ExecuteReader("Select * FROM EMOBKURUM WHERE ID > 0 AND KODU > 0 AND" +
                                                        " KODU = " + kodu.SqlKolonEkle());

            if (dtTemp.Rows.Count > 0)
            {
                cl = OkuId(dtTemp.Rows[0]["ID"].KentLong());
            }

            return cl;
        }

        public long OkuSonKod()
        {
            long iSonKodu = 0;

            // Reports the highest positive SIRA, not KODU. SonKodu is the one that works on KODU
            // and adds 1.
            DataTable dtTemp = VtIslem.ExecuteReader("Select MAX(SIRA) AS SONKODU FROM EMOBKURUM WHERE ID > 0 AND" +
                                                        " SIRA > 0");

            if (dtTemp.Rows.Count > 0)
            {
                iSonKodu = dtTemp.Rows[0]["SONKODU"].KentLong();
            }

            return iSonKodu;
        }

        /// <summary>
        /// Saves the caller's object in place and returns it. Unlike the user save, only the
        /// first-save fields leave the changed set, so the last-save user and date are written by
        /// the update.
        /// </summary>
        public EMobKurumCL Kayit(EMobKurumCL paramGorev, ServisIstek paramIstek)
        {
            EMobKurumCL cl = new EMobKurumCL();

            cl = new EMobKurumCL();


            cl = paramGorev;



            // LINK
            cl.SetDegisenler(cl.LinkId = paramIstek.LinkNo);
            // KAYIT KULLANICI VE TARIH
            cl.SetDegisenler(cl.SonKayitKullaniciId = paramIstek.KullaniciId);

            cl.SetDegisenler(cl.SonKayitTarihi = paramIstek.SistemTarih);

            // The first-save user and date are taken out of the changed set so an update keeps the
            // original values. On insert they are passed to VtDorlezaId instead.
            cl.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            cl.SetDegisenlerBosalt("ILKKAYITTARIHI");

            // A zero code is not written. On insert, the code comes from the UiValue that
            // VtDorlezaId returns.
            if (cl.Kodu == 0)
            {
                cl.SetDegisenlerBosalt("KODU");
            }


            // KayitEdildimi stays false if VtDorlezaId or the update throws, and turns true only
            // after both have run.
            cl.KayitEdildimi = false;

            // For a new institution, KODU is the key column, and all four audit columns plus
            // LOGISLEMNO go in as extra columns. The returned PkValue and UiValue then become Id
            // and Kodu.
            if (!cl.KayitVarmi && cl.Id.KentLong() == 0)
            {
                KentIdReturn kTemp = new KentIdReturn();

                kTemp = VtIslem.VtDorlezaId("EMOBKURUM",
                              new KentColumn() { ColAd = "ID", ColValue = 0 },
                              KentIdIslemTuru.IdArttirKeyArttir,
                              new System.Collections.Generic.List<KentColumn>() { new KentColumn() { ColAd = "KODU", ColValue = cl.Kodu } },
                              new System.Collections.Generic.List<KentColumn>() { new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                              new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih }, new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId }, new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih }, new KentColumn() { ColAd = "LOGISLEMNO", ColValue = paramGorev.LogIslemNo } });




                cl.SetDegisenler(cl.Id = kTemp.PkValue);
                cl.SetDegisenler(cl.Kodu = kTemp.UiValue.KentLong());
            }



            VtIslem.ExecuteNonQuery(cl.GetUpdate());
            cl.KayitEdildimi = true;

            return cl;
        }

        /// <summary>
        /// Returns an empty string on success or when no row exists. Otherwise it returns
        /// KentHata's message for the Oracle error number, or "İptal edilemiyor".
        /// </summary>
        public string Iptal(long pId, string pLogIslem, ServisIstek paramIstek)
        {
            string sResult = "";
            EMobKurumCL cl = new EMobKurumCL();

            cl = OkuId(pId);

            if (cl.KayitVarmi && cl.Id > 0)
            {
                try
                {
                    // The row is stamped with the log number, user and date before deletion. A
                    // failure here returns at once without deleting.
                    VtIslem.ExecuteNonQuery(string.Format(@"UPDATE EMOBKURUM SET
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + pId.SqlKolonEkle(),
                                            pLogIslem.SqlKolonEkle(),
                                            paramIstek.KullaniciId.SqlKolonEkle(),
                                            paramIstek.SistemTarih.SqlKolonEkle())
                                        );
                }
                catch (OracleException ex)
                {
                    sResult = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                    return sResult;
                }

                try
                {
                    VtIslem.ExecuteNonQuery("Delete FROM EMOBKURUM WHERE ID > 0 AND" +
                                                " ID = " + pId.SqlKolonEkle());
                }
                catch (OracleException ex)
                {
                    sResult = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                    return sResult;
                }
            }

            return sResult;
        }



        #endregion

    }
}
