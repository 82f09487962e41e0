/*
 * Defines the table REKLAMPARAMETREVERGIKALEMI around a required SBTVERGIKALEMIID, which is
 * indexed and keyed to SBTVERGIKALEMI.ID. It also holds a one-digit TURU and the decimal columns
 * MUAFALAN and YUVARLAMA. Like the other tables, it keys its record-user columns to
 * SERVISKULLANICI.ID.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Reklam.WS.CVt
{
    public class VtReklamParametreVergiKalemi : IVtObje
    {
        #region IVtObje Members

        public VtObje DorlezaVtObje()
        {
            #region VtTable

            // MUAFALAN and YUVARLAMA use precision 8 and scale 2, which allows six digits before
            // the point and two after. So 999999.99 fits, while 1000000 exceeds the precision and
            // is rejected.
            var vtTable = new VtTable
            {
                ObjeAd = "REKLAMPARAMETREVERGIKALEMI",
                Kolonlar =
                {
                    new VtKolonNumber
                    {
                        // This must stay Kolonlar[0], because both the index and the third foreign
                        // key below select it by that position.
                        ColumnName = "SBTVERGIKALEMIID",
                        Precision = 18,
                        NotNull = true,
                    },
                    new VtKolonNumber
                    {
                        ColumnName = "TURU",
                        Precision = 1                        
                    },  
                    new VtKolonNumber
                    {
                        ColumnName = "MUAFALAN",
                        Precision = 8,
                        Scale = 2,                                              
                    },
                    new VtKolonNumber
                    {
                        ColumnName = "YUVARLAMA",
                        Precision = 8,
                        Scale = 2,                        
                    }
                },
            };

            #region Index

            // Index Sira 1 covers only SBTVERGIKALEMIID, the column joined to SBTVERGIKALEMI
            // through the third key.
            vtTable.Indexler.Add(new VtIndex
            {
                Sira=1,
                Kolonlar=new List<VtKolon>
                {
                    vtTable.Kolonlar[0]
                }
            });
            #endregion Index

            #endregion

            #region Kisitlama

            var kisFk1 = new VtKisitlamaForeignKey
            {
                Sira = 1,
                TabloKolon = vtTable.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            vtTable.Kisitlamalar.Add(kisFk1);

            var kisFk2 = new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = vtTable.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            vtTable.Kisitlamalar.Add(kisFk2);

            // Since SBTVERGIKALEMIID is also NotNull, every row must name an existing
            // SBTVERGIKALEMI row.
            var kisFk3 = new VtKisitlamaForeignKey
            {
                Sira = 3,
                TabloKolon = vtTable.Kolonlar[0],
                RefTablo = "SBTVERGIKALEMI",
                RefKolon = "ID"
            };
            vtTable.Kisitlamalar.Add(kisFk3);

            #endregion

            return vtTable;
        }

        #endregion
    }
}
