/*
 * Serves web-service operations for EMob applications, users and BvkSicil records, each taking and
 * returning an EMobBasvuruType. Every operation first passes the request's ServisKontrol to
 * ServisIstekIslemCI.IstekKontrol, then hands the work to a CI helper created fresh for that call.
 * Results go into a new EMobBasvuruType rather than the request object. Kayit and Iptal run their
 * writes inside a TransactionScope, so the writes are kept only when ts.Complete is reached.
 * Kontrol has the database apply FNSIFRELE to a supplied value and compares the result with the
 * stored Sifre.
 */
using System;
using System.Linq;
using EMobil.Lib.CLib;
using EMobil.Lib.CInterface;
using System.Data;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using EMobil.WS.CIslem;
using Kent.Common;
using System.Transactions;
using BelmeRo.WS.CIslem;

namespace EMobil.WS.EMobilServis
{
    public class EMobBasvuruSV : IEMobBasvuruSV
    {
        #region [ CRUD İşlemleri ]
        /// <summary>
        /// Reads one application by BasvuruClib.Id and returns it in BasvuruClib; the request's
        /// other fields are not used.
        /// </summary>
        public EMobBasvuruType OkuId(EMobBasvuruType pType)
        {
            EMobBasvuruType outType = new EMobBasvuruType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            outType.BasvuruClib = new EMobBasvuruCI().OkuId(pType.BasvuruClib.Id);

            return outType;
        }

        public EMobBasvuruType KullaniciOku(EMobBasvuruType pType)
        {
            EMobBasvuruType outType = new EMobBasvuruType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            outType.KullaniciClib = new EMobKullaniciCI().OkuId(pType.KullaniciClib.Id);

            return outType;
        }

        public EMobBasvuruType OkuKey(EMobBasvuruType pType)
        {
            EMobBasvuruType outType = new EMobBasvuruType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            outType.BasvuruClib = new EMobBasvuruCI().OkuKey(pType.BasvuruClib.Kodu);

            return outType;
        }

        public EMobBasvuruType Kayit(EMobBasvuruType pType)
        {
            EMobBasvuruType outType = new EMobBasvuruType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Log kaydı için eşsiz kod oluşturma...
            string sLogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            // The assignment stores the tick-based number in LogIslemNo, and the assigned string
            // is also the argument to SetDegisenler.
            pType.BasvuruClib.SetDegisenler(pType.BasvuruClib.LogIslemNo = sLogIslemNo);

            string sHata = "";
            // The application write and any user write share this scope, so returning before
            // Complete drops both together.
            using (TransactionScope ts = new TransactionScope())
            { // Transaction başlangıcı...
                // önce başvuru kayıt...
                outType.BasvuruClib = new EMobBasvuruCI().Kayit(pType.BasvuruClib, pType.ServisKontrol);

                // E-mobil bilgilerini referans alarak Kullanıcı ekranına kay..
                sHata = outType.BasvuruClib.SonucAciklama ?? "";
                // The ?? turns a null SonucAciklama into an empty string, so only a non-empty
                // message counts as an error.
                if (sHata.Length > 0)
                {

                    // başarısız...
                    outType.IslemSonuc = true;
                    outType.IslemSonucAciklama = sHata;
                    ts.Dispose();
                    return outType;

                } else if (outType.BasvuruClib.OnayDurumu == (int)Lib.Enum.EnumEMobOnayDurum.Onaylandi)
                {
                    outType.KullaniciClib = new EMobKullaniciCI().Kayit(pType.KullaniciClib, pType.ServisKontrol);

                    sHata = outType.KullaniciClib.SonucAciklama ?? "";
                    if (sHata.Length > 0)
                    {

                        // başarısız...
                        outType.IslemSonuc = true;
                        outType.IslemSonucAciklama = sHata;
                        ts.Dispose();
                        return outType;
                    }
                }

                // Reached only when neither write reported an error; this is what lets the writes
                // persist when the scope ends.
                ts.Complete();
            } // Transaction sonu...

            return outType;
        }

