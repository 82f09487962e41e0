/*
 * Describes the EMOBBANKASONUC table as a VtTable object: twelve columns added in a fixed order,
 * then two single-column indexes that pick their columns from that list. DorlezaVtObje builds a
 * new table object on every call and keeps no state between calls, so each caller gets its own
 * instance.
 */
using System.Collections.Generic;

using BelmeRo.Lib.Vt;

namespace EMobil.WS.CVt
{
    public class VtEMobBankaSonuc : IVtObje
    {
        /// <summary>
        /// The first four columns and the last four are NotNull. BANKADURUM, KARTNO, DORLEZAMESAJ
        /// and BANKAMESAJ are left without NotNull and may be empty.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            //  TABLO
            VtTable table = new VtTable();
            // ObjeAd is the only place this class sets the table name. The column and index
            // objects below carry no reference to it.
            table.ObjeAd = "EMOBBANKASONUC";
            // KOLONLAR
            table.Kolonlar.Add((new VtKolonVarChar2()
            {
                ColumnName = "DORLEZAREFERANSNO",
                Size = 50,
                NotNull = true
            }));
            // Precision 18 with no Scale set here. This column is also the one the second index
            // picks by position.
            table.Kolonlar.Add((new VtKolonNumber()
            {
                ColumnName = "BVKSICILID",
                Precision = 18,
                NotNull = true
            }));
            table.Kolonlar.Add((new VtKolonVarChar2()
            {
                ColumnName = "ISLEMNO",
                Size = 50,
                NotNull = true
            }));
            // SONUC and BANKADURUM below share precision 4, up to four digits each, but only SONUC
            // is NotNull.
            table.Kolonlar.Add((new VtKolonNumber()
            {
                ColumnName = "SONUC",
                Precision = 4,
                NotNull = true
            }));
            table.Kolonlar.Add((new VtKolonNumber()
            {
                ColumnName = "BANKADURUM",
                Precision = 4
            }));
            table.Kolonlar.Add((new VtKolonVarChar2()
            {
                ColumnName = "KARTNO",
                Size = 50
            }));
            table.Kolonlar.Add((new VtKolonVarChar2()
            {
                ColumnName = "DORLEZAMESAJ",
                Size = 200
            }));
            table.Kolonlar.Add((new VtKolonVarChar2()
            {
                ColumnName = "BANKAMESAJ",
                Size = 200
            }));
            // ISLEMTARIHI is a date column, while SAAT, DAKIKA and SANIYE below are kept as
            // separate number columns rather than inside it.
            table.Kolonlar.Add((new VtKolonDate()
            {
                ColumnName = "ISLEMTARIHI",
                NotNull = true
            }));
            // Precision 2 limits each of these three columns to two digits, so a value such as 100
            // does not fit.
            table.Kolonlar.Add((new VtKolonNumber()
            {
                ColumnName = "SAAT",
                Precision = 2,
                NotNull = true
            }));
            table.Kolonlar.Add((new VtKolonNumber()
            {
                ColumnName = "DAKIKA",
                Precision = 2,
                NotNull = true
            }));
            table.Kolonlar.Add((new VtKolonNumber()
            {
                ColumnName = "SANIYE",
                Precision = 2,
                NotNull = true
            }));

            //  INDEXLER
            VtUIndex index = new VtUIndex();
            index.Sira = 1;
            // These indexes pick their columns by position: [0] is DORLEZAREFERANSNO and [1] is
            // BVKSICILID. Adding or reordering columns above silently points the indexes at other
            // columns.
            index.Kolonlar = new List<VtKolon>() { table.Kolonlar[0] };
            table.Indexler.Add(index);

            // index2 is a plain VtIndex while index above is a VtUIndex. Both carry Sira = 1 and
            // each covers one column.
            VtIndex index2 = new VtIndex();
            index2.Sira = 1;
            index2.Kolonlar = new List<VtKolon>() { table.Kolonlar[1] };
            table.Indexler.Add(index2);

            return table;
        }
    }
}
