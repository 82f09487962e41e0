/*
 * Describes the EBYSPARAMETRE table, a wide set of settings columns: text columns of size 50 to
 * 500, a LOGO blob, and many small numbers, with YAZISMAKODU as the one Precision 18 number. Like
 * the other table classes here, it then adds two foreign keys from the table's user-id columns to
 * SERVISKULLANICI.ID and returns the VtTable as a VtObje.
 */
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
   /// <summary>
   /// Ebys Parametre
   /// </summary>
   public class VtEbysParametre : IVtObje
   {
      #region IVtObje Members

      /// <summary>
      /// Vt Objesi
      /// </summary>
      public VtObje DorlezaVtObje()
      {
         // Thirty columns: twelve VarChar2 of size 100, eight further texts (ADRES 500, WEBADRESI
         // and SLOGAN 250, the rest 50), one LOGO blob, eight Precision 2 numbers and YAZISMAKODU
         // at Precision 18; none sets NotNull, and the trailing comma after SADECEARSIVAKTIF is
         // allowed by collection initializer syntax.
         VtTable vtParameter = new VtTable
         {
            ObjeAd = "EBYSPARAMETRE",
            Kolonlar =
            {
            new VtKolonVarChar2{ ColumnName = "TURKKEPKULLANICIADI", Size = 100},
            new VtKolonVarChar2{ ColumnName = "TURKKEPSIFRESI", Size = 100 },
            new VtKolonVarChar2{ ColumnName = "TURKKEPYETKILIKODU", Size = 100 },
            new VtKolonVarChar2{ ColumnName = "PTTKEPHESABI", Size = 100 },
            new VtKolonVarChar2{ ColumnName = "PTTKEPYETKILITC", Size = 100 },
            new VtKolonVarChar2{ ColumnName = "PTTKEPPAROLA", Size = 100 },
            new VtKolonVarChar2{ ColumnName = "PTTKEPSIFRE", Size = 100 },
            new VtKolonBlob{ ColumnName = "LOGO"},
            new VtKolonNumber{ ColumnName = "IMZATUR", Precision = 2 },
            new VtKolonVarChar2{ ColumnName = "EIMZADOGRULAMAADRESI", Size = 100 },
            new VtKolonVarChar2{ ColumnName = "DOSYAKAYITKONUMU", Size = 100 },
            new VtKolonVarChar2{ ColumnName = "ARSIVDOSYAKAYITKONUMU", Size = 100 },
             new VtKolonVarChar2{ ColumnName = "KAYSISKULLANICIKODU", Size = 100 },
            new VtKolonVarChar2{ ColumnName = "KAYSISKULLANICISIFRESI", Size = 100 },
            new VtKolonNumber{ ColumnName = "GIDENKURUMICIDISIAYNINUMARA", Precision = 2 },
            new VtKolonNumber{ ColumnName = "OLURLARDABIRIMOTOMATIKONAY", Precision = 2 },
            new VtKolonNumber{ ColumnName = "YAZISMAKODU", Precision = 18 },
            new VtKolonVarChar2{ ColumnName = "ADRES", Size = 500 },
            new VtKolonVarChar2{ ColumnName = "ADRESIL", Size = 50 },
            new VtKolonVarChar2{ ColumnName = "ADRESILCE", Size = 50 },
            new VtKolonVarChar2{ ColumnName = "WEBADRESI", Size = 250 },
            new VtKolonVarChar2{ ColumnName = "EPOSTA", Size = 50 },
            new VtKolonVarChar2{ ColumnName = "TELEFON", Size = 50 },
            new VtKolonVarChar2{ ColumnName = "FAXS", Size = 50 },
            new VtKolonVarChar2{ ColumnName = "SLOGAN", Size = 250 },
            new VtKolonNumber{ ColumnName = "GIDENEKGIRISTUR", Precision = 2 },
            new VtKolonNumber{ ColumnName = "DOSYALARISAYIDANSONRASIL", Precision = 2 },
            new VtKolonNumber{ ColumnName = "NUMARAMANUEL", Precision = 2 },
            new VtKolonNumber{ ColumnName = "ELEKTRONIKIMZAPARAFONAYAKTIF", Precision = 2 },
            new VtKolonNumber{ ColumnName = "SADECEARSIVAKTIF", Precision = 2 },

            }
         };
         // As in every table class here, the foreign keys come last because they read
         // IlkKayitKullaniciId and SonKayitKullaniciId from the built vtParameter; Sira 1 and 2
         // give their order.
         vtParameter.Kisitlamalar.Add(new VtKisitlamaForeignKey{ Sira=1, TabloKolon = vtParameter.IlkKayitKullaniciId, RefTablo="SERVISKULLANICI", RefKolon = "ID"});
         vtParameter.Kisitlamalar.Add(new VtKisitlamaForeignKey{ Sira=2, TabloKolon = vtParameter.SonKayitKullaniciId, RefTablo="SERVISKULLANICI", RefKolon = "ID"});

            return vtParameter;
        }
        #endregion
    }
}
