/*
 * Describes a file archive table, named with the DORLEZADOC schema prefix, as a VtTable object.
 * The method adds the columns in a fixed order, then adds two foreign keys that point the record's
 * first-user and last-user columns at SERVISKULLANICI.ID. No SQL runs here.
 */
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    /// <summary>
    /// Defines the archived file table in the DORLEZADOC schema, holding each file's identity, name
    /// parts, size, location and binary content.
    /// </summary>
    public class VtDjaArsivDosyalar : IVtObje
    {
        /// <summary>
        /// Builds a new VtTable on every call, so each caller gets its own column and constraint
        /// lists.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            VtTable VtTable = new VtTable
            {
                ObjeAd = "DORLEZADOC.EBYSDJADOSYALAR"
            };
            {
                // Only BELGEGUID, BELGEID and TABLO are declared NOT NULL. A row must therefore
                // name its document and table, while every file detail, including the content, may
                // be left empty.
                VtTable.Kolonlar.Add(new VtKolonVarChar2()
                {
                    ColumnName = "BELGEGUID",
                    NotNull = true,
                    Size = 254
                });

                VtTable.Kolonlar.Add(new VtKolonNumber()
                {
                    ColumnName = "BELGEID",
                    Precision = 18,
                    NotNull = true
                });

                VtKolonVarChar2 TABLO = new VtKolonVarChar2()
                {
                    ColumnName = "TABLO",
                    Size = 150,
                    NotNull = true
                };
                VtTable.Kolonlar.Add(TABLO);

                VtTable.Kolonlar.Add(new VtKolonVarChar2()
                {
                    ColumnName = "DOSYAADI",
                    Size = 250
                });

                VtTable.Kolonlar.Add(new VtKolonVarChar2()
                {
                    ColumnName = "DOSYATAMADI",
                    Size = 250
                });

                VtTable.Kolonlar.Add(new VtKolonVarChar2()
                {
                    ColumnName = "UZANTI",
                    Size = 10
                });

                VtTable.Kolonlar.Add(new VtKolonDate()
                {
                    ColumnName = "ISLEMTARIHI"
                });

                // BOYUT is a NUMBER with precision 18, so it holds values of up to 18 significant
                // digits.
                VtTable.Kolonlar.Add(new VtKolonNumber()
                {
                    ColumnName = "BOYUT",
                    Precision = 18
                });

                VtTable.Kolonlar.Add(new VtKolonVarChar2()
                {
                    ColumnName = "PATH",
                    Size = 250
                });

                // ICERIK is a BLOB column for the binary content itself.
                VtTable.Kolonlar.Add(new VtKolonBlob()
                {
                    ColumnName = "ICERIK"
                });

                // The signature of the content, which DosyaKlasorOlustur writes next to the file
                // and DosyaDoldur returns in place of it.
                VtTable.Kolonlar.Add(new VtKolonBlob()
                {
                    ColumnName = "IMZAICERIK"
                });
            };
            {
                // This second brace block is only a scope. Splitting the columns across blocks
                // does not change their order, which follows the Add calls.
                VtTable.Kolonlar.Add(new VtKolonVarChar2()
                {
                    ColumnName = "ACIKLAMA",
                    Size = 250
                });

                // IPTAL is NUMBER(1), so it fits a single digit such as a 0/1 flag.
                VtTable.Kolonlar.Add(new VtKolonNumber()
                {
                    ColumnName = "IPTAL",
                    Precision = 1
                });

                // ARSIVPATH allows 1000 characters, four times the 250 allowed for PATH.
                VtTable.Kolonlar.Add(new VtKolonVarChar2()
                {
                    ColumnName = "ARSIVPATH",
                    Size = 1000
                });

            };
            //FOREIGN KEYS
            VtKisitlamaForeignKey VtKisitlamaIlkId = new VtKisitlamaForeignKey
            {
                Sira = 1,
                TabloKolon = VtTable.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            // Sira numbers the constraints, and the two user-column keys take 1 and 2.
            VtTable.Kisitlamalar.Add(VtKisitlamaIlkId);

            VtKisitlamaForeignKey VtKisitlamaSonId = new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = VtTable.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            VtTable.Kisitlamalar.Add(VtKisitlamaSonId);
            return VtTable;
        }
    }
}
