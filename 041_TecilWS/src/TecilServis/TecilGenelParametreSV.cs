/*
 * Reads or saves the general parameters held by TecilGenelParametreCI, chosen by a command string.
 * For reading, the stored parameters point to three tax items by Id, and each item is looked up so
 * its code and name can be copied into the response. For saving, a log number is stamped on the
 * parameters first, and the explanation returned by the save decides whether an error is reported.
 */
using Microsoft.VisualBasic;
using System;
using Tecil.Lib.CInterface;
using Tecil.WS.CIslem;
using BelmeRo.WS.CIslem;
using Kent.Common;
using SabitTanitimlar.WS.CIslem;
namespace Tecil.WS.TecilServis
{
    public class TecilGenelParametreSV : ITecilGenelParametreSV
    {
        /// <summary>
        /// komut is matched exactly and case-sensitively against OKU and KAYIT. Any other value
        /// returns null, after the request check has already run.
        /// </summary>
        public TecilGenelParametreType Islem(string komut, TecilGenelParametreType pType)
        {
            var islemSV = new TecilGenelParametreType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            // This is computed on every call, but only KAYIT uses it.
            string logIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            switch (komut)
            {
                case "OKU":
                    islemSV.GenelParametre = new TecilGenelParametreCI().Oku();
                    // VergiKalemi is reused for all three lookups, so after OKU it holds the item
                    // for VergiKalemiIdTecilTefeUfe. The other two items survive only as the
                    // copied codes and names.
                    islemSV.VergiKalemi = new SbtVergiKalemiCI().OkuId(islemSV.GenelParametre.VergiKalemiIdTecil);
                    islemSV.TecilKodu = islemSV.VergiKalemi.Kodu;
                    islemSV.TecilAdi = islemSV.VergiKalemi.Adi;
                    islemSV.VergiKalemi = new SbtVergiKalemiCI().OkuId(islemSV.GenelParametre.VergiKalemiIdTecilFaizi);
                    islemSV.TecilFaiziKodu = islemSV.VergiKalemi.Kodu;
                    islemSV.TecilFaiziAdi = islemSV.VergiKalemi.Adi;
                    islemSV.VergiKalemi = new SbtVergiKalemiCI().OkuId(islemSV.GenelParametre.VergiKalemiIdTecilTefeUfe);
                    islemSV.TecilTefeUfeKodu = islemSV.VergiKalemi.Kodu;
                    islemSV.TecilTefeUfeAdi = islemSV.VergiKalemi.Adi;

                    return islemSV;
                case "KAYIT":
                    pType.GenelParametre.LogIslemNo = logIslemNo;
                    pType.GenelParametre.SetDegisenler(pType.GenelParametre.LogIslemNo);
                    islemSV.GenelParametre = new TecilGenelParametreCI().Kayit(pType.GenelParametre, pType.ServisKontrol);
                    // A non-empty SonucAciklama from the save is copied out, with IslemSonuc set
                    // to true. Otherwise the saved parameters are returned with neither field set.
                    if (islemSV.GenelParametre.SonucAciklama.Length > 0)
                    {
                        islemSV.IslemSonuc = true;
                        islemSV.IslemSonucAciklama = islemSV.GenelParametre.SonucAciklama;
                    }
                    return islemSV;
                default:
                    return null;
            }

        }
    }
}
