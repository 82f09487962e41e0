/*
 * Builds the EBYSEVRAKIMZAIPTALBILGI table definition. It has four NOT NULL id columns, two
 * date-plus-text-time pairs, a 3000-character text column and a small numeric column. It adds one
 * index on EBYSEVRAKID and the standard two SERVISKULLANICI foreign keys.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    public class VtEbysEvrakImzaIptalBilgi : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable tablo = new VtTable()
            {
                ObjeAd = "EBYSEVRAKIMZAIPTALBILGI",
            };
            // Kept in a variable because the index below must reference this same column object.
            var evrakId = new VtKolonNumber()
            {
                ColumnName = "EBYSEVRAKID",
                Precision = 18,
                NotNull = true
            };
            tablo.Kolonlar.Add(evrakId);
            // Date and time are stored in separate columns, the time as text of up to 10
            // characters. KABULTARIH and KABULSAAT repeat this pattern.
            tablo.Kolonlar.Add(new VtKolonDate()
            {
                ColumnName = "IPTALTARIHI",
            });
            tablo.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "IPTALSAATI",
                Size = 10
            });
            // This id and the next two are NOT NULL, yet only the user columns at the end get
            // foreign-key constraints in this definition.
            var ebysEvrakHavalePersonelId = new VtKolonNumber()
            {
                ColumnName = "EBYSEVRAKHAVALEPERSONELID",
                Precision = 18,
                NotNull = true
            };
            tablo.Kolonlar.Add(ebysEvrakHavalePersonelId);
            var ebysPersonelId = new VtKolonNumber()
            {
                ColumnName = "EBYSPERSONELID",
                Precision = 18,
                NotNull = true
            };
            tablo.Kolonlar.Add(ebysPersonelId);
            var iptalEdenPersonelId = new VtKolonNumber()
            {
                ColumnName = "IPTALEDENPERSONELID",
                Precision = 18,
                NotNull = true
            };
            tablo.Kolonlar.Add(iptalEdenPersonelId);
            tablo.Kolonlar.Add(new VtKolonNumber()
            {
                ColumnName = "KABULKULLANICIID",
                Precision = 18,
            });
            tablo.Kolonlar.Add(new VtKolonDate()
            {
                ColumnName = "KABULTARIH",
            });
            tablo.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "KABULSAAT",
                Size = 10
            });
            tablo.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "IPTALACIKLAMASI",
                Size = 3000
            });
            // Precision 2 with no scale set here.
            tablo.Kolonlar.Add(new VtKolonNumber()
            {
                ColumnName = "GORULDU",
                Precision = 2,
            });


            // This single-column index on EBYSEVRAKID carries Sira 2. It is the only index this
            // definition adds.
            tablo.Indexler.Add(new VtIndex()
            {
                Sira = 2,
                Kolonlar = new List<VtKolon> { evrakId }
            });

            // Uses the same two SERVISKULLANICI keys as the other tables, numbered 1 and 2 through
            // the table's built-in user-id columns.
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey()
            {
                Sira = 1,
                TabloKolon = tablo.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey()
            {
                Sira = 2,
                TabloKolon = tablo.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });

            return tablo;
        }
    }
}
