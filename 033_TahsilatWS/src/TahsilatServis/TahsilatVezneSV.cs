/*
 * Runs vezne record commands through a single Islem entry point chosen by the komut string: read
 * by Id or Kodu, save, change password, cancel, and step through records. A log number is stamped
 * on the incoming Vezne before any branch runs. The save and cancel branches also return a
 * refreshed list. Liste returns only the list.
 */
using System;
using BelmeRo.WS.CIslem;
using Tahsilat.Lib.CInterface;
using Kent.Common;
using BelmeRo.WS.Vt;
using Tahsilat.WS.CIslem;
using BelmeRo.Lib.Vt;

namespace Tahsilat.WS.TahsilatServis
{
    public class TahsilatVezneSV : ITahsilatVezneSV
    {
        public TahsilatVezneType Islem(string komut,TahsilatVezneType pType)
        {
            TahsilatVezneType d_isl = new TahsilatVezneType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The log number comes from DateTime.Now.Ticks. It is set for every command, including
            // plain reads.
            String e_islemno = ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.Vezne.SetDegisenler(pType.Vezne.LogIslemNo = e_islemno);
        
            // Commands must match exactly; string == compares case-sensitively.
            if (komut == "OKUID")
            {
                d_isl.Vezne = new TahsilatVezneCI().OkuId(pType.Vezne.Id);
                return d_isl;
            }
            else if (komut == "OKUKEY")
            {
                d_isl.Vezne = new TahsilatVezneCI().OkuKey(pType.Vezne.Kodu);
                return d_isl;
            }
            else if (komut == "KAYIT")
            {
                d_isl.Vezne = new TahsilatVezneCI().Kayit(pType.Vezne, pType.ServisKontrol);

                // The password is written in a separate UPDATE after Kayit. It uses the Id from
                // Kayit's result, so a newly created record is addressed too. SIFRE is stored as
                // FNSIFRELE of the plain Sifre.
                if (pType.Vezne.SifreDegistir)
                {
                    String sqlSelect = "";
                    sqlSelect += " UPDATE TAHSVEZNE SET";
                    sqlSelect += "        SONKAYITKULLANICIID = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + ",";
                    sqlSelect += "        SONKAYITTARIHI = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih) + ",";
                    sqlSelect += "        LOGISLEMNO = " + SqlVtIslem.SqlKolonEkle(e_islemno) + ",";
                    sqlSelect += " SIFRE = FNSIFRELE(" + SqlVtIslem.SqlKolonEkle(pType.Vezne.Sifre) + ")";
                    sqlSelect += " WHERE ID = " + SqlVtIslem.SqlKolonEkle(d_isl.Vezne.Id);

                    VtIslem.ExecuteNonQuery(sqlSelect);


                }

                // The refreshed list comes back together with the saved record.
                d_isl.Liste = new TahsilatVezneCI().Liste(pType.aramaTuru,pType.aramaKodu,pType.aramaAdi);
                return d_isl;
            }
            else if (komut == "SIFREDEGIS")
            {
                // Changes only the password and audit columns, for the Id sent in. The response
                // carries no Vezne and no list.
                String sqlSelect = "";
                sqlSelect += " UPDATE TAHSVEZNE SET";
                sqlSelect += "        SONKAYITKULLANICIID = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + ",";
                sqlSelect += "        SONKAYITTARIHI = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih) + ",";
                sqlSelect += "        LOGISLEMNO = " + SqlVtIslem.SqlKolonEkle(e_islemno) + ",";
                sqlSelect += "        SIFRE = FNSIFRELE(" + SqlVtIslem.SqlKolonEkle(pType.Vezne.Sifre) + ")";
                sqlSelect += " WHERE ID = " + SqlVtIslem.SqlKolonEkle(pType.Vezne.Id);
                VtIslem.ExecuteNonQuery(sqlSelect);
                return d_isl;
            }
            else if (komut == "IPTAL")
            {
                d_isl.Vezne = new TahsilatVezneCI().Iptal(pType.Vezne, pType.ServisKontrol);
                // A non-empty SonucAciklama sets IslemSonuc to true and copies the text into
                // IslemSonucAciklama.
                if (d_isl.Vezne.SonucAciklama.Length > 0)
                {
                    d_isl.IslemSonuc = true;
                    d_isl.IslemSonucAciklama = d_isl.Vezne.SonucAciklama;
                }
                d_isl.Liste = new TahsilatVezneCI().Liste(pType.aramaTuru,pType.aramaKodu,pType.aramaAdi);
                return d_isl;
            }
            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                // Each of the four step commands is passed on as is, together with the current
                // Kodu.
                d_isl.Vezne = new TahsilatVezneCI().KayitKonumlan(komut, pType.Vezne.Kodu);
                return d_isl;
            }
          


            // Any other command returns null instead of a response object.
            return null;
        }

        /// <summary>
        /// Returns only the list for the search fields, with no log number stamped.
        /// </summary>
        public TahsilatVezneType Liste(TahsilatVezneType pType)
        {
            TahsilatVezneType d_isl = new TahsilatVezneType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            d_isl.Liste = new TahsilatVezneCI().Liste(pType.aramaTuru, pType.aramaKodu, pType.aramaAdi);

            return d_isl;
        }


    }
}
