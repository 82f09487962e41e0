/*
 * Describes the EBYSSDP table as a VtTable object; VtOlustur.GetVtHazirla adds it to its list, and
 * GetVtOlustur passes that list to VtIslem.VtObjeOlustur. DorlezaVtObje adds the columns in a
 * fixed order. It then adds a unique index on TAMKODU and two foreign keys to SERVISKULLANICI.ID.
 * The foreign key source columns come from properties of the table object itself, not from the
 * Kolonlar entries added here.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace Ebys.WS.CVt
{
    public class VtEbysSdp : IVtObje
    {
        /// <summary>
        /// Builds a new VtTable on every call, so each caller gets its own description object.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            var sdp = new VtTable { ObjeAd = "EBYSSDP" };
            // Of all the columns added in this method, only KODU sets NotNull.
            VtKolon koduKolon = new VtKolonNumber { ColumnName = "KODU", Precision = 18, NotNull = true };
            VtKolon parentKolon = new VtKolonNumber { ColumnName = "PARENTID", Precision = 18 };
            VtKolon adiKolon = new VtKolonVarChar2 { ColumnName = "ADI", Size = 150 };
            sdp.Kolonlar.Add(koduKolon);
            sdp.Kolonlar.Add(parentKolon);
            sdp.Kolonlar.Add(adiKolon);
            sdp.Kolonlar.Add(new VtKolonNumber { ColumnName = "SEVIYEKODU", Precision = 18 });
            // Kept in a local because the unique index below reuses this same VtKolon instance.
            VtKolon tamKoduKolon = new VtKolonVarChar2 { ColumnName = "TAMKODU", Size = 50 };
            sdp.Kolonlar.Add(tamKoduKolon);
            sdp.Kolonlar.Add(new VtKolonNumber() { ColumnName = "ISLEMKODU", Precision = 2 });
            sdp.Kolonlar.Add(new VtKolonNumber() { ColumnName = "ANAISLEM", Precision = 2 });
            sdp.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TUR", Precision = 2 });
            sdp.Kolonlar.Add(new VtKolonNumber() { ColumnName = "PASIF", Precision = 2 });
            sdp.Kolonlar.Add(new VtKolonDate() { ColumnName = "ACILISTARIHI" });
            sdp.Kolonlar.Add(new VtKolonDate() { ColumnName = "KAPANISTARIHI" });
            sdp.Kolonlar.Add(new VtKolonNumber() { ColumnName = "SAKLAMAKODU", Precision = 2 });
            sdp.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TASFIYEISLEMKODU", Precision = 2 });
            sdp.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BIRIMDESAKLAMASURESI", Precision = 4 });
            sdp.Kolonlar.Add(new VtKolonNumber() { ColumnName = "KURUMDASAKLAMASURESI", Precision = 4 });
            sdp.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "GEREKCE", Size = 3500 });
            sdp.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "YASALDAYANAK", Size = 3500 });
            sdp.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ACIKLAMA", Size = 3500 });
            sdp.Kolonlar.Add(new VtKolonNumber() { ColumnName = "AKTIFSIRA", Precision = 2 });
            // The index covers TAMKODU alone, so no two rows may share a TAMKODU value. KODU gets
            // no index in this method.
            VtIndexObject index = new VtUIndex
            {
                Sira = 1,
                Kolonlar = new List<VtKolon>() { tamKoduKolon },
            };
            sdp.Indexler.Add(index);

            // Sira numbers the two keys 1 and 2. The source columns are IlkKayitKullaniciId and
            // SonKayitKullaniciId, taken from the table object rather than from Kolonlar.
            VtKisitlama fk0 = new VtKisitlamaForeignKey
            {
                Sira = 1,
                TabloKolon = sdp.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID",
            };
            sdp.Kisitlamalar.Add(fk0);
            VtKisitlama fk1 = new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = sdp.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID",
            };
            sdp.Kisitlamalar.Add(fk1);
            return sdp;
        }
    }
}
