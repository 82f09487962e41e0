/*
 * Builds an in-memory description of the BVKTEBLIGATKULPARAMETRE table as a VtTable and returns it
 * through the IVtObje method DorlezaVtObje. The method adds scalar columns, then blob columns,
 * then one unique index and three foreign keys, all to collections on the same VtTable. The two
 * key columns are held in local variables because the index and a foreign key refer to those same
 * column objects rather than to column names. The audit user columns used by two of the foreign
 * keys come from the VtTable itself, not from the column list built here.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using Oracle.DataAccess.Client;


namespace Tebligat.WS.CVt
{
    /// <summary>
    /// BVKTebligatKullaniciParametre tablosu
    /// </summary>
    public class VtBvkTebligatKullaniciParametre : IVtObje
    {
        /// <summary>
        /// VtTable nesnesi olarak objeyi üretir
        /// </summary>
        /// <returns></returns>
        public VtObje DorlezaVtObje()
        {
            // A new VtTable is created on every call, so each caller gets its own object to change
            // without affecting others.
            VtTable objeVt = new VtTable { ObjeAd = "BVKTEBLIGATKULPARAMETRE" };

            #region Kolonlar
            // Both key columns are NotNull, and together with the unique index below this allows
            // at most one row per BELGETIPI and SERVISKULLANICIID pair.
            var BelgeTipi = new VtKolonNumber { ColumnName = "BELGETIPI", Precision = 3, NotNull = true };
            objeVt.Kolonlar.Add(BelgeTipi);

            // Precision 5 limits the id to five digits, so values up to 99999 fit; foreign key 3
            // also ties this column to SERVISKULLANICI.ID.
            var ServisKullaniciId = new VtKolonNumber { ColumnName = "SERVISKULLANICIID", Precision = 5, NotNull = true };
            objeVt.Kolonlar.Add(ServisKullaniciId);

            // None of the text columns sets NotNull, so they stay nullable; Size sets each length
            // limit.
            objeVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "MUDURLUK", Size = 250 });
            objeVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "TURU", Size = 250 });
            objeVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "DUZENLEYEN", Size = 50 });
            objeVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "DUZENLEYENUNVAN", Size = 50 });
            objeVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "TEBLIGEDEN", Size = 50 });
            objeVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "TEBLIGEDENUNVAN", Size = 50 });
            objeVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ONAYLAYAN", Size = 50 });
            objeVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ONAYLAYANUNVAN", Size = 50 });
            // ACIKLAMA1, at 3000, is the widest text column in the table.
            objeVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ACIKLAMA1", Size = 3000 });
            objeVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "NOKTAVURUSLUYAZICI", Size = 100 });
            // Six numbered signature slots follow, each a pair of name and title columns of 50
            // each.
            objeVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "IMZA1ADSOYAD", Size = 50 });
            objeVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "IMZA1UNVAN", Size = 50 });
            objeVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "IMZA2ADSOYAD", Size = 50 });
            objeVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "IMZA2UNVAN", Size = 50 });
            objeVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "IMZA3ADSOYAD", Size = 50 });
            objeVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "IMZA3UNVAN", Size = 50 });
            objeVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "IMZA4ADSOYAD", Size = 50 });
            objeVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "IMZA4UNVAN", Size = 50 });
            objeVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "IMZA5ADSOYAD", Size = 50 });
            objeVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "IMZA5UNVAN", Size = 50 });
            objeVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "IMZA6ADSOYAD", Size = 50 });
            objeVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "IMZA6UNVAN", Size = 50 });
            objeVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "TAHMEMURADSOYAD", Size = 50 });
            objeVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "TAHMEMURUNVAN", Size = 50 });
            objeVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "TAHSEFIADSOYAD", Size = 50 });
            objeVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "TAHSEFIUNVANI", Size = 50 });
            objeVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "MUDURADSOYAD", Size = 50 });
            objeVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "MUDURUNVANI", Size = 50 });
            objeVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "MALIHIZMUDURADSOYAD", Size = 50 });
            objeVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "MALIHIZMUDURUNVANI", Size = 50 });
            objeVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ZARFICERIKADI", Size = 250 });
            objeVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ILETISIMBILGILERI", Size = 1000 });
            objeVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "IBAN1", Size = 100 });
            objeVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "IBAN2", Size = 100 });
            objeVt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "IBAN3", Size = 100 });
            // Unlike the two key numbers, this numeric column is nullable and takes a precision of
            // 18.
            objeVt.Kolonlar.Add(new VtKolonNumber { ColumnName = "ADRESZORUNLUDEGIL", Precision = 18 });

            // Blob columns take no size. The IHBARNAME, ODEMEEMRI and ODEMEYECAGRI groups have
            // four blobs each, BEYANACAGRI and IDARI have two each, and HACIZVARAKASI has one.
            objeVt.Kolonlar.Add(new VtKolonBlob { ColumnName = "IHBARNAMEZARFBLOB" });
            objeVt.Kolonlar.Add(new VtKolonBlob { ColumnName = "IHBARNAMEZARFNORMALBLOB" });
            objeVt.Kolonlar.Add(new VtKolonBlob { ColumnName = "IHBARNAMEFORMBLOB" });
            objeVt.Kolonlar.Add(new VtKolonBlob { ColumnName = "IHBARNAMEFORMOZETBLOB" });
            objeVt.Kolonlar.Add(new VtKolonBlob { ColumnName = "ODEMEEMRIZARFBLOB" });
            objeVt.Kolonlar.Add(new VtKolonBlob { ColumnName = "ODEMEEMRIZARFNORMALBLOB" });
            objeVt.Kolonlar.Add(new VtKolonBlob { ColumnName = "ODEMEEMRIFORMBLOB" });
            objeVt.Kolonlar.Add(new VtKolonBlob { ColumnName = "ODEMEEMRIFORMOZETBLOB" });
            objeVt.Kolonlar.Add(new VtKolonBlob { ColumnName = "ODEMEYECAGRIZARFBLOB" });
            objeVt.Kolonlar.Add(new VtKolonBlob { ColumnName = "ODEMEYECAGRIZARFNORMALBLOB" });
            objeVt.Kolonlar.Add(new VtKolonBlob { ColumnName = "ODEMEYECAGRIFORMBLOB" });
            objeVt.Kolonlar.Add(new VtKolonBlob { ColumnName = "ODEMEYECAGRIFORMOZETBLOB" });
            objeVt.Kolonlar.Add(new VtKolonBlob { ColumnName = "BEYANACAGRIZARFBLOB" });
            objeVt.Kolonlar.Add(new VtKolonBlob { ColumnName = "BEYANACAGRIFORMBLOB" });
            objeVt.Kolonlar.Add(new VtKolonBlob { ColumnName = "IDARIYAZISABLONBLOB" });
            objeVt.Kolonlar.Add(new VtKolonBlob { ColumnName = "IDARIFORMBLOB" });
            objeVt.Kolonlar.Add(new VtKolonBlob { ColumnName = "HACIZVARAKASIFORMBLOB" });
            #endregion

            #region Indexler
            // The index lists the same column instances created above, in the order BelgeTipi then
            // ServisKullaniciId, so a change to either column's definition is seen by the index
            // too.
            VtIndexObject VtIndex1 = new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { BelgeTipi, ServisKullaniciId } };
            objeVt.Indexler.Add(VtIndex1);
            #endregion

            #region Kısıtlamalar
            // IlkKayitKullaniciId is a column supplied by VtTable, and this constraint ties it to
            // SERVISKULLANICI.ID; the Sira values 1 to 3 keep the three constraints distinct and
            // ordered.
            var VtKisitlama1 = new VtKisitlamaForeignKey { Sira = 1, TabloKolon = objeVt.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            objeVt.Kisitlamalar.Add(VtKisitlama1);

            // This does the same for SonKayitKullaniciId, the other audit user column supplied by
            // VtTable.
            var VtKisitlama2 = new VtKisitlamaForeignKey { Sira = 2, TabloKolon = objeVt.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            objeVt.Kisitlamalar.Add(VtKisitlama2);

            // ServisKullaniciId is part of the unique key and also references SERVISKULLANICI.ID,
            // so the same column appears in both the index and a constraint.
            var VtKisitlama3 = new VtKisitlamaForeignKey { Sira = 3, TabloKolon = ServisKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            objeVt.Kisitlamalar.Add(VtKisitlama3);
            #endregion

            // The VtTable is returned as its VtObje base type, which is what the IVtObje method
            // requires.
            return objeVt;
        }

    }
}
