/*
 * Describes the SBTYONSEMA table for IVtObje as rows keyed by PARENTID and KODU, with name, flag,
 * date and code columns. PARENTID, KODU and HABERLESMENO each get a plain lookup index, and the
 * PARENTID-KODU pair gets a unique index. The same KODU may therefore repeat under different
 * PARENTID values. The two record-user columns reference SERVISKULLANICI.ID.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace SabitTanitimlar.WS.CVt
{
    public class VtSbtYonSema : IVtObje
    {
        #region IVtObje Members

        public VtObje DorlezaVtObje()
        {
            VtTable vtTable = new VtTable { ObjeAd = "SBTYONSEMA" };

            // The local matbuId defines the PARENTID column. It is held so the plain index and the
            // unique index below can reuse the same column object.
            VtKolon matbuId = new VtKolonNumber { ColumnName = "PARENTID", Precision = 18, NotNull = true };
            vtTable.Kolonlar.Add(matbuId);

            VtKolon kodu = new VtKolonNumber { ColumnName = "KODU", Precision = 18, NotNull = true };
            vtTable.Kolonlar.Add(kodu);

            vtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ADI", Size = 100 });
            VtKolon haberlesmeNo = new VtKolonNumber { ColumnName = "HABERLESMENO", Precision = 18 };
            vtTable.Kolonlar.Add(haberlesmeNo);
            // These Precision 2 number columns accept values up to 99 and may be left null, since
            // none sets NotNull.
            vtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "TURU", Precision = 2 });
            vtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "ISLEMKODU", Precision = 2 });
            vtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "PASIF", Precision = 2 });
            vtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "BIRIMKDVKULLANMAZ", Precision = 2 });
            vtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "SEVIYEKODU", Precision = 2 });
            vtTable.Kolonlar.Add(new VtKolonDate { ColumnName = "PASIFTARIHI" });
            vtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "KURUMSALKODU", Size = 50 });
            vtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "FONKSIYONELKODU", Size = 50 });
            
            // Despite the uindex prefix, these three are plain VtIndex objects numbered 1 to 3, so
            // PARENTID, KODU and HABERLESMENO values may repeat.
            VtIndexObject uindexById = new VtIndex { Sira = 1, Kolonlar = new List<VtKolon> { matbuId } };
            vtTable.Indexler.Add(uindexById);

            VtIndexObject uindexByKod = new VtIndex { Sira = 2, Kolonlar = new List<VtKolon> { kodu } };
            vtTable.Indexler.Add(uindexByKod);

            VtIndexObject uindexByHabNo = new VtIndex { Sira = 3, Kolonlar = new List<VtKolon> { haberlesmeNo } };
            vtTable.Indexler.Add(uindexByHabNo);

            // Only this VtUIndex enforces uniqueness, and it restarts Sira at 1 because unique
            // indexes are numbered apart from plain ones. A second (5, 10) pair is rejected, but
            // (5, 10) and (6, 10) can both exist.
            VtIndexObject uindexPrimary = new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { matbuId, kodu } };
            vtTable.Indexler.Add(uindexPrimary);

            VtKisitlama kisitlamasonkayitkullanicisiid = new VtKisitlamaForeignKey()
            {
                Sira = 1,
                TabloKolon = vtTable.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            vtTable.Kisitlamalar.Add(kisitlamasonkayitkullanicisiid);

            VtKisitlama kisitlamailkkayitkullanicisiid = new VtKisitlamaForeignKey()
            {
                Sira = 2,
                TabloKolon = vtTable.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            vtTable.Kisitlamalar.Add(kisitlamailkkayitkullanicisiid);

            return vtTable;
        }

        #endregion
    }
}
