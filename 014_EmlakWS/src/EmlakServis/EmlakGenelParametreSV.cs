/*
 * Handles a general parameter service. Islem acts on a command string: "OKU" reads the stored
 * parameters with an exemption table and a linked registry record, and "KAYIT" saves the
 * parameters passed in. SicilOkuKey looks up one registry record by its code. Both methods run the
 * request check on ServisKontrol before any lookup.
 */
using System.Data;
using Emlak.Lib.CInterface;
using Emlak.Lib.CLib;

using BelmeRo.WS.CIslem;

using Kent.Common;
using BelmeRo.Lib.CLib;
using SabitTanitimlar.WS.CIslem;
using BireyKurum.WS.CIslem;
using Emlak.WS.CIslem;

namespace Emlak.WS.EmlakServis
{
    public class EmlakGenelParametreSV : IEmlakGenelParametreSV
    {
        public EmlakGenelParametreType Islem(string komut, EmlakGenelParametreType pType)
        {
            EmlakGenelParametreCL _parametre = pType.GenelParametre;
            string ls_log_islem_no;
            // A log number is built from the current clock ticks and set on the incoming
            // parameters before SetDegisenler is called. _parametre refers to the same object, so
            // SetDegisenler sees this number.
            pType.GenelParametre.LogIslemNo = ls_log_islem_no = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            _parametre.SetDegisenler(ls_log_islem_no);
            EmlakGenelParametreType NEmlakGenelParametreResult = new EmlakGenelParametreType();

            // This check runs for every command, including unrecognized ones.
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            if (komut == "OKU")
            {
                DataTable dt = new SbtMuafiyetCI().MuafiyetListe(1, 0, 1, "");
                NEmlakGenelParametreResult.Data.Tables.Add(dt);

                NEmlakGenelParametreResult.GenelParametre = new EmlakGenelParametreCI().Oku();
                // The registry lookup uses IntikalSicilId from the parameters just read, so it
                // must follow Oku.
                NEmlakGenelParametreResult.Sicil = new BvkSicilCI().OkuId(NEmlakGenelParametreResult.GenelParametre.IntikalSicilId);

                return NEmlakGenelParametreResult;
            }
            else if (komut == "KAYIT")
            {               
                NEmlakGenelParametreResult.GenelParametre = new EmlakGenelParametreCI().Kayit(pType.GenelParametre, pType.ServisKontrol);

                // IslemSonuc is set to true only when the save returns a non-empty SonucAciklama.
                if(NEmlakGenelParametreResult.GenelParametre.SonucAciklama.Length > 0)
                {
                    NEmlakGenelParametreResult.IslemSonuc = true;
                    NEmlakGenelParametreResult.IslemSonucAciklama = NEmlakGenelParametreResult.GenelParametre.SonucAciklama;
                }
                
                return NEmlakGenelParametreResult;
            }

            // Any command other than "OKU" or "KAYIT" returns null.
            return null;
        }
        public EmlakGenelParametreType SicilOkuKey(EmlakGenelParametreType pType)
        {
            EmlakGenelParametreType NEmlakGenelParametreResult = new EmlakGenelParametreType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // No log number is stamped here; only SicilKodu is used for the lookup.
            NEmlakGenelParametreResult.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);

            return NEmlakGenelParametreResult;
        }

    }

}
