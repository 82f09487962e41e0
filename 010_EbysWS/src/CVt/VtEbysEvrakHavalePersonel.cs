/*
 * Builds the description of the EBYSEVRAKHAVALEPERSONEL table as a VtTable. It has the same
 * sending-unit, document and date fields as the institution routing table, but the target is a
 * person. It adds personnel, status, approval and signing columns. Indexes cover the document, the
 * sending unit and the person. Foreign keys tie the record users, the person, the unit and the
 * document to their tables. Each call to DorlezaVtObje returns a new object.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    public class VtEbysEvrakHavalePersonel : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var yeniTbl = new VtTable { ObjeAd = "EBYSEVRAKHAVALEPERSONEL" };
            // IMZAPARAF is added before the id columns, so it comes first in Kolonlar. The list
            // keeps the order in which columns are added.
            yeniTbl.Kolonlar.Add(new VtKolonNumber { ColumnName = "IMZAPARAF", Precision = 2 });
            var kolonEbysEvrakId = new VtKolonNumber { ColumnName = "EBYSEVRAKID", Precision = 18, NotNull = true };
            yeniTbl.Kolonlar.Add(kolonEbysEvrakId);
            var kolonHavaleEdenBirimId = new VtKolonNumber { ColumnName = "HAVALEEDENBIRIMID", Precision = 18, NotNull = true };
            yeniTbl.Kolonlar.Add(kolonHavaleEdenBirimId);
            // EBYSPERSONELID replaces the institution column of the institution routing table. It
            // is held in a local so that index 5 and foreign key 3 reference this exact column
            // object.
            var kolonEbysPersonelId = new VtKolonNumber { ColumnName = "EBYSPERSONELID", Precision = 18, NotNull = true };
            yeniTbl.Kolonlar.Add(kolonEbysPersonelId);
            // PERSONELBIRIMID is only 10 digits and has no index or foreign key. It is stored as a
            // plain value, unlike the 18-digit HAVALEEDENBIRIMID, which must match an EBYSBIRIM
            // row.
            yeniTbl.Kolonlar.Add(new VtKolonNumber { ColumnName = "PERSONELBIRIMID", Precision = 10 });
            yeniTbl.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "PERSONELBIRIMADI", Size = 50 });
            yeniTbl.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "PARAFUNVANI", Size = 50 });
            yeniTbl.Kolonlar.Add(new VtKolonDate { ColumnName = "HAVALETARIHI" });
            yeniTbl.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "HAVALESAAT", Size = 10 });
            yeniTbl.Kolonlar.Add(new VtKolonNumber { ColumnName = "GEREGIBILGI", Precision = 2 });
            var kolonHavaleAciklamasi = new VtKolonVarChar2 { ColumnName = "HAVALEACIKLAMASI", Size = 3000 };
            yeniTbl.Kolonlar.Add(kolonHavaleAciklamasi);
            yeniTbl.Kolonlar.Add(new VtKolonNumber { ColumnName = "TUR", Precision = 2 });
            yeniTbl.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "TURACIKLAMA", Size = 20 });
            yeniTbl.Kolonlar.Add(new VtKolonNumber { ColumnName = "IMZATUR", Precision = 2 });
            yeniTbl.Kolonlar.Add(new VtKolonNumber { ColumnName = "IADEGOSTERME", Precision = 2 });
            yeniTbl.Kolonlar.Add(new VtKolonNumber { ColumnName = "SIRA", Precision = 2 });
            yeniTbl.Kolonlar.Add(new VtKolonNumber { ColumnName = "DURUMU", Precision = 2 });
            // The user and personnel id columns in the status and approval groups are 18 digits
            // wide, like the keyed ids. They are nullable and carry no constraint, so a row can
            // exist before any status change or approval is recorded.
            yeniTbl.Kolonlar.Add(new VtKolonNumber { ColumnName = "DURUMUKULLANICIID", Precision = 18 });
            yeniTbl.Kolonlar.Add(new VtKolonDate { ColumnName = "DURUMTARIH" });
            yeniTbl.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "DURUMSAAT", Size = 10 });
            yeniTbl.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "IADEACIKLAMASI", Size = 250 });
            yeniTbl.Kolonlar.Add(new VtKolonNumber { ColumnName = "DURUMUDEGISTIRENPERID", Precision = 18 });
            yeniTbl.Kolonlar.Add(new VtKolonNumber { ColumnName = "ONAYAGONDER", Precision = 2 });
            yeniTbl.Kolonlar.Add(new VtKolonNumber { ColumnName = "ONAYAGONDERENKULLANICIID", Precision = 18 });
            yeniTbl.Kolonlar.Add(new VtKolonDate { ColumnName = "ONAYAGONDERMETARIH" });
            yeniTbl.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ONAYAGONDERMESAAT", Size = 10 });
            yeniTbl.Kolonlar.Add(new VtKolonNumber { ColumnName = "KONTROL", Precision = 2 });
            yeniTbl.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "IMZALOGACIKLAMA", Size = 500 });

            // Each index covers a single column. Lookups by document, by sending unit or by person
            // can each use their own index.
            yeniTbl.Indexler.Add(new VtIndex { Sira = 2, Kolonlar = new List<VtKolon> { kolonEbysEvrakId } });
            // Index 3 is on the sending unit; Sira 4 is not used.
            yeniTbl.Indexler.Add(new VtIndex { Sira = 3, Kolonlar = new List<VtKolon> { kolonHavaleEdenBirimId } });
            yeniTbl.Indexler.Add(new VtIndex { Sira = 5, Kolonlar = new List<VtKolon> { kolonEbysPersonelId } });

            // Constraints 1 and 2 use the table object's IlkKayitKullaniciId and
            // SonKayitKullaniciId columns, not columns defined above. Constraints 3 to 5 reference
            // the NotNull id columns, so every row must point at an existing person, unit and
            // document.
            yeniTbl.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = yeniTbl.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            yeniTbl.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = yeniTbl.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            yeniTbl.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = kolonEbysPersonelId, RefTablo = "EBYSPERSONEL", RefKolon = "ID" });
            yeniTbl.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 4, TabloKolon = kolonHavaleEdenBirimId, RefTablo = "EBYSBIRIM", RefKolon = "ID" });
            yeniTbl.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 5, TabloKolon = kolonEbysEvrakId, RefTablo = "EBYSEVRAK", RefKolon = "ID" });

            return yeniTbl;
        }
    }
}
