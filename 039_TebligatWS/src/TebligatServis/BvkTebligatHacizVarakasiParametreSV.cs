/*
 * Serves the HacizVarakasiParametre record and two lookups. Islem switches on a command string:
 * OKU reads the stored record, KAYIT saves the incoming one, and anything else returns null.
 * SabitYukleme returns the region list from SbtBolgeCI as a BOLGELER table, and VergiKalemiOkuKey
 * reads one SbtVergiKalemiCI entry by its code. Each of the three methods calls
 * ServisIstekIslemCI.IstekKontrol on its request before reading any data.
 */
using System;
using System.Data;
using BelmeRo.WS.CIslem;
using SabitTanitimlar.WS.CIslem;
using SabitTanitimlar.Lib.CInterface;

using Tebligat.Lib.CInterface;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Tebligat.WS.CIslem;
using SabitTanitimlar.Lib.CLib;
using Kent.Common;

namespace Tebligat.WS.TebligatServis
{
	///<summary>
	///Bvk Haciz Varakasý Parametre Sinifi
	///</summary> 
	public class BvkTebligatHacizVarakasiParametreSV 
		: IBvkTebligatHacizVarakasiParametreSV
	{
        public TebligatHacizVarakasiParametreType Islem(string komut, TebligatHacizVarakasiParametreType pType)
        {
            TebligatHacizVarakasiParametreType out1 = new TebligatHacizVarakasiParametreType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            String strLogIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            // The record is stamped before the command is checked, so even OKU needs a non-null
            // HacizVarakasiParametre, although the read result does not use it.
            pType.HacizVarakasiParametre.LogIslemNo = strLogIslemNo; pType.HacizVarakasiParametre.SetDegisenler(pType.HacizVarakasiParametre.LogIslemNo);

            if (komut == "OKU")
            {
                out1.HacizVarakasiParametre = new BvkTebligatHacizVarakasiParametreCI().Oku();

                return out1;
            }

            if (komut == "KAYIT")
            {
                out1.HacizVarakasiParametre = new BvkTebligatHacizVarakasiParametreCI().Kayit(pType.HacizVarakasiParametre, pType.ServisKontrol);
                // When Kayit returns a non-empty SonucAciklama, IslemSonuc is set and the text is
                // copied. The value must not be null, because Length is read directly.
                if (out1.HacizVarakasiParametre.SonucAciklama.Length > 0)
                {
                    out1.IslemSonuc = true;
                    out1.IslemSonucAciklama = out1.HacizVarakasiParametre.SonucAciklama;
                }

                return out1;
            }

            return null;
        }



        public TebligatHacizVarakasiParametreType SabitYukleme(TebligatHacizVarakasiParametreType paramIslem)
        {
            TebligatHacizVarakasiParametreType out1 = new TebligatHacizVarakasiParametreType();



            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // The region table from BolgeListe is renamed BOLGELER before it is added to the
            // response Data. paramIslem contributes only its ServisKontrol.
            DataTable dtBolge = new SbtBolgeCI().BolgeListe(0,0,"");
            dtBolge.TableName = "BOLGELER";
            out1.Data.Tables.Add(dtBolge);

           

            return out1;
        }



        public SbtVergiKalemiCL VergiKalemiOkuKey(SbtVergiKalemiType kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.ServisKontrol);
            SbtVergiKalemiType sbtVergiKalemiType = new SbtVergiKalemiType();

            // Only kriter.VergiKalemi.Kodu is used. The SbtVergiKalemiType built above just holds
            // the result, and the caller receives the bare SbtVergiKalemiCL.
            sbtVergiKalemiType.VergiKalemi = new SbtVergiKalemiCI().OkuKey(kriter.VergiKalemi.Kodu);

            return sbtVergiKalemiType.VergiKalemi;
        }
	}
}
