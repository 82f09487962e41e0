/*
 * Serves penalty article records. Islem dispatches on a command string to read by id or code,
 * save, cancel, or move to the first, previous, next or last record relative to a code. Liste
 * returns a searched list. Both check the caller's ServisKontrol with IstekKontrol before calling
 * a new SbtCezaMaddesiCI, and both answer in a fresh SbtCezaMaddesiType rather than the request
 * object.
 */
using Kent.Common;
using BelmeRo.WS.CIslem;
using SabitTanitimlar.WS.CIslem;
using SabitTanitimlar.Lib.CInterface;

namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    /// <summary>
    /// TntCezaMaddesiSV için Açıklama özeti
    /// </summary>
    public class TntCezaMaddesiSV : ITntCezaMaddesiSV
    {
        public SbtCezaMaddesiType Islem(string komut, SbtCezaMaddesiType pType)
        {
            string logIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            // The log number is written to pType.CezaMaddesi for every command. The nested record
            // must therefore be present even for a read, or for an unrecognised command, which
            // otherwise returns null.
            pType.CezaMaddesi.LogIslemNo = logIslemNo;
            SbtCezaMaddesiType temSPType = new SbtCezaMaddesiType();
            //-----------Kimlik Kontrolleri------------------------
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //-----------------------------------------------------
            if (komut == "OKUID")
            {
                temSPType.CezaMaddesi = (new SbtCezaMaddesiCI()).OkuId(pType.CezaMaddesi.Id);
                return (temSPType);
            }
            else if (komut == "OKUKEY")
            {
                temSPType.CezaMaddesi = (new SbtCezaMaddesiCI()).OkuKey(pType.CezaMaddesi.Kodu);
                return (temSPType);
            }
            else if (komut == "KAYIT")
            {
                temSPType.CezaMaddesi = (new SbtCezaMaddesiCI()).Kayit(pType.CezaMaddesi, pType.ServisKontrol);
                return (temSPType);
            }
            else if (komut == "IPTAL")
            {
                temSPType.CezaMaddesi = (new SbtCezaMaddesiCI()).Iptal(pType.CezaMaddesi, pType.ServisKontrol);
                // For IPTAL the outcome flag is derived from text. A non-empty SonucAciklama sets
                // IslemSonuc to true and copies the text; an empty one leaves both at the
                // wrapper's defaults.
                if (temSPType.CezaMaddesi.SonucAciklama.Length > 0)
                {
                    temSPType.IslemSonuc = true;
                    temSPType.IslemSonucAciklama = temSPType.CezaMaddesi.SonucAciklama;
                }
                return (temSPType);
            }
            else if ((komut == "KAYITILK") || (komut == "KAYITONCEKI") || (komut == "KAYITSONRAKI") || (komut == "KAYITSON"))
            {
                temSPType.CezaMaddesi = (new SbtCezaMaddesiCI()).KayitKonumlan(komut, pType.CezaMaddesi.Kodu);
                return (temSPType);
            }
            else
                return null;
        }

        public SbtCezaMaddesiType Liste(SbtCezaMaddesiType pType)
        {
            SbtCezaMaddesiType temSPType = new SbtCezaMaddesiType();
            //-----------Kimlik Kontrolleri------------------------
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //-----------------------------------------------------

            temSPType.Liste = (new SbtCezaMaddesiCI()).Liste(pType.aramaTuru, pType.aramaKodu, pType.aramaAdi);
            return (temSPType);
        }
        
    }
}
