/*
 * Defines the EBYSGUVENLIKSEVIYESI table and the SQL that seeds it. VtEbysGuvenlikSeviyesi returns
 * the table description, and VtScEbysGuvenlikSeviyesiInsert returns a script that writes six fixed
 * rows into that table.
 */
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    public class VtScEbysGuvenlikSeviyesiInsert {
        public string Insertsql() {
            // The DELETE runs first inside the same BEGIN...END block, so running the script again
            // replaces rows 1 to 6 instead of adding them twice. SEVIYE falls from 3 for ID 1 to 0
            // for IDs 4 to 6, and SIRA runs from 2 to 7.
            string sql = @"BEGIN
                    DELETE FROM EBYSGUVENLIKSEVIYESI WHERE ID IN (1,2,3,4,5,6);
                    INSERT INTO EBYSGUVENLIKSEVIYESI (ID, ADI, SEVIYE, SIRA) VALUES (1, 'Çok Gizli',3,2);
                    INSERT INTO EBYSGUVENLIKSEVIYESI (ID, ADI, SEVIYE, SIRA) VALUES (2, 'Gizli', 2,3);
                    INSERT INTO EBYSGUVENLIKSEVIYESI (ID, ADI, SEVIYE, SIRA) VALUES (3, 'Hizmete Özel', 1,4);
                    INSERT INTO EBYSGUVENLIKSEVIYESI (ID, ADI, SEVIYE, SIRA) VALUES (4, 'Normal',0,5);
                    INSERT INTO EBYSGUVENLIKSEVIYESI (ID, ADI, SEVIYE, SIRA) VALUES (5, 'Tasnif Dışı', 0,6);
                    INSERT INTO EBYSGUVENLIKSEVIYESI (ID, ADI, SEVIYE, SIRA) VALUES (6, 'Özel',0,7);
                    END;";
            return sql;
        }
    }

    public class VtEbysGuvenlikSeviyesi : IVtObje
    {
        public VtObje DorlezaVtObje()
        {

            VtTable t = new VtTable { ObjeAd = "EBYSGUVENLIKSEVIYESI" };
            t.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ADI", Size = 250 });
            // Precision 3 limits SEVIYE and SIRA to three digits, well above the seeded values of
            // 0 to 3 and 2 to 7.
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "SEVIYE", Precision = 3 });
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "SIRA", Precision = 3 });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = t.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = t.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            return t;
        }
    }
}
