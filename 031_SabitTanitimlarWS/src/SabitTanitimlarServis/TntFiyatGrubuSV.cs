/*
 * Serves price group records, which are keyed by a region id together with a code. Islem reads,
 * saves, cancels and navigates them by command string, Liste searches with a region filter, and
 * BolgeListe supplies the region list. SonKayit proposes the next code for a region straight from
 * the database. Each method checks the caller with IstekKontrol first and answers in a new
 * SbtFiyatGrubuType.
 */
using Kent.Common;
using BelmeRo.WS.CIslem;
using SabitTanitimlar.WS.CIslem;
using SabitTanitimlar.Lib.CInterface;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;

namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    /// <summary>
    /// TntFiyatGrubuSV için Açıklama özeti
    /// </summary>
    public class TntFiyatGrubuSV : ITntFiyatGrubuSV
    {

        public SbtFiyatGrubuType Islem(string komut, SbtFiyatGrubuType pType)
        {
            string logIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            pType.FiyatGrubu.LogIslemNo = logIslemNo;
            SbtFiyatGrubuType temSPType = new SbtFiyatGrubuType();

            //-----------Kimlik Kontrolleri------------------------
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //-----------------------------------------------------
            if (komut == "OKUID")
            {
                temSPType.FiyatGrubu = (new SbtFiyatGrubuCI()).OkuId(pType.FiyatGrubu.Id);
                return (temSPType);
            }
            else if (komut == "OKUKEY")
            {
                // A code alone does not identify a price group here. Both the key lookup and
                // navigation pass BolgeId together with Kodu.
                temSPType.FiyatGrubu = (new SbtFiyatGrubuCI()).OkuKey(pType.FiyatGrubu.BolgeId, pType.FiyatGrubu.Kodu);
                return (temSPType);
            }
            else if (komut == "KAYIT")
            {
                temSPType.FiyatGrubu = (new SbtFiyatGrubuCI()).Kayit(pType.FiyatGrubu, pType.ServisKontrol);
                return (temSPType);
            }
            else if (komut == "IPTAL")
            {
                temSPType.FiyatGrubu = (new SbtFiyatGrubuCI()).Iptal(pType.FiyatGrubu, pType.ServisKontrol);
                if (temSPType.FiyatGrubu.SonucAciklama.Length > 0)
                {
                    temSPType.IslemSonuc = true;
                    temSPType.IslemSonucAciklama = temSPType.FiyatGrubu.SonucAciklama;
                }
                return (temSPType);
            }
            else if ((komut == "KAYITILK") || (komut == "KAYITONCEKI") || (komut == "KAYITSONRAKI") || (komut == "KAYITSON"))
            {
                temSPType.FiyatGrubu = (new SbtFiyatGrubuCI()).KayitKonumlan(komut, pType.FiyatGrubu.BolgeId, pType.FiyatGrubu.Kodu);
                return (temSPType);
            }
            else
                return null;
        }

        /// <summary>
        /// Unlike the other list calls, this search takes aramaBolgeId as its first argument.
        /// </summary>
        public SbtFiyatGrubuType Liste(SbtFiyatGrubuType pType)
        {
            SbtFiyatGrubuType temSPType = new SbtFiyatGrubuType();
            //-----------Kimlik Kontrolleri------------------------
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //-----------------------------------------------------

            temSPType.Liste = (new SbtFiyatGrubuCI()).Liste(pType.aramaBolgeId, pType.aramaTuru, pType.aramaKodu, pType.aramaAdi);
            return (temSPType);
        }

        public SbtFiyatGrubuType BolgeListe(SbtFiyatGrubuType pType)
        {
            SbtFiyatGrubuType temSPType = new SbtFiyatGrubuType();
            //-----------Kimlik Kontrolleri------------------------
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //-----------------------------------------------------
            temSPType.BolgeListe = (new SbtBolgeCI()).Liste(1, 0, "");
            return (temSPType);
        }

        /// <summary>
        /// Computes the highest KODU in the region plus one. For example, codes 3, 7 and 12 give
        /// 13, so gaps below the maximum are not reused. For a region with no rows, SQL MAX returns
        /// NULL, and NULL+1 is still NULL when it reaches KentLong.
        /// </summary>
        public SbtFiyatGrubuType SonKayit(SbtFiyatGrubuType pType)
        {
            SbtFiyatGrubuType temSPType = new SbtFiyatGrubuType();

            //-----------Kimlik Kontrolleri------------------------
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //-----------------------------------------------------
            string sqlCumle = @"SELECT MAX(KODU)+1
                                FROM SBTFIYATGRUBU
                                WHERE SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(pType.aramaBolgeId);
            // The region id is inserted into the WHERE clause through SqlVtIslem.SqlKolonEkle. The
            // single scalar is run with VtIslem.ExecuteScalar and converted with
            // ObjeDonustur.KentLong into MaxKodu.
            temSPType.MaxKodu = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sqlCumle));
            return temSPType;
        }

       
    }
}
