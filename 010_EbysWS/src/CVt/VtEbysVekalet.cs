/*
 * Describes a database table named EBYSVEKALET as a VtTable. Three of its columns are kept in
 * locals and the rest are added inline. It then adds five numbered foreign keys: two to
 * SERVISKULLANICI from columns VtTable provides, and three from those locals to EBYSPERSONEL and
 * SERVISKULLANICI. The table is returned through the IVtObje method.
 */
using BelmeRo.Lib.Vt;


namespace Ebys.WS.CVt
{
    public class VtEbysVekalet : IVtObje
    {

        #region IVtObje Members

        public VtObje DorlezaVtObje()
        {
            VtTable result_table = new VtTable();
            result_table.ObjeAd = "EBYSVEKALET";

            // Columns that later become foreign-key sources are held in locals, so the same
            // instance is both added to Kolonlar and passed as TabloKolon below.
            VtKolon veren_personel_id = new VtKolonNumber() { ColumnName = "VERENPERSONELID", Precision = 18, NotNull = true };
            result_table.Kolonlar.Add(veren_personel_id);
            VtKolon alan_personel_id = new VtKolonNumber() { ColumnName = "ALANPERSONELID", Precision = 18, NotNull = true };
            result_table.Kolonlar.Add(alan_personel_id);
            // VERENPERSONELBIRIMID is NOT NULL like the ids around it, but no foreign key is added
            // for it.
            result_table.Kolonlar.Add(new VtKolonNumber() { ColumnName = "VERENPERSONELBIRIMID", Precision = 18, NotNull = true });
            VtKolon vekalet_veren_kullanici_id = new VtKolonNumber() { ColumnName = "VEKALETVERENKULLANICIID", Precision = 18, NotNull = true };
            result_table.Kolonlar.Add(vekalet_veren_kullanici_id);
            // Each moment is split into a date column and a 10-character VARCHAR2 for its time, so
            // BASLAMATARIHI pairs with BASLAMASAATI, BITISTARIHI with BITISSAATI, and so on. None
            // of these columns are NOT NULL.
            result_table.Kolonlar.Add(new VtKolonDate() { ColumnName = "BASLAMATARIHI" });
            result_table.Kolonlar.Add(new VtKolonDate() { ColumnName = "BITISTARIHI" });
            result_table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "BASLAMASAATI", Size = 10 });
            result_table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "BITISSAATI", Size = 10 });
            result_table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ACIKLAMA", Size = 250 });
            result_table.Kolonlar.Add(new VtKolonDate() { ColumnName = "IPTALTARIHI" });
            result_table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "IPTALSAATI", Size = 10 });
            result_table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "IPTALACIKLAMA", Size = 250 });

            result_table.Kolonlar.Add(new VtKolonDate() { ColumnName = "GORMETARIHI" });
            result_table.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "GORMESAATI", Size = 10 });

            // Sira runs from 1 to 5 in the order the keys are added. Keys 3 and 4 both point at
            // EBYSPERSONEL.ID, each from a different column.
            result_table.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = result_table.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            result_table.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = result_table.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            result_table.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 3, TabloKolon = veren_personel_id, RefTablo = "EBYSPERSONEL", RefKolon = "ID" });
            result_table.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 4, TabloKolon = alan_personel_id, RefTablo = "EBYSPERSONEL", RefKolon = "ID" });
            result_table.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 5, TabloKolon = vekalet_veren_kullanici_id, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });

            return result_table;
        }

        #endregion
    }
}
