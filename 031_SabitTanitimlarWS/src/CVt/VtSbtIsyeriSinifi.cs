/*
 * Describes the SBTISYERISINIFI table for IVtObje: a required 18-digit KODU and a 200-character
 * ADI. KODU is made unique, ADI gets a non-unique lookup index, and the two record-user columns
 * are tied to SERVISKULLANICI.ID.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace SabitTanitimlar.WS.CVt
{
    public class VtSbtIsyeriSinifi : IVtObje
    {
        #region IVtObje Members

        public VtObje DorlezaVtObje()
        {
            VtTable vtTable = new VtTable { ObjeAd = "SBTISYERISINIFI" };

            VtKolon numKodu = new VtKolonNumber { ColumnName = "KODU", Precision = 18, NotNull = true };
            vtTable.Kolonlar.Add(numKodu);
            VtKolon adi = new VtKolonVarChar2 { ColumnName = "ADI", Size = 200 };
            vtTable.Kolonlar.Add(adi);

            VtIndexObject uindexById = new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { numKodu } };
            vtTable.Indexler.Add(uindexById);

            // ADI gets a plain VtIndex, so repeated names stay allowed. It shares Sira 1 with the
            // unique index, since unique and plain indexes are numbered separately in these
            // definitions.
            VtIndexObject uindexByName = new VtIndex { Sira = 1, Kolonlar = new List<VtKolon> { adi } };
            vtTable.Indexler.Add(uindexByName);


            #region Kisitlamalar

            // Both keys reference columns that VtTable supplies, not columns added to Kolonlar
            // above.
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
            #endregion

            return vtTable;
        }

        #endregion
    }
}
