/*
 * Describes the SBTMAHALLECSBMFIYATLARI table for IVtObje, which holds one FIYATI per NUMCSBMID
 * and YILI. That pair is made unique, NUMCSBMID must exist in NUMCSBM.ID, and the record-user
 * columns reference SERVISKULLANICI.ID.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace SabitTanitimlar.WS.CVt
{
    public class VtSbtMahalleCsbmFiyatlari : IVtObje
    {
        #region IVtObje Members

        public VtObje DorlezaVtObje()
        {
            VtTable vtTable = new VtTable { ObjeAd = "SBTMAHALLECSBMFIYATLARI" };

            VtKolon yili = new VtKolonNumber { ColumnName = "YILI", Precision = 4, NotNull = true };
            vtTable.Kolonlar.Add(yili);

            VtKolon csbmId = new VtKolonNumber { ColumnName = "NUMCSBMID", Precision = 18, NotNull = true };
            vtTable.Kolonlar.Add(csbmId);

            // Precision 18 with scale 5 leaves 13 digits before the decimal point and 5 after, so
            // a value such as 1234.56789 fits exactly. FIYATI has no NotNull, so it may be null.
            vtTable.Kolonlar.Add(new VtKolonNumber { ColumnName = "FIYATI", Precision = 18, Scale = 5 });

            // The composite unique index rejects a second row with the same YILI and NUMCSBMID.
            // One NUMCSBMID may still appear once for each distinct YILI.
            VtIndexObject uindexCsbmYili = new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { yili, csbmId } };
            vtTable.Indexler.Add(uindexCsbmYili);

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

            // Sira 3 continues the foreign key numbering after the two record-user keys.
            VtKisitlama kisitlamaCsbmTable = new VtKisitlamaForeignKey()
            {
                Sira = 3,
                TabloKolon = csbmId,
                RefTablo = "NUMCSBM",
                RefKolon = "ID"
            };
            vtTable.Kisitlamalar.Add(kisitlamaCsbmTable);

            return vtTable;
        }

        #endregion
    }
}
