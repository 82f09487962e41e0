/*
 * Serves general parameters through one Islem entry point whose komut text selects the action.
 * "LISTE" returns the parameter read by key, the full parameter list and a budget-code DataTable.
 * "KAYIT" stamps every submitted parameter with one shared log number and saves the whole list at
 * once. Every call checks ServisKontrol first.
 */
using BelmeRo.WS.CIslem;
using System;
using System.ServiceModel;
using Kent.Common;
using Tahsilat.Lib.CInterface;
using Tahsilat.Lib.CLib;
using Tahsilat.WS.CIslem;
using System.Data;


namespace Tahsilat.WS.TahsilatServis
{
    public class TahsilatGenelParametreSV : ITahsilatGenelParametreSV
    {

        public TahsilatGenelParametreType Islem(string komut, TahsilatGenelParametreType pType)
        {
            TahsilatGenelParametreType vType = new TahsilatGenelParametreType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Current DateTime ticks converted to text; computed once per call, so every record
            // saved in the same KAYIT request carries the same LogIslemNo.
            string vLogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            if (komut == "LISTE")
            {
                vType.GenelParametre = new TahsilatGenelParametreCI().OkuKey(Convert.ToInt16(1), 0);

                vType.GenelParametreListe = new TahsilatGenelParametreCI().Liste();
                DataTable Tablo = new SabitTanitimlar.WS.CIslem.SbtButceKoduCI().ListeDoldur(2, "");
                vType.Data.Tables.Add(Tablo);
                return vType;

            }
            else if (komut == "KAYIT")
            {
                foreach (TahsilatGenelParametreCL vKayit in pType.GenelParametreListe)
                {

                    vKayit.LogIslemNo = vLogIslemNo;
                    vKayit.SetDegisenler(vLogIslemNo);

                }
                bool vSonuc = new TahsilatGenelParametreCI().Kayit(pType.GenelParametreListe, pType.ServisKontrol);
                return vType;

            }
            // The komut comparisons are exact and case-sensitive, so any other value, including
            // "liste", falls through to here and gets null.
            return null;
        }
    }
}
