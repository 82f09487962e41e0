/*
 * Describes the GENTHKHASARBEDELIDETAY table as a VtTable. DorlezaVtObje creates a new table, adds
 * its columns in order, and then adds foreign-key constraints that point at some of those same
 * column objects. The class has no fields, so each call returns a new, independent description.
 * Two locals capture column objects as they are added, so the constraints at the end can reuse the
 * exact instances.
 */
namespace GenThk.WS.CVt
{
    using BelmeRo.Lib.Vt;
    public class VtGenThkHasarBedeliDetay : IVtObje
    {
        /// <summary>
        /// Implements IVtObje by returning the built VtTable typed as VtObje.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            var tablo = new VtTable();

            #region Tablo

            tablo.ObjeAd = "GENTHKHASARBEDELIDETAY";

            #endregion

            #region Kolon

            // Constraints hold VtKolon objects rather than column names, so these locals must be
            // the same instances that are added to Kolonlar below.
            VtKolon kolonHasarBedeli, kolonVergiKalemi;

            #region GENTHKHASARBEDELIID

            // This is the only column in this table marked NotNull, so every detail row must carry
            // a value, and constraint 3 requires that value to exist as an ID in
            // GENTHKHASARBEDELI.
            tablo.Kolonlar.Add(kolonHasarBedeli = new VtKolonNumber
            {
                ColumnName = "GENTHKHASARBEDELIID",
                Precision = 18,
                NotNull = true,
            });

            #endregion

            #region BVKTAHAKKUKBASLIKID

            // This column and the next two ID columns have no NotNull flag and no foreign key in
            // this method, so nothing here ties them to another table.
            tablo.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "BVKTAHAKKUKBASLIKID",
                Precision = 18,
            });

            #endregion

            #region BVKTAHAKKUKDETAYID

            tablo.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "BVKTAHAKKUKDETAYID",
                Precision = 18,
            });

            #endregion

            #region BVKBEYANID

            tablo.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "BVKBEYANID",
                Precision = 18,
            });

            #endregion

            #region SBTVERGIKALEMIID

            // Assigned to kolonVergiKalemi so constraint 4 can point at it; unlike the parent ID,
            // it is not marked NotNull.
            tablo.Kolonlar.Add(kolonVergiKalemi = new VtKolonNumber
            {
                ColumnName = "SBTVERGIKALEMIID",
                Precision = 18,
            });

            #endregion

            #region BEYANANAGELIRMI

            tablo.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "BEYANANAGELIRMI",
                Precision = 18,
            });

            #endregion

            #region SIRA

            tablo.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "SIRA",
                Precision = 18,
            });

            #endregion

            #region TAHAKKUKTARIHI

            tablo.Kolonlar.Add(new VtKolonDate
            {
                ColumnName = "TAHAKKUKTARIHI",
            });

            #endregion

            #region VERGIADI

            tablo.Kolonlar.Add(new VtKolonVarChar2
            {
                ColumnName = "VERGIADI",
                Size = 50,
            });

            #endregion

            #region TAKSITNO

            // In the usual precision sense, precision 4 caps this at four digits, for example
            // 9999.
            tablo.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "TAKSITNO",
                Precision = 4,
            });

            #endregion

            #region VADETARIHI

            tablo.Kolonlar.Add(new VtKolonDate
            {
                ColumnName = "VADETARIHI",
            });

            #endregion

            #region MATRAH

            // This and the amount columns after it use precision 18 with scale 2: two digits after
            // the decimal point and, in the usual precision/scale sense, up to 16 before it.
            tablo.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "MATRAH",
                Precision = 18,
                Scale = 2,
            });

            #endregion

            #region CARPAN

            tablo.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "CARPAN",
                Precision = 18,
                Scale = 2,
            });

            #endregion

            #region BOLEN

            tablo.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "BOLEN",
                Precision = 18,
                Scale = 2,
            });

            #endregion

            #region TUTAR

            tablo.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "TUTAR",
                Precision = 18,
                Scale = 2,
            });

            #endregion

            #region KDVORANI

            tablo.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "KDVORANI",
                Precision = 18,
                Scale = 2,
            });

            #endregion

            #region KDVDURUMU

            tablo.Kolonlar.Add(new VtKolonVarChar2
            {
                ColumnName = "KDVDURUMU",
                Size = 50,
            });

            #endregion

            #region KDVTUTARI

            tablo.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "KDVTUTARI",
                Precision = 18,
                Scale = 2,
            });

            #endregion

            #region TOPLAM

            tablo.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "TOPLAM",
                Precision = 18,
                Scale = 2,
            });

            #endregion

            #region IPTAL

            // IPTAL uses the same 18,2 shape as the amount columns around it, not the one-digit
            // shape of TAHAKKUKBUGUNMU.
            tablo.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "IPTAL",
                Precision = 18,
                Scale = 2,
            });

            #endregion

            #region TAHSILAT

            tablo.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "TAHSILAT",
                Precision = 18,
                Scale = 2,
            });

            #endregion

            #region TAHAKKUKNO

            tablo.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "TAHAKKUKNO",
                Precision = 18,
            });

            #endregion

            #region TAHAKKUKBUGUNMU

            // Precision 1 leaves room for a single digit.
            tablo.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "TAHAKKUKBUGUNMU",
                Precision = 1,
            });

            #endregion

            #endregion

            #region Kisitlama

            // Constraints 1 and 2 link the user columns exposed by the table object itself
            // (IlkKayitKullaniciId, SonKayitKullaniciId) to SERVISKULLANICI.ID; those columns are
            // not among the ones added in this method.
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 1,
                TabloKolon = tablo.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = tablo.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });
            // Sira numbers the constraints 1 to 4 in the order they are added.
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 3,
                TabloKolon = kolonHasarBedeli,
                RefTablo = "GENTHKHASARBEDELI",
                RefKolon = "ID"
            });
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey
            {
                Sira = 4,
                TabloKolon = kolonVergiKalemi,
                RefTablo = "SBTVERGIKALEMI",
                RefKolon = "ID"
            });

            #endregion

            // Only the in-memory description is returned; nothing in this method touches a
            // database.
            return tablo;
        }
    }
}
