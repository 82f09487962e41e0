/*
 * Reads and saves the single payment-order parameter row of BVKTEBODEMEEMRIPARAMETRE, addressed by
 * ID 1. Oku copies the columns into a BvkTebligatOdemeEmriParametreCL and also loads the
 * referenced tax item and region objects through their own CI classes. One read can therefore mean
 * several database calls. Kayit calls Oku only to learn whether the row exists, then builds a
 * fresh bean from the caller's values and the request's user, link and date. It runs the bean's
 * generated insert or update without bound parameters.
 */
using System.Data;
using Tebligat.Lib.CLib;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using Kent.Common;

namespace Tebligat.WS.CIslem
{
    public class BvkTebligatOdemeEmriParametreCI
    {

        /// <summary>
        /// If no row comes back, KayitVarmi stays false and VergiKalemi and Bolge are never looked
        /// up.
        /// </summary>
        public BvkTebligatOdemeEmriParametreCL Oku()
        {
            BvkTebligatOdemeEmriParametreCL ksBean = new BvkTebligatOdemeEmriParametreCL();
            string sorgu = "Select * FROM BVKTEBODEMEEMRIPARAMETRE WHERE ID = 1";
            DataTable dt = null;
            ksBean.KayitVarmi = false;
            dt = VtIslem.ExecuteReader(sorgu);
            {
                if (dt.Rows.Count > 0)
                {
                    // The loop writes into one bean, so with several matching rows the last one
                    // wins.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        ksBean.KayitVarmi = true;
                        ksBean.Id = ObjeDonustur.KentLong(dt.Rows[i]["ID"]);
                        ksBean.SetDegisenler(ksBean.Id);
                        ksBean.OdemeEmriAciklamasi = ObjeDonustur.KentString(dt.Rows[i]["ODEMEEMRIACIKLAMASI"]);
                        ksBean.SetDegisenler(ksBean.OdemeEmriAciklamasi);
                        ksBean.SbtVergiKalemiId = ObjeDonustur.KentLong(dt.Rows[i]["SBTVERGIKALEMIID"]);
                        ksBean.SetDegisenler(ksBean.SbtVergiKalemiId);
                        // The tax item object is fetched by the id just read, so SbtVergiKalemiId
                        // must be assigned before this call. Unlike the plain columns, the fetched
                        // object is not passed to SetDegisenler.
                        ksBean.VergiKalemi = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiCI().OkuId(ksBean.SbtVergiKalemiId);
                        ksBean.SbtBolgeId = ObjeDonustur.KentLong(dt.Rows[i]["SBTBOLGEID"]);
                        ksBean.SetDegisenler(ksBean.SbtBolgeId);
                        // The region object is loaded the same way, from SbtBolgeId assigned on
                        // the line before.
                        ksBean.Bolge = new SabitTanitimlar.WS.CIslem.SbtBolgeCI().OkuId(ksBean.SbtBolgeId);
                        // The repeat count and the send-to-deceased setting are both read as ints.
                        ksBean.TebligatTekrari = ObjeDonustur.KentInt(dt.Rows[i]["TEBLIGATTEKRARI"]);
                        ksBean.SetDegisenler(ksBean.TebligatTekrari);
                        ksBean.OlulereGonderme = ObjeDonustur.KentInt(dt.Rows[i]["OLULEREGONDERME"]);
                        ksBean.SetDegisenler(ksBean.OlulereGonderme);
                        ksBean.IletisimBilgileri = ObjeDonustur.KentString(dt.Rows[i]["ILETISIMBILGILERI"]);
                        ksBean.SetDegisenler(ksBean.IletisimBilgileri);
                        // The property FirmaYetkiliAciklamasi maps to the shorter column name
                        // FIRMAYETACIKLAMASI.
                        ksBean.FirmaYetkiliAciklamasi = ObjeDonustur.KentString(dt.Rows[i]["FIRMAYETACIKLAMASI"]);
                        ksBean.SetDegisenler(ksBean.FirmaYetkiliAciklamasi);
                        ksBean.LogIslemNo = ObjeDonustur.KentString(dt.Rows[i]["LOGISLEMNO"]);
                        ksBean.SetDegisenler(ksBean.LogIslemNo);
                        ksBean.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["ILKKAYITKULLANICIID"]);
                        ksBean.SetDegisenler(ksBean.IlkKayitKullaniciId);
                        ksBean.SonKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["SONKAYITKULLANICIID"]);
                        ksBean.SetDegisenler(ksBean.SonKayitKullaniciId);
                        ksBean.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["ILKKAYITTARIHI"]);
                        ksBean.SetDegisenler(ksBean.IlkKayitTarihi);
                        ksBean.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["SONKAYITTARIHI"]);
                        ksBean.SetDegisenler(ksBean.SonKayitTarihi);
                        ksBean.LinkId = ObjeDonustur.KentLong(dt.Rows[i]["LINKID"]);
                        ksBean.SetDegisenler(ksBean.LinkId);
                    }
                }

            }
            return ksBean;
        }

        /// <summary>
        /// Saves the caller's values into row ID 1. Only SbtVergiKalemiId and SbtBolgeId are
        /// copied, not the VergiKalemi or Bolge objects, so the returned bean carries neither.
        /// </summary>
        public BvkTebligatOdemeEmriParametreCL Kayit(BvkTebligatOdemeEmriParametreCL paramGenelParametre, ServisIstek paramIstek)
        {
            string sorgu = "";
            BvkTebligatOdemeEmriParametreCL ksBean = new BvkTebligatOdemeEmriParametreCL();

            ksBean = Oku();
            // yeniKayit holds KayitVarmi, so true means the row exists and leads to the update
            // branch.
            bool yeniKayit = ksBean.KayitVarmi;

            ksBean = new BvkTebligatOdemeEmriParametreCL();

            ksBean.Id = 1;
            ksBean.SetDegisenler(ksBean.Id);
            ksBean.SbtVergiKalemiId = paramGenelParametre.SbtVergiKalemiId;
            ksBean.SetDegisenler(ksBean.SbtVergiKalemiId);
            ksBean.SbtBolgeId = paramGenelParametre.SbtBolgeId;
            ksBean.SetDegisenler(ksBean.SbtBolgeId);
            ksBean.OdemeEmriAciklamasi = paramGenelParametre.OdemeEmriAciklamasi;
            ksBean.SetDegisenler(ksBean.OdemeEmriAciklamasi);
            ksBean.TebligatTekrari = paramGenelParametre.TebligatTekrari;
            ksBean.SetDegisenler(ksBean.TebligatTekrari);
            ksBean.IletisimBilgileri = paramGenelParametre.IletisimBilgileri;
            ksBean.SetDegisenler(ksBean.IletisimBilgileri);
            ksBean.FirmaYetkiliAciklamasi = paramGenelParametre.FirmaYetkiliAciklamasi;
            ksBean.SetDegisenler(ksBean.FirmaYetkiliAciklamasi);
            ksBean.OlulereGonderme = paramGenelParametre.OlulereGonderme;
            ksBean.SetDegisenler(ksBean.OlulereGonderme);
            ksBean.LogIslemNo = paramGenelParametre.LogIslemNo;
            ksBean.SetDegisenler(ksBean.LogIslemNo);            
            ksBean.LinkId = paramIstek.LinkNo;
            ksBean.SetDegisenler(ksBean.LinkId);
            ksBean.SonKayitKullaniciId = paramIstek.KullaniciId;
            ksBean.SetDegisenler(ksBean.SonKayitKullaniciId);
            // The last-saved date passes through ObjeDonustur.KentDate, whereas the first-saved
            // date below is assigned from SistemTarih directly.
            ksBean.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih);
            ksBean.SetDegisenler(ksBean.SonKayitTarihi);
            ksBean.KayitEdildimi = false;
            // Without an existing row, the first-saved user and date come from the request and an
            // insert is run; the update path leaves both unset on the bean.
            if (!yeniKayit)
            {
                ksBean.IlkKayitKullaniciId = paramIstek.KullaniciId;
                ksBean.SetDegisenler(ksBean.IlkKayitKullaniciId);
                ksBean.IlkKayitTarihi = paramIstek.SistemTarih;
                ksBean.SetDegisenler(ksBean.IlkKayitTarihi);
                sorgu = ksBean.GetInsert();
                VtIslem.ExecuteNonQuery(sorgu);
            }
            if (yeniKayit)
            {
                sorgu = ksBean.GetUpdate();
                VtIslem.ExecuteNonQuery(sorgu);
            }
            // Set only after the statement ran without throwing.
            ksBean.KayitEdildimi = true;
            return ksBean;
        }
    }
}
