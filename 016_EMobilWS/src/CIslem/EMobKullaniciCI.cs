/*
 * Reads, saves and deletes EMOBKULLANICI rows, and returns list queries for users and payroll
 * staff. OkuId loads one row into an EMobKullaniciCL, passing the loaded fields through
 * SetDegisenler, and sets PersonelMi from PersonelKaydiVarmi. OkuKey and OkuByBasvuruID only
 * resolve an ID and hand it to OkuId. Kayit creates the row through VtDorlezaId when the object is
 * new, writes changed fields with GetUpdate, then copies contact data to BVKSICIL and sends an
 * approval SMS. Iptal loads a row, stamps it with the log number and user, then deletes it.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using EMobil.Lib.CLib;
using EMobil.Lib.CInterface;
using Kent.Common;
using System;
using System.Data;
using BelmeRo.WS.CIslem;
using System.Collections.Generic;
using Oracle.DataAccess.Client;

namespace EMobil.WS.CIslem
{
    public class EMobKullaniciCI
    {

        #region "FONKSİYONLAR"

        public EMobKullaniciCL OkuId(long id)
        {
            EMobKullaniciCL cl = new EMobKullaniciCL();

            // The ID > 0 filter means an id of 0 or below never matches, so such a call returns an
            // object that was never filled.
            DataTable dtTemp = VtIslem.ExecuteReader("Select * FROM EMOBKULLANICI WHERE ID > 0 AND " +
                                                        " ID = " + id.SqlKolonEkle());

            if (dtTemp.Rows.Count > 0)
            {
                cl.KayitVarmi = true;
                cl.SetDegisenler(cl.Id = dtTemp.Rows[0]["ID"].KentLong());
                cl.SetDegisenler(cl.BvkSicilId = dtTemp.Rows[0]["BVKSICILID"].KentLong());
                cl.SetDegisenler(cl.Kodu = dtTemp.Rows[0]["KODU"].KentLong());
                cl.SetDegisenler(cl.BasvuruId = dtTemp.Rows[0]["BASVURUID"].KentLong());
                cl.SetDegisenler(cl.Adi = dtTemp.Rows[0]["ADI"].KentString());
                cl.SetDegisenler(cl.Soyadi = dtTemp.Rows[0]["SOYADI"].KentString());
                cl.SetDegisenler(cl.BabaAdi = dtTemp.Rows[0]["BABAADI"].KentString());
                cl.SetDegisenler(cl.AnaAdi = dtTemp.Rows[0]["ANAADI"].KentString());
                cl.SetDegisenler(cl.DogumYeri = dtTemp.Rows[0]["DOGUMYERI"].KentString());
                cl.SetDegisenler(cl.DogumTarihi = dtTemp.Rows[0]["DOGUMTARIHI"].KentDate());
                cl.SetDegisenler(cl.VergiDairesi = dtTemp.Rows[0]["VERGIDAIRESI"].KentString());
                cl.SetDegisenler(cl.Telefonu = dtTemp.Rows[0]["TELEFONU"].KentString());
                cl.SetDegisenler(cl.EpostaAdres = dtTemp.Rows[0]["EPOSTAADRESI"].KentString());
                cl.SetDegisenler(cl.BasvuruTarihi = dtTemp.Rows[0]["BASVURUTARIHI"].KentDate());
                cl.SetDegisenler(cl.OnayTarihi = dtTemp.Rows[0]["ONAYTARIHI"].KentDate());
                cl.SetDegisenler(cl.Sifre = dtTemp.Rows[0]["SIFRE"].KentString());
                cl.SetDegisenler(cl.LogIslemNo = dtTemp.Rows[0]["LOGISLEMNO"].KentString());
                cl.SetDegisenler(cl.IlkKayitKullaniciId = dtTemp.Rows[0]["ILKKAYITKULLANICIID"].KentLong());
                cl.SetDegisenler(cl.SonKayitKullaniciId = dtTemp.Rows[0]["SONKAYITKULLANICIID"].KentLong());
                cl.SetDegisenler(cl.IlkKayitTarihi = dtTemp.Rows[0]["ILKKAYITTARIHI"].KentDate());
                cl.SetDegisenler(cl.SonKayitTarihi = dtTemp.Rows[0]["SONKAYITTARIHI"].KentDate());
                cl.SetDegisenler(cl.LinkId = dtTemp.Rows[0]["LINKID"].KentLong());
                // Personelmi bilgisi
                cl.SetDegisenler(cl.PersonelMi = false);
                // PersonelKaydiVarmi returns the matching register id or 0, so any positive result
                // marks the user as staff.
                if (PersonelKaydiVarmi(dtTemp.Rows[0]["BVKSICILID"].KentLong()) > 0)
                {
                    cl.SetDegisenler(cl.PersonelMi = true);
                }

                cl.Log = cl.GetLog();
            }

            return cl;
        }


        public EMobKullaniciCL OkuKey(long Kodu)
        {
            EMobKullaniciCL cl = new EMobKullaniciCL();
            // Only resolves KODU to an ID. Whatever id comes back, OkuId's ID > 0 filter decides
            // whether a row is found.
            long id = ( VtIslem.ExecuteScalar("Select ID  FROM " +
                                            "EMOBKULLANICI WHERE ID > 0 AND " +
                                            " KODU = " + Kodu.SqlKolonEkle())).KentLong();
            return OkuId(id);
        }


        public EMobKullaniciCL OkuByBasvuruID(long basvuruID)
        {
            EMobKullaniciCL cl = new EMobKullaniciCL();
            // Same path as OkuKey, keyed on the application id instead of the code.
            long id = (VtIslem.ExecuteScalar("Select NVL(ID,0)  FROM " +
                                            "EMOBKULLANICI WHERE ID > 0 AND " +
                                            " BASVURUID = " + basvuruID.SqlKolonEkle())).KentLong();
            return OkuId(id);
        }

        /// <summary>
        /// Saves the caller's object in place and returns it. The four audit columns are set on the
        /// object but taken out of the changed set, so the later UPDATE does not write them.
        /// </summary>
        public EMobKullaniciCL Kayit(EMobKullaniciCL paramGorev, ServisIstek paramIstek)
        {
            EMobKullaniciCL cl = new EMobKullaniciCL();

            cl = paramGorev;
            // LINK
            cl.SetDegisenler(cl.LinkId = paramIstek.LinkNo);
            // KAYIT KULLANICI VE TARIH
            cl.SetDegisenler(cl.SonKayitKullaniciId = paramIstek.KullaniciId);

            cl.SetDegisenler(cl.IlkKayitKullaniciId = paramIstek.KullaniciId);
            
            cl.SetDegisenler(cl.SonKayitTarihi = paramIstek.SistemTarih);

            cl.SetDegisenler(cl.IlkKayitTarihi = paramIstek.SistemTarih);

            cl.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            cl.SetDegisenlerBosalt("ILKKAYITTARIHI");

            cl.SetDegisenlerBosalt("SONKAYITTARIHI");
            cl.SetDegisenlerBosalt("SONKAYITKULLANICIID");

           

            // A zero register id or application id is taken out of the changed set. On insert both
            // are still handed to VtDorlezaId as they stand.
            if (cl.BvkSicilId == 0)
            {
                cl.SetDegisenlerBosalt("BVKSICILID");
            }

            if (cl.BasvuruId == 0)
            {
                cl.SetDegisenlerBosalt("BASVURUID");
            }

            // A user counts as new when it was not loaded and its Id is 0. KODU is the key column,
            // with LOGISLEMNO, BVKSICILID and BASVURUID as extra columns. The returned PkValue and
            // UiValue replace Id and Kodu, so a caller-set Kodu can change.
            if (!cl.KayitVarmi && cl.Id.KentLong() == 0)
            {
                KentIdReturn kTemp = new KentIdReturn();

                kTemp = VtIslem.VtDorlezaId("EMOBKULLANICI",
                new KentColumn() { ColAd = "ID", ColValue = 0 },
                KentIdIslemTuru.IdArttirKeyArttir,
                new List<KentColumn>() { new KentColumn() { ColAd = "KODU", ColValue = cl.Kodu } },
                new List<KentColumn>()
                {
                    new KentColumn() { ColAd = "LOGISLEMNO", ColValue = paramGorev.LogIslemNo },
                    new KentColumn() { ColAd = "BVKSICILID", ColValue = cl.BvkSicilId },
                    new KentColumn() { ColAd = "BASVURUID", ColValue = cl.BasvuruId }
                });


                cl.SetDegisenler(cl.Id = kTemp.PkValue);
                cl.SetDegisenler(cl.Kodu = kTemp.UiValue.KentLong());
            }

            // Runs for new and existing users alike. KayitEdildimi turns true only if this update
            // returns without throwing.
            VtIslem.ExecuteNonQuery(cl.GetUpdate());
            cl.KayitEdildimi = true;

            //EMOB BVKSICIL'e eposta adresini yansıtıyoruz
            if (cl.BvkSicilId.KentLong() > 0 && cl.MesajGonderilmez.KentInt() == 0)
            {
                VtIslem.ExecuteNonQuery(" UPDATE BVKSICIL SET " +
                                        " EPOSTA =  " + paramGorev.EpostaAdres.SqlKolonEkle() +
                                        " WHERE ID =  " + cl.BvkSicilId.SqlKolonEkle());
                // The e-mail is always copied, but the phone only when it has more than 10
                // characters: an 11-character number is written, a 10-character one is not.
                if (paramGorev.Telefonu.Length > 10)
                {
                    VtIslem.ExecuteNonQuery(" UPDATE BVKSICIL SET " +
                                           "CEPTEL =  " + paramGorev.Telefonu.SqlKolonEkle() +
                                           " WHERE ID =  " + cl.BvkSicilId.SqlKolonEkle());
                }

                string sTemp = "Kurumumuza yapmış olduğunuz Ebelediye başvurunuz onaylanmıştır. Kullanıcınız ile giriş yapabilirsiniz.";
                // The current DateTime tick count, as a string, is the SMS record number passed to
                // SmsGonder.
                string smsKayitNo = (System.DateTime.Now.Ticks).KentString();
                string sonuc = new SmsIslemleriCI().SmsGonder(sTemp, paramGorev.Telefonu, cl.BvkSicilId, smsKayitNo, 2, paramIstek).KentString();


            }





            return cl;
        }

        /// <summary>
        /// Returns an empty string on success or when no row exists for pId. Otherwise it returns
        /// KentHata's message for the Oracle error number, or "İptal edilemiyor" when KentHata
        /// gives none.
        /// </summary>
        public string Iptal(long pId, string pLogIslem, ServisIstek paramIstek)
        {
            string sResult = "";
            EMobKullaniciCL cl = new EMobKullaniciCL();

            cl = OkuId(pId);

            if (cl.KayitVarmi && cl.Id > 0)
            {
                try
                {

                    // The row is first stamped with the cancelling log number, user and system
                    // date. If this throws, the method returns and the delete is not attempted.
                    VtIslem.ExecuteNonQuery(string.Format(@"UPDATE EMOBKULLANICI SET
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
                    VtIslem.ExecuteNonQuery("Delete FROM EMOBKULLANICI WHERE " +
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

        public DataTable KullaniciListesi(EMobKullaniciType pType)
        {
            // Returns every user with a positive ID, ordered by KODU.
            DataTable dtTemp = VtIslem.ExecuteReader("Select * FROM EMOBKULLANICI WHERE ID > 0 ORDER BY KODU");
            dtTemp.TableName = "KULLANICILISTE";
            return dtTemp;
        }

        public DataTable BordroListesi(EMobKullaniciType pType)
        {
            // TCKIMLIKNO and KURUMSICILNO are aliased to KODU and SIFRE, so the payroll list
            // carries the same column names as EMOBKULLANICI.
            DataTable dtTemp = VtIslem.ExecuteReader(" SELECT BVKSICILID, TCKIMLIKNO AS KODU, KURUMSICILNO AS SIFRE, ADI, SOYADI, ANAADI, BABAADI, DOGUMYERI, DOGUMTARIHI " +
                                                        "  FROM  V_PER_SICIL");
            dtTemp.TableName = "BORDROLISTE";
            return dtTemp;
        }



        #endregion

        #region YARDIMCI FONKSİYONLAR

        /// <summary>
        /// Returns the person's register id when they are staff, otherwise 0. V_PER_SICIL is
        /// checked first, and the subcontractor path runs only when that gives 0.
        /// </summary>
        public long PersonelKaydiVarmi(long pBvkSicilId)
        {

            long bvkSicilId = (VtIslem.ExecuteScalar(" SELECT BVKSICILID " +
                                                        "  FROM  V_PER_SICIL WHERE BVKSICILID =   "
                                                        + pBvkSicilId.SqlKolonEkle())).KentLong();


            if (bvkSicilId == 0)
            {
                //TASERONKONTROL
                int taseronSayisi = (VtIslem.ExecuteScalar("SELECT COUNT(0) FROM "
                    + " ALL_USERS where USERNAME= 'TASERON' ")).KentInt();


                if (taseronSayisi > 0)
                {
                    // The KODU of the EMOBKULLANICI row for this register id is matched against
                    // TCKIMLIKNO in TASERON.V_PER_SICIL, and that view's BVKSICILID becomes the
                    // result.
                    long tckimlikNo = (VtIslem.ExecuteScalar(" select KODU "
             + " FROM  EMOBKULLANICI" +
             "  WHERE BVKSICILID =   "
            + pBvkSicilId.SqlKolonEkle())).KentLong();

                    //TASERON PERSONEL
                    bvkSicilId = (VtIslem.ExecuteScalar(" select BVKSICILID from TASERON.V_PER_SICIL WHERE TCKIMLIKNO ="
                   + tckimlikNo.SqlKolonEkle())).KentLong();
                }


            }
            return bvkSicilId;
        }

        #endregion




    }
}
