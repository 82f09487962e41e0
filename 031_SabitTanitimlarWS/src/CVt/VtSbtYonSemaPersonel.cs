/*
 * Describes the SBTYONSEMAPERSONEL table for IVtObje, linking a SBTYONSEMA row to a BVKSICIL row
 * with a SIRA number, flag columns, start and end dates, and a title. Plain indexes speed lookups
 * by SBTYONSEMAID and BVKSICILID, and a unique index covers all three key columns. Four foreign
 * keys tie the record-user columns to SERVISKULLANICI and the two link columns to BVKSICIL and
 * SBTYONSEMA.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace SabitTanitimlar.WS.CVt
{
    public class VtSbtYonSemaPersonel : IVtObje
    {
        #region IVtObje Members

        public VtObje DorlezaVtObje()
        {
            VtTable vtTable = new VtTable { ObjeAd = "SBTYONSEMAPERSONEL" };

            // SBTYONSEMAID, SIRA and BVKSICILID are kept in locals because the indexes and foreign
            // keys below reuse the same column objects. All three are required.
            VtKolon sbtYonSemaId = new VtKolonNumber { ColumnName = "SBTYONSEMAID", Precision = 18, NotNull = true };
            vtTable.Kolonlar.Add(sbtYonSemaId);

            VtKolon sira = new VtKolonNumber { ColumnName = "SIRA", Precision = 18, NotNull = true };
            vtTable.Kolonlar.Add(sira);

            VtKolon bvkSicilId = new VtKolonNumber { ColumnName = "BVKSICILID", Precision = 18, NotNull = true };
            vtTable.Kolonlar.Add(bvkSicilId);
            // The Precision 2 flag columns accept values up to 99 and may be null. The two date
            // columns carry no NotNull either.
            vtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "HARCAMAYETKILISI",Precision = 2 });
            vtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "TASINIRKAYITYETKILISI",Precision = 2 });
            vtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "TASINIRKONTROLYETKILISI",Precision = 2 });
            vtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "YONETICI",Precision = 2 });
            vtTable.Kolonlar.Add(new VtKolonDate { ColumnName = "BASLAMATARIHI" });
            vtTable.Kolonlar.Add(new VtKolonDate { ColumnName = "BITISTARIHI" });
            vtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "PASIF",Precision = 2 });
            vtTable.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "UNVANI", Size = 100 });

            VtIndexObject findSemaId = new VtIndex { Sira = 1, Kolonlar = new List<VtKolon> { sbtYonSemaId } };
            vtTable.Indexler.Add(findSemaId);

            VtIndexObject findbvkId = new VtIndex { Sira = 2, Kolonlar = new List<VtKolon> { bvkSicilId } };
            vtTable.Indexler.Add(findbvkId);

            // Uniqueness spans all three columns, so one BVKSICILID may appear several times under
            // the same SBTYONSEMAID as long as SIRA differs. For example, (1, 1, 40) and (1, 2,
            // 40) can both exist.
            VtIndexObject uindexPrimary = new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { sbtYonSemaId, sira, bvkSicilId } };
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

            VtKisitlama kisitlamaPersonel = new VtKisitlamaForeignKey()
            {
                Sira = 3,
                TabloKolon = bvkSicilId,
                RefTablo = "BVKSICIL",
                RefKolon = "ID"
            };
            vtTable.Kisitlamalar.Add(kisitlamaPersonel);

            // Sira 4 closes the foreign key numbering. SBTYONSEMAID must match an existing
            // SBTYONSEMA.ID, so that row has to exist before a row here can point at it.
            VtKisitlama kisitlamaSbtSema = new VtKisitlamaForeignKey()
            {
                Sira = 4,
                TabloKolon = sbtYonSemaId,
                RefTablo = "SBTYONSEMA",
                RefKolon = "ID"
            };
            vtTable.Kisitlamalar.Add(kisitlamaSbtSema);

            return vtTable;
        }

        #endregion
    }
}
