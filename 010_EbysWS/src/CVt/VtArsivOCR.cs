/*
 * Describes the table DORLEZADOC.EBYSOCR, which stores OCR text as a CLOB against a required
 * archive file ID and a required document ID, with an index on each ID and foreign keys on the
 * record-user columns.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    public class VtArsivOCR : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var vtArsivOCRler = new VtTable
            {
                ObjeAd = "DORLEZADOC.EBYSOCR"
            };

            var kolEbysArsivId = new VtKolonNumber { ColumnName = "EBYSDOSYALARID", Precision = 18, NotNull = true };
            vtArsivOCRler.Kolonlar.Add(kolEbysArsivId);
            var kolEbysEvrakId = new VtKolonNumber { ColumnName = "EBYSEVRAKID", Precision = 18, NotNull = true };
            vtArsivOCRler.Kolonlar.Add(kolEbysEvrakId);
            vtArsivOCRler.Kolonlar.Add(new VtKolonClob { ColumnName = "OCRICERIK" });
            vtArsivOCRler.Indexler.Add(new VtIndex { Sira = 1, Kolonlar = new List<VtKolon> { kolEbysEvrakId } });
            vtArsivOCRler.Indexler.Add(new VtIndex { Sira = 2, Kolonlar = new List<VtKolon> { kolEbysArsivId } });
            // IlkKayitKullaniciId and SonKayitKullaniciId are not added in this method; they come
            // from the VtTable itself. Both are tied to SERVISKULLANICI.ID, while the two ID
            // columns above are only indexed.
            vtArsivOCRler.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = vtArsivOCRler.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            vtArsivOCRler.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = vtArsivOCRler.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });

            return vtArsivOCRler;
        }
    }
}
