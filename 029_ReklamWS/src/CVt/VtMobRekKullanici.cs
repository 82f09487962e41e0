/*
 * Defines the table MOBREKKULLANICI: a required SERVISKULLANICIID plus the one-digit number
 * columns DURUM and SICILTANITIMYETKISIVARMI. Three foreign keys tie it to SERVISKULLANICI.ID, one
 * each from IlkKayitKullaniciId, SonKayitKullaniciId and SERVISKULLANICIID.
 */
using BelmeRo.Lib.Vt;

namespace Reklam.WS.CVt
{
    public class VtMobRekKullanici : IVtObje
    {
        #region IVtObje Members

        public VtObje DorlezaVtObje()
        {
            #region VtTable

            var vtTable = new VtTable
            {
                ObjeAd = "MOBREKKULLANICI",
                Kolonlar =
                {
                    new VtKolonNumber
                    {
                        // This column is Kolonlar[0], and the third foreign key below selects it
                        // by that index, so it must stay first in the list.
                        ColumnName = "SERVISKULLANICIID",
                        Precision = 18,
                        NotNull = true,
                    },
                    new VtKolonNumber
                    {
                        ColumnName = "DURUM",
                        Precision = 1,                        
                    },
                    new VtKolonNumber
                    {
                        ColumnName = "SICILTANITIMYETKISIVARMI",
                        Precision = 1,                        
                    }
                },
            };
            #endregion

            #region Kisitlama

            // IlkKayitKullaniciId and SonKayitKullaniciId come from VtTable properties, not from
            // the Kolonlar list above. Sira numbers the constraints 1 to 3 in the order they are
            // added.
            var kisFk1 = new VtKisitlamaForeignKey
            {
                Sira = 1,
                TabloKolon = vtTable.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            vtTable.Kisitlamalar.Add(kisFk1);

            var kisFk2 = new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = vtTable.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            vtTable.Kisitlamalar.Add(kisFk2);

            // Because SERVISKULLANICIID is also NotNull, this key means every row must point at an
            // existing SERVISKULLANICI ID.
            var kisFk3 = new VtKisitlamaForeignKey
            {
                Sira = 3,
                TabloKolon = vtTable.Kolonlar[0],
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            vtTable.Kisitlamalar.Add(kisFk3);        
            #endregion

            return vtTable;
        }

        #endregion


    }
}
