/*
 * Describes the REKLAMTHKKESDETAY table as a VtTable: the columns are declared first, and the
 * foreign key constraints are added afterwards. Two of those constraints point at columns picked
 * from the column list by position. The method keeps no state and builds a new definition on each
 * call.
 */
namespace Reklam.WS.CVt
{
    using BelmeRo.Lib.Vt;

    public class VtReklamThkKesDetay : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // The 18,2 number columns hold up to 16 digits before the decimal point and 2 after.
            // YILI and TAKSITNO allow at most 4 digits, so values up to 9999, and TAHAKKUKBUGUNMU
            // allows a single digit. Only BVKKESKAPSAMREKLAMID and YILI are declared not null.
            VtTable vt = new VtTable
            {
                ObjeAd = "REKLAMTHKKESDETAY",

                Kolonlar =
                {
                    new VtKolonNumber { ColumnName = "BVKKESKAPSAMREKLAMID", Precision = 18, NotNull = true},
                    new VtKolonNumber { ColumnName = "BVKTAHAKKUKBASLIKID", Precision = 18},
                    new VtKolonNumber { ColumnName = "BVKTAHAKKUKDETAYID", Precision = 18},
                    new VtKolonNumber { ColumnName = "BVKBEYANID", Precision = 18},
                    new VtKolonNumber { ColumnName = "SBTVERGIKALEMIID", Precision = 18},
                    new VtKolonNumber { ColumnName = "BEYANANAGELIRMI", Precision = 18},

                    new VtKolonNumber { ColumnName = "YILI", Precision = 4, NotNull = true},
                    new VtKolonDate { ColumnName = "TAHAKKUKTARIHI"},
                    new VtKolonVarChar2 { ColumnName = "VERGIADI", Size = 50},

                    new VtKolonNumber { ColumnName = "TAKSITNO", Precision = 4},
                    new VtKolonDate { ColumnName = "VADETARIHI"},
                    new VtKolonNumber { ColumnName = "MATRAH", Precision = 18, Scale = 2},
                    new VtKolonNumber { ColumnName = "CARPAN", Precision = 18, Scale = 2},
                    new VtKolonNumber { ColumnName = "BOLEN", Precision = 18, Scale = 2},
                    new VtKolonNumber { ColumnName = "TUTAR", Precision = 18, Scale = 2},
                    new VtKolonNumber { ColumnName = "KDVORANI", Precision = 18, Scale = 2},

                    new VtKolonVarChar2 { ColumnName = "KDVDURUMU", Size = 50},
                    new VtKolonNumber { ColumnName = "KDVTUTARI", Precision = 18, Scale = 2},
                    new VtKolonNumber { ColumnName = "TOPLAM", Precision = 18, Scale = 2},
                    new VtKolonNumber { ColumnName = "IPTAL", Precision = 18, Scale = 2},
                    new VtKolonNumber { ColumnName = "TAHSILAT", Precision = 18, Scale = 2},
                    
                    new VtKolonNumber { ColumnName = "TAHAKKUKNO", Precision = 18},
                    new VtKolonNumber { ColumnName = "TAHAKKUKBUGUNMU", Precision = 1}

                }
            };

            // The first two keys use the record user columns exposed by vt itself, not entries
            // from Kolonlar, and both reference SERVISKULLANICI.ID. Sira gives each constraint its
            // order number from 1 to 4.
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = vt.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID"});
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = vt.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID"});
            // Kolonlar is indexed in declaration order, so index 0 is BVKKESKAPSAMREKLAMID and
            // index 4 is SBTVERGIKALEMIID. Inserting or moving a column above them would silently
            // point these keys at a different column.
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = vt.Kolonlar[0], RefTablo = "BVKKESKAPSAMREKLAM", RefKolon = "ID"});
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 4, TabloKolon = vt.Kolonlar[4], RefTablo = "SBTVERGIKALEMI", RefKolon = "ID" });

            return vt;
        }
    }
}
