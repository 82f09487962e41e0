/*
 * Supplies, through the IVtObje contract, a VtTable description named MAKSYOLORTAHAT with
 * twenty-three columns, ending in a VtKolonBlob named GEOM, and one VtUIndex. As in the MAKSYOL
 * description, the GUID column instance is captured in a local while the column list is built,
 * then reused as the index's only column. YOLID and YOLKIMLIKNO are declared with the same types
 * and sizes as GUID and KIMLIKNO in MAKSYOL: VarChar2 of Size 50 and Number of Precision 18. Each
 * call builds a new, unshared object.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace Numarataj.WS.CVt
{
    public class VtMaksYolOrtaHat : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // Assigned inside the Kolonlar initializer by the parenthesized assignment, which also
            // yields the column as the element added. Indexler is initialized after Kolonlar, so
            // kolon is already set by the time the index list reads it.
            VtKolon kolon;
           return new VtTable
            {
                ObjeAd = "MAKSYOLORTAHAT",
                Kolonlar= {
                    new VtKolonNumber
                    {
                        // Only GUID, next, carries NotNull=true; every other column is declared
                        // without it.
                        ColumnName="OBJECTID",Precision=18
                    },
                    (kolon=new VtKolonVarChar2
                    {
                        ColumnName="GUID",Size=50,NotNull=true
                    }),
                    new VtKolonNumber
                    {
                        ColumnName="KIMLIKNO",Precision=18
                    },
                    new VtKolonNumber
                    {
                        ColumnName="TIP",Precision=4
                    },
                    new VtKolonVarChar2
                    {
                        ColumnName="YOLID",Size=50
                    },
                    new VtKolonVarChar2
                    {
                        ColumnName="GLOBALID",Size=50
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
                        ColumnName="AD",Size=100
                    },
                    new VtKolonVarChar2
                    {
                        ColumnName="OLUSTURAN",Size=50
                    },
                     new VtKolonVarChar2
                    {
                        ColumnName="DEGISTIREN",Size=50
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
                    new VtKolonVarChar2
                    {
                        ColumnName="VERIKAYNAGI",Size=100
                    },
                    new VtKolonVarChar2
                    {
                        ColumnName="SE_ANNO_CAD_DATA",Size=50
                    },
                    new VtKolonVarChar2
                    {
                        ColumnName="SHAPE_LENGTH",Size=50
                    },
                    new VtKolonVarChar2
                    {
                        ColumnName="OLUSUMYONTEMI",Size=100
                    },

                    new VtKolonVarChar2
                    {
                        ColumnName="OLCEK",Size=50
                    },
                    new VtKolonNumber
                    {
                        ColumnName="YOLKIMLIKNO",Precision=18
                    },
                     new VtKolonDate
                    {
                       ColumnName="KAYITTARIH"
                    },
                    new VtKolonNumber { ColumnName="PASIFMI",Precision=1 },

                      new VtKolonBlob
                    {
                        ColumnName="GEOM"
                    }
                    },
                Indexler =
                {
                    new VtUIndex
                    {
                        // The index list holds the same VtKolon object that was added to Kolonlar,
                        // not a second definition. Any later change to that column's settings is
                        // therefore seen through both references.
                        Sira=1,
                        Kolonlar= new List<VtKolon>{ kolon}
                    }
                }
            };


        }
    }
}
