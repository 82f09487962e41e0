/*
 * Describes the EBYSICERIKSABLON table as a VtTable with three columns: ADI, a blob column ICERIK
 * and a small numeric TUR. It also adds two foreign keys to SERVISKULLANICI.ID, built from the
 * table object's own IlkKayitKullaniciId and SonKayitKullaniciId.
 */
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    public class VtEbysIcerikSablon : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // No column here sets NotNull, and no index is added. The constraints below do not
            // reference Kolonlar by position, so reordering these three columns leaves them
            // intact.
            var vtObje = new VtTable
            {
                ObjeAd = "EBYSICERIKSABLON",
                Kolonlar =
                {
                    new VtKolonVarChar2
                    {
                        ColumnName = "ADI",
                        Size = 150,
                    },

                    new VtKolonBlob
                    {
                        ColumnName = "ICERIK",
                    },

                    new VtKolonNumber
                    {
                        ColumnName = "TUR",
                        Precision = 2,
                    },
                },
            };

            //// EBYSICERIKSABLON_FK_CREATED_USER_ID
            vtObje.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 1,
                TabloKolon = vtObje.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID",
            });

            //// EBYSICERIKSABLON_FK_LMODIFIED_USER_ID
            vtObje.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = vtObje.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID",
            });

            return vtObje;
        }
    }
}
