/*
 * Builds the schema for EBYSDJAEVRAK as a VtTable with a long column list, non-unique indexes on
 * four id columns and seven foreign keys. The five required id columns are created first as locals
 * so that each object can be shared between Kolonlar, Indexler and the constraints. Columns used
 * only once are created inline. The returned object holds only the table definition, no rows.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace Ebys.WS.CVt
{
    public class VtEbysDjaEvrak : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // All five ids are NotNull with precision 18, and each gets a foreign key below;
            // arsivKlasorId, belgeTurId, birimId and sdpId also get an index.
            var arsivKlasorId = new VtKolonNumber { ColumnName = "EBYSARSIVKLASORID", Precision = 18, NotNull = true };
            var belgeTurId = new VtKolonNumber { ColumnName = "EBYSBELGETURID", Precision = 18, NotNull = true };
            var birimId = new VtKolonNumber { ColumnName = "EBYSBIRIMID", Precision = 18, NotNull = true };
            var sdpId = new VtKolonNumber { ColumnName = "EBYSSDPID", Precision = 18, NotNull = true };
            // personelId gets a foreign key but no index.
            var personelId = new VtKolonNumber { ColumnName = "EBYSPERSONELID", Precision = 18, NotNull = true };

            // The collection initializer adds the columns in the order written, so the shared
            // locals land at their place in that order. Three VarChar2 columns of size 10 sit
            // beside date columns. The index Sira values are set explicitly as 2, 4, 5 and 6.
            var vt = new VtTable()
            {
                ObjeAd = "EBYSDJAEVRAK",
                Kolonlar =
                    {
                        new VtKolonDate{ ColumnName="ISLEMTARIHI"},
                        new VtKolonVarChar2{ ColumnName="OLUSTURMASAAT",Size=10},
                        new VtKolonVarChar2{ ColumnName="EVRAKGUID",NotNull=true,Size=254},
                        arsivKlasorId,
                        belgeTurId,
                        new VtKolonNumber{ ColumnName="EVRAKTIPI",Precision=2,NotNull=true},
                        birimId,
                        sdpId,
                        personelId,
                        new VtKolonVarChar2{ ColumnName="EBYSKURUMADI",Size=1000},
                        new VtKolonVarChar2{ ColumnName="KONUSU",Size=3900},
                        new VtKolonDate{ ColumnName="EVRAKTARIHI"},
                        new VtKolonVarChar2{ ColumnName="EVRAKNO",Size=20},
                        new VtKolonVarChar2{ ColumnName="OZET",Size=3900},
                        new VtKolonNumber{ ColumnName="GELISTIPI",Precision=5},
                        new VtKolonNumber{ ColumnName="GIZLILIK",Precision=5},
                        new VtKolonNumber{ ColumnName="ACILIYET",Precision=5},
                        new VtKolonNumber{ ColumnName="SAYI",Precision=18},
                        new VtKolonNumber{ ColumnName="SAYIYILI",Precision=18},
                        new VtKolonDate{ ColumnName="SAYITARIHI"},
                        new VtKolonVarChar2{ ColumnName="SAYISAATI",Size=10},
                        new VtKolonNumber{ ColumnName="SAYIALANKULLANICIID",Precision=18},
                        new VtKolonNumber{ ColumnName="ISLEMIBITIR",Precision=1},
                        new VtKolonDate{ ColumnName="ISLEMIBITIRMETARIHI"},
                        new VtKolonVarChar2{ ColumnName="ISLEMIBITIRMESAATI",Size=10},
                        new VtKolonNumber{ ColumnName="ISLEMIBITIRENKULLANICIID",Precision=18},
                        new VtKolonDate{ ColumnName="ARSIVTARIHI"},
                        new VtKolonVarChar2{ ColumnName="ARSIVPATH",Size=250},
                    },
                Indexler =
                    {
                        new VtIndex{Sira=2,Kolonlar=new List<VtKolon>{ birimId }},
                        new VtIndex{Sira=4,Kolonlar=new List<VtKolon>{ sdpId }},
                        new VtIndex{Sira=5,Kolonlar=new List<VtKolon>{ arsivKlasorId }},
                        new VtIndex{Sira=6,Kolonlar=new List<VtKolon>{ belgeTurId }},
                    },
            };
            // The constraints are added after construction because vt cannot be referenced in its
            // own initializer. Sira runs from 1 to 7: the first two use the table's own audit user
            // columns, and the rest use the shared id locals. Each constraint points at the ID
            // column of its target table.
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey{ Sira=1,TabloKolon=vt.IlkKayitKullaniciId,RefTablo="SERVISKULLANICI",RefKolon="ID"});
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey{ Sira=2,TabloKolon=vt.SonKayitKullaniciId,RefTablo="SERVISKULLANICI",RefKolon="ID"});
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey{ Sira=3,TabloKolon=birimId,RefTablo="EBYSBIRIM",RefKolon="ID"});
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey{ Sira=4,TabloKolon=sdpId,RefTablo="EBYSSDP",RefKolon="ID"});
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey{ Sira=5,TabloKolon=personelId,RefTablo="EBYSPERSONEL",RefKolon="ID"});
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey{ Sira=6,TabloKolon=belgeTurId,RefTablo="EBYSBELGETUR",RefKolon="ID"});
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey{ Sira=7,TabloKolon=arsivKlasorId,RefTablo="EBYSARSIVKLASOR",RefKolon="ID"});
            return vt;
        }
    }
}