        public EMobBasvuruType Iptal(EMobBasvuruType pType)
        {
            EMobBasvuruType outType = new EMobBasvuruType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Log kaydı için eşsiz kod oluşturma...
            string sLogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            using (TransactionScope ts = new TransactionScope())
            { // Transaction başlangıcı...

                // önce başvuru kayıt...
                string sHata = new EMobBasvuruCI().Iptal(pType.Id, sLogIslemNo, pType.ServisKontrol);

                // Iptal reports errors as text, so a non-empty string leaves the scope uncompleted
                // and the cancellation is dropped.
                if (sHata.Length > 0)
                {
                    ts.Dispose();

                    // başarısız...
                    outType.IslemSonuc = true;
                    outType.IslemSonucAciklama = sHata;
                    return outType;
                }

                ts.Complete();
            } // Transaction sonu...

            return outType;
        }
        #endregion [ END of CRUD İşlemleri ]

        public EMobBasvuruType KullaniciTable(EMobBasvuruType pType)
        {
            EMobBasvuruType outType = new EMobBasvuruType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // KullaniciListesi receives the whole request as its filter, and its table is added to
            // outType.Data.
            DataTable dtData;

            // Ortak tablodan okuma...
            dtData = new EMobBasvuruCI().KullaniciListesi(pType);

            // Add Table to Outtype...
            outType.Data.Tables.Add(dtData);

            return outType;
        }

        public int SicilOnayKontrol(EMobBasvuruType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Returns EMobBasvuruCI's integer as it is, with no wrapper object.
            return new EMobBasvuruCI().SicilOnayKontrol(pType.BvkSicilId);
        }

        public int OnayKontrol(EMobBasvuruType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            return new EMobBasvuruCI().OnayKontrol(pType.Kodu);
        }

        public EMobBasvuruType Kontrol(EMobBasvuruType pType)
        { 
            EMobBasvuruType outType = new EMobBasvuruType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Both an Id above zero and a non-empty BasvuruKontrol are needed; otherwise the
            // method returns a new object whose IslemSonuc keeps its default.
            if (pType.Id > 0 &&  pType.BasvuruKontrol.Length > 0)
            {
                EMobBasvuruCL basvuruCL = new EMobBasvuruCL();
                basvuruCL = new EMobBasvuruCI().OkuId(pType.Id);
                // SqlKolonEkle wraps the supplied text for the query, so the database computes
                // FNSIFRELE in a one-row select from dual.
                string sqlKript = @"Select FNSIFRELE(" + SqlVtIslem.SqlKolonEkle(pType.BasvuruKontrol) + @") AS SIFRE from dual ";
                DataTable dt = null;
                string sifre = "";

                dt = VtIslem.ExecuteReader(sqlKript);

                if (dt.Rows.Count > 0)
                {
                    // Each pass overwrites sifre, so the last row wins; with no rows sifre stays
                    // "" and is compared as it is.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        sifre = ObjeDonustur.KentString(dt.Rows[i]["SIFRE"]);
                    }
                }

                // IslemSonuc becomes true only when the stored Sifre equals the database-computed
                // value exactly.
                if (basvuruCL.Sifre == sifre )
                {
                    outType.IslemSonuc = true;
                    return outType;
                }
            }
            return outType;
        }

        public EMobBasvuruType SicilOkuId(EMobBasvuruType pType)
        {
            EMobBasvuruType outType = new EMobBasvuruType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The sicil record comes from the BireyKurum module's BvkSicilCI, looked up by
            // SicilClib.Id.
            outType.SicilClib = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(pType.SicilClib.Id);

            return outType;
        }

        public EMobBasvuruType SicilOkuKey(EMobBasvuruType pType)
        {
            EMobBasvuruType outType = new EMobBasvuruType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Unlike SicilOkuId, this lookup uses the request's top-level Kodu, not a field of
            // SicilClib.
            outType.SicilClib = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(pType.Kodu);

            return outType;
        }
    }
}
