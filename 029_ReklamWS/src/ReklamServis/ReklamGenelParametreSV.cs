/*
 * Serves one WCF operation that reads or saves the Reklam general parameters, together with their
 * tax item, according to a command string. Every call first passes the request check and stamps a
 * log number on the incoming parameters, and only then branches on the command.
 */
using System;

using System.ServiceModel;
using BelmeRo.WS.CIslem;
using SabitTanitimlar.WS.CIslem;

namespace Reklam.WS.ReklamServis
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall,
    ConcurrencyMode = ConcurrencyMode.Multiple,
      IncludeExceptionDetailInFaults = true)]
    public class ReklamGenelParametreSV : Reklam.Lib.CInterface.IReklamGenelParametreSV
    {
        public Reklam.Lib.CInterface.ReklamGenelParametreType Islem(string komut, Reklam.Lib.CInterface.ReklamGenelParametreType pType)
        {
        
            Reklam.Lib.CInterface.ReklamGenelParametreType sonuc = new Reklam.Lib.CInterface.ReklamGenelParametreType();
            // This runs before the command is looked at, so even the read commands need a non-null
            // pType with ServisKontrol and GenelParametre set.
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The log number is the current tick count as a string, so two calls in the same tick
            // get the same value.
            string pLogIslemNo = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.GenelParametre.SetDegisenler(pType.GenelParametre.LogIslemNo = pLogIslemNo);

            if (komut == "OKU")
            {
                sonuc.GenelParametre = new CIslem.ReklamGenelParametreCI().Oku();
                // This depends on the record read just above, because its
                // VergiKalemiIdDamgaVergisi picks the tax item.
                sonuc.VergiKalemi = new SbtVergiKalemiCI().OkuId(sonuc.GenelParametre.VergiKalemiIdDamgaVergisi);
                return sonuc;
            }

            if (komut == "VERGIOKU")
            {
                sonuc.VergiKalemi = new SbtVergiKalemiCI().OkuKey(pType.ReklamDamgaKodu);

                return sonuc;
            }




            if (komut == "KAYIT")
            {
                sonuc.GenelParametre = new CIslem.ReklamGenelParametreCI().Kayit(pType.GenelParametre, pType.ServisKontrol);
                // Length is read directly, so Kayit must return a non-null SonucAciklama.
                // IslemSonuc becomes true only when that text is non-empty.
                if (sonuc.GenelParametre.SonucAciklama.Length > 0)
                {
                    sonuc.IslemSonuc = true;
                    sonuc.IslemSonucAciklama = sonuc.GenelParametre.SonucAciklama;
                }
                return sonuc;
            }
            else
                return null;
        }
    }
}
