/*
 * Reads and writes the settings row of CTVGENELPARAMETRE, always addressed as ID 1. Oku copies
 * each column into a CtvGenelParametreCL, registers every value with SetDegisenler, and then
 * builds the log text. Kayit checks that the referenced tax item exists and uses Oku to choose
 * between insert and update. It then builds a fresh object from the input and the request and runs
 * the SQL that object generates.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using Ctv.Lib.CLib;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.WS.CIslem;
using System.Data;
using Kent.Common;

namespace Ctv.WS.CIslem
{
    /// <summary>
    /// Çevre Temizlik Genel Parametre CI
    /// </summary>
    public class CtvGenelParametreCI
    {


        /// <summary>
        /// Çevre Temizlik Genel Parametre Oku
        /// </summary>
        public CtvGenelParametreCL Oku()
        {
            // If no row exists, this object is returned without KayitVarmi ever being set to true
            // here.
            CtvGenelParametreCL GenelParametre = new CtvGenelParametreCL();

            string hList = "Select * FROM CTVGENELPARAMETRE WHERE ID = 1";
            DataTable DtOku = null;
            DtOku = VtIslem.ExecuteReader(hList);
            if (DtOku.Rows.Count > 0)
            {
                // With one row for ID 1 the loop runs once; if there were more, later rows would
                // overwrite earlier values.
                for (int i = 0; i < DtOku.Rows.Count; i++)
                {
                    GenelParametre.KayitVarmi = true;

                    GenelParametre.Id = DtOku.Rows[i]["ID"].KentLong();
                    // Each assignment is followed by SetDegisenler with the same value, and GetLog
                    // runs only after all of them. A new column needs both lines.
                    GenelParametre.SetDegisenler(GenelParametre.Id);

                    GenelParametre.RaporBaslik1 = DtOku.Rows[i]["RAPORBASLIK1"].KentString();
                    GenelParametre.SetDegisenler(GenelParametre.RaporBaslik1);

                    GenelParametre.RaporBaslik2 = DtOku.Rows[i]["RAPORBASLIK2"].KentString();
                    GenelParametre.SetDegisenler(GenelParametre.RaporBaslik2);

                    GenelParametre.RaporBaslik3 = DtOku.Rows[i]["RAPORBASLIK3"].KentString();
                    GenelParametre.SetDegisenler(GenelParametre.RaporBaslik3);

                    GenelParametre.RaporBaslik4 = DtOku.Rows[i]["RAPORBASLIK4"].KentString();
                    GenelParametre.SetDegisenler(GenelParametre.RaporBaslik4);

                    GenelParametre.Tahakkukiptalmi = DtOku.Rows[i]["TAHAKKUKIPTALMI"].KentDbInt();
                    GenelParametre.SetDegisenler(GenelParametre.Tahakkukiptalmi);

                    GenelParametre.BelediyeTipi = DtOku.Rows[i]["BELEDIYETIPI"].KentDbInt();
                    GenelParametre.SetDegisenler(GenelParametre.BelediyeTipi);


                    GenelParametre.LogIslemNo = DtOku.Rows[i]["LOGISLEMNO"].KentString();
                    GenelParametre.SetDegisenler(GenelParametre.LogIslemNo);


                    GenelParametre.IlkKayitKullaniciId = DtOku.Rows[i]["ILKKAYITKULLANICIID"].KentLong();
                    GenelParametre.SetDegisenler(GenelParametre.IlkKayitKullaniciId);


                    GenelParametre.SonKayitKullaniciId = DtOku.Rows[i]["SONKAYITKULLANICIID"].KentLong();
                    GenelParametre.SetDegisenler(GenelParametre.SonKayitKullaniciId);


                    GenelParametre.IlkKayitTarihi = DtOku.Rows[i]["ILKKAYITTARIHI"].KentDate();
                    GenelParametre.SetDegisenler(GenelParametre.IlkKayitTarihi);


                    GenelParametre.SonKayitTarihi = DtOku.Rows[i]["SONKAYITTARIHI"].KentDate();
                    GenelParametre.SetDegisenler(GenelParametre.SonKayitTarihi);


                    GenelParametre.LinkId = DtOku.Rows[i]["LINKID"].KentLong();
                    GenelParametre.SetDegisenler(GenelParametre.LinkId);

                    GenelParametre.Log = GenelParametre.GetLog();

                }
            }

            return GenelParametre;
        }

        /// <summary>
        /// Çevre Temizlik Genel Parametre Kayıt
        /// </summary>
        public CtvGenelParametreCL Kayit(CtvGenelParametreCL paramGenelParametre, ServisIstek paramIstek)
        {
            string sorgu = "";

            CtvGenelParametreCL sonuc = new CtvGenelParametreCL();         

            SbtVergiKalemiCL pVergiKalemi = new SbtVergiKalemiCL();
            // The CTV tax item id from the input must resolve to an existing tax item. Otherwise
            // the method returns at once with only SonucAciklama filled and nothing written.
            pVergiKalemi = new SbtVergiKalemiCI().OkuId(paramGenelParametre.VergiKalemiIdCtv);
            if (!pVergiKalemi.KayitVarmi)
            {
                sonuc.SonucAciklama = "Çtv Vergi Kalemi tanımsız(CtvGenelParametreCI_Kayit)";
                return sonuc;
            }

            //DAHA ÖNCEDEN KAYIT VAR MI ?
            sonuc = Oku();

            // Only the existence flag of the stored row is used here; the values Oku read are
            // discarded.
            bool KayitVarmi = false;
            if (sonuc.KayitVarmi)
            {
                KayitVarmi = true;
            }

            sonuc = paramGenelParametre;
            // The object written is built anew, with Id forced to 1 and values copied from the
            // input, so the stored row always keeps that id.
            sonuc = new CtvGenelParametreCL();

            sonuc.Id = 1;
            sonuc.SetDegisenler(sonuc.Id);


            sonuc.RaporBaslik1 = paramGenelParametre.RaporBaslik1;
            sonuc.SetDegisenler(sonuc.RaporBaslik1);

            sonuc.RaporBaslik2 = paramGenelParametre.RaporBaslik2;
            sonuc.SetDegisenler(sonuc.RaporBaslik2);

            sonuc.RaporBaslik3 = paramGenelParametre.RaporBaslik3;
            sonuc.SetDegisenler(sonuc.RaporBaslik3);

            sonuc.RaporBaslik4 = paramGenelParametre.RaporBaslik4;
            sonuc.SetDegisenler(sonuc.RaporBaslik4);

            sonuc.Tahakkukiptalmi = paramGenelParametre.Tahakkukiptalmi;
            sonuc.SetDegisenler(sonuc.Tahakkukiptalmi);

            sonuc.BelediyeTipi = paramGenelParametre.BelediyeTipi;
            sonuc.SetDegisenler(sonuc.BelediyeTipi);

            sonuc.LogIslemNo = paramGenelParametre.LogIslemNo;
            sonuc.SetDegisenler(sonuc.LogIslemNo);

            // LinkId and the last-save user and date come from the request, not from the input
            // object.
            sonuc.LinkId = paramIstek.LinkNo;
            sonuc.SetDegisenler(sonuc.LinkId);

            sonuc.SonKayitKullaniciId = paramIstek.KullaniciId;
            sonuc.SetDegisenler(sonuc.SonKayitKullaniciId);

            sonuc.SonKayitTarihi = paramIstek.SistemTarih.KentDate();
            sonuc.SetDegisenler(sonuc.SonKayitTarihi);

            // KayitEdildimi stays false until a write has run. If ExecuteNonQuery throws, the line
            // that sets it to true is never reached.
            sonuc.KayitEdildimi = false;

            // bastan kayitta
            if (!KayitVarmi)
            {

                // First-save user and date are filled only on the insert path, when Oku found no
                // row.
                sonuc.IlkKayitKullaniciId = paramIstek.KullaniciId;
                sonuc.SetDegisenler(sonuc.IlkKayitKullaniciId);

                sonuc.IlkKayitTarihi = paramIstek.SistemTarih;
                sonuc.SetDegisenler(sonuc.IlkKayitTarihi);

                sorgu = sonuc.GetInsert();
                VtIslem.ExecuteNonQuery(sorgu);
            }

            // Update yapılacak Kısım Burası
            if (KayitVarmi)
            {

                // On this path the first-save fields are left unset on the object before GetUpdate
                // builds its SQL.
                sorgu = sonuc.GetUpdate();
                VtIslem.ExecuteNonQuery(sorgu);

            }

            sonuc.KayitEdildimi = true;

            return sonuc;

        }


    }
}
