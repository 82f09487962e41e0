/*
 * Serves the OdemeyeCagriParametre record through Islem, which switches on a command string. OKU
 * reads the stored record, KAYIT saves the incoming one, and any other command returns null.
 * ServisIstekIslemCI.IstekKontrol runs on the request before either branch.
 */
using System;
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
	///Bvk Odemeye Cagri Parametre Sinifi
	///</summary> 
	public class BvkTebligatOdemeyeCagriParametreSV 
		: IBvkTebligatOdemeyeCagriParametreSV
	{
        public TebligatOdemeyeCagriParametreType Islem(string komut, TebligatOdemeyeCagriParametreType pType)
        {
            TebligatOdemeyeCagriParametreType out1 = new TebligatOdemeyeCagriParametreType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            String strLogIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            // The tick-based log number is stamped before the command is checked, so the incoming
            // OdemeyeCagriParametre must be non-null even for OKU, whose result ignores it.
            pType.OdemeyeCagriParametre.LogIslemNo = strLogIslemNo; pType.OdemeyeCagriParametre.SetDegisenler(pType.OdemeyeCagriParametre.LogIslemNo);

            if (komut == "OKU")
            {
                out1.OdemeyeCagriParametre = new BvkTebligatOdemeyeCagriParametreCI().Oku();

                return out1;
            }

            if (komut == "KAYIT")
            {
                out1.OdemeyeCagriParametre = new BvkTebligatOdemeyeCagriParametreCI().Kayit(pType.OdemeyeCagriParametre, pType.ServisKontrol);
                // A non-empty SonucAciklama from Kayit sets IslemSonuc to true and is copied to
                // IslemSonucAciklama; the value must not be null.
                if (out1.OdemeyeCagriParametre.SonucAciklama.Length > 0)
                {
                    out1.IslemSonuc = true;
                    out1.IslemSonucAciklama = out1.OdemeyeCagriParametre.SonucAciklama;
                }

                return out1;
            }

            return null;
        }


	}
}
