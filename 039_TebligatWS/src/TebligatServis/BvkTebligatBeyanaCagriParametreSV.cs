/*
 * Serves the BeyanaCagriParametre record through one Islem entry point that switches on a command
 * string. OKU reads the stored record, and KAYIT stamps a log number on the incoming record and
 * saves it through BvkTebligatBeyanaCagriParametreCI. ServisIstekIslemCI.IstekKontrol runs on the
 * request's ServisKontrol before either branch, and any other command returns null.
 */
using System;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;

using SabitTanitimlar.Lib.CInterface;

using Tebligat.Lib.CInterface;
using Tebligat.WS.CIslem;
using Kent.Common;

namespace Tebligat.WS.TebligatServis
{
	///<summary>
	///Bvk Beyana Cagri Parametre Sinifi
	///</summary> 
	public class BvkTebligatBeyanaCagriParametreSV 
		: IBvkTebligatBeyanaCagriParametreSV
	{
        public TebligatBeyanaCagriParametreType Islem(string komut, TebligatBeyanaCagriParametreType pType)
        {
            TebligatBeyanaCagriParametreType out1 = new TebligatBeyanaCagriParametreType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            String strLogIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);

            if (komut == "OKU")
            {
                out1.BeyanaCagriParametre = new BvkTebligatBeyanaCagriParametreCI().Oku();

                return out1;
            }

            if (komut == "KAYIT")
            {
                // Only the KAYIT branch stamps the tick-based log number onto the incoming record.
                // OKU uses nothing from pType except its ServisKontrol.
                pType.BeyanaCagriParametre.LogIslemNo = strLogIslemNo; pType.BeyanaCagriParametre.SetDegisenler(pType.BeyanaCagriParametre.LogIslemNo);
                out1.BeyanaCagriParametre = new BvkTebligatBeyanaCagriParametreCI().Kayit(pType.BeyanaCagriParametre, pType.ServisKontrol);
                // A non-empty SonucAciklama from Kayit sets IslemSonuc and copies the text; an
                // empty one leaves both at their defaults. SonucAciklama must not be null here.
                if (out1.BeyanaCagriParametre.SonucAciklama.Length > 0)
                {
                    out1.IslemSonuc = true;
                    out1.IslemSonucAciklama = out1.BeyanaCagriParametre.SonucAciklama;
                }

                return out1;
            }

            return null;
        }


	}
}
