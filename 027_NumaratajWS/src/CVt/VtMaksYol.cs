/*
 * Supplies, through the IVtObje contract, a VtTable description named MAKSYOL with nineteen
 * columns mixing VtKolonNumber, VtKolonVarChar2 and VtKolonDate types, plus one VtUIndex. The GUID
 * column object is captured in a local while the column list is being built. The index is then
 * given a list holding that same instance, so it refers to a column already in the table rather
 * than to a separate definition. No state outlives the call.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace Numarataj.WS.CVt
{
    public class VtMaksYol : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // Holds the GUID column so it can be shared between Kolonlar and the index. C#
            // evaluates object-initializer members in the order written, so Kolonlar assigns kolon
            // before Indexler reads it.
            VtKolon kolon;
            VtTable vtTable = new VtTable
            {
                ObjeAd = "MAKSYOL",
                Kolonlar =
                {
                    new VtKolonNumber
                    {
                        // GUID, declared next, is the only column with NotNull=true, and it is
                        // also the sole column of the VtUIndex below.
                        ColumnName="OBJECTID",Precision=18
                    },
                    (kolon=new VtKolonVarChar2
                    {
                        ColumnName="GUID",Size=50,NotNull=true
                    }),
                    new VtKolonVarChar2
                    {
                        ColumnName="AD",Size=100,
                    },
                    new VtKolonNumber
                    {
                        ColumnName="KIMLIKNO",Precision=18
                    },
                    new VtKolonNumber
                    {
                        ColumnName="TEKBASLANGICNO",Precision=10
                    },
                    new VtKolonNumber
                    {
                        ColumnName="TEKBITISNO",Precision=10
                    },
                    new VtKolonNumber
                    {
                        ColumnName="CIFTBASLANGICNO",Precision=10
                    },
                    new VtKolonNumber
                    {
                        ColumnName="CIFTBITISNO",Precision=10
                    },
                    new VtKolonVarChar2
                    {
                        ColumnName="OLUSTURMATARIHI",Size=50
                    },
                    new VtKolonVarChar2
                    {
                        ColumnName="DEGISTIRMETARIHI",Size=50
                    },
                    new VtKolonVarChar2
                    {
                        ColumnName="OLUSTURAN",Size=50
                    },
                    new VtKolonVarChar2
                    {
                        ColumnName="DEGISTIREN",Size=50
                    },
                    new VtKolonVarChar2
                    {
                        ColumnName="GLOBALID",Size=50
                    },
                    new VtKolonNumber
                    {
                        ColumnName="OPERATIONNUMBER",Precision=18
                    },
                    new VtKolonVarChar2
                    {
                        ColumnName="OPERATIONDESCRIPTION",Size=100
                    },
                    new VtKolonVarChar2
                    {
                        ColumnName="ISLEMGEREKCESI",Size=250
                    },
                    new VtKolonNumber
                    {
                        ColumnName="TIP",Precision=1
                    },
                    new VtKolonDate
                    {
                        ColumnName="KAYITTARIH"
                    },
                    new VtKolonNumber { ColumnName="PASIFMI",Precision=1 },
                },
                Indexler=
                {
                    new VtUIndex
                    {
                        // The index's column list is created with new and assigned, replacing
                        // whatever list VtUIndex starts with. It holds just the GUID column.
                        Sira=1,
                        Kolonlar= new List<VtKolon>{ kolon}
                    }
                }

            };
            return vtTable;


        }
    }
}
