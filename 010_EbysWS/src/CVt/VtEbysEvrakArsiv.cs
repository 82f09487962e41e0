/*
 * Builds the EBYSEVRAKARSIV table definition. EBYSPERSONELID, EBYSBIRIMID, EBYSEVRAKID and
 * EBYSARSIVKONUMID are required 18-digit numbers, and two more 18-digit id columns are optional.
 * Two text columns and one small numeric column are added inline. Columns are kept in locals
 * exactly when a later index or foreign key references them. Two VtIndex entries cover EBYSEVRAKID
 * and EBYSBIRIMID. Seven foreign keys, numbered 1 to 7 by Sira, point at the ID column of their
 * tables.
 */
using System.Collections.Generic;
using System.Web;
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    public class VtEbysEvrakArsiv : IVtObje
    {

        public VtObje DorlezaVtObje()
        {
            VtTable table = new VtTable
            {

                ObjeAd = "EBYSEVRAKARSIV"

            };



            // Each local column here is added to Kolonlar and then passed again to an index or a
            // key, so both places hold the same object.
            VtKolon colEBYSPERSONELID = new VtKolonNumber
            {

                ColumnName = "EBYSPERSONELID",

                Precision = 18,

                NotNull = true,

            };

            table.Kolonlar.Add(colEBYSPERSONELID);
            VtKolon colEBYSBIRIMID = new VtKolonNumber
            {

                ColumnName = "EBYSBIRIMID",

                Precision = 18,

                NotNull = true,

            };

            table.Kolonlar.Add(colEBYSBIRIMID);



            VtKolon colEBYSEVRAKID = new VtKolonNumber
            {

                ColumnName = "EBYSEVRAKID",

                Precision = 18,

                NotNull = true,

            };

            table.Kolonlar.Add(colEBYSEVRAKID);


            VtKolon colEBYSARSIVKONUMID = new VtKolonNumber
            {

                ColumnName = "EBYSARSIVKONUMID",

                Precision = 18,

                NotNull = true,

            };

            table.Kolonlar.Add(colEBYSARSIVKONUMID);


            // This column and the next one leave out NotNull, unlike the four ids above. Both
            // still get foreign keys below (Sira 4 and 7), so any value they hold must match a
            // referenced ID.
            VtKolon colEBYSEVRAKHAVALEBIRIMID = new VtKolonNumber
            {

                ColumnName = "EBYSEVRAKHAVALEBIRIMID",

                Precision = 18,


            };

            table.Kolonlar.Add(colEBYSEVRAKHAVALEBIRIMID);

            VtKolon colEBYSEVRAKZIMMETPERSONELID = new VtKolonNumber
            {

                ColumnName = "EBYSEVRAKZIMMETPERSONELID",

                Precision = 18,


            };

            table.Kolonlar.Add(colEBYSEVRAKZIMMETPERSONELID);



            // No index or key refers to ISLEMSAATI, TASIMAACIKLAMA or TOPLUARSIVEKALDIRMA, so they
            // are built inline without locals.
            table.Kolonlar.Add(new VtKolonVarChar2
            {

                ColumnName = "ISLEMSAATI",

                Size = 10,

            });
            table.Kolonlar.Add(new VtKolonVarChar2
            {

                ColumnName = "TASIMAACIKLAMA",

                Size = 3500,

            });
            // Precision 2 here, against 18 for the id columns, keeps this column to a two-digit
            // number.
            table.Kolonlar.Add(new VtKolonNumber
            {

                ColumnName = "TOPLUARSIVEKALDIRMA",

                Precision = 2,


            });

            

            // Index Sira values in this file are 2 and 3, while the foreign keys below start at 1.
            VtIndex index1 = new VtIndex();


            index1.Sira = 2;

            index1.Kolonlar = new List<VtKolon>( new VtKolon[]{

            colEBYSEVRAKID});

            VtIndex idxEBYSEVRAKID = index1;

            table.Indexler.Add(idxEBYSEVRAKID);

            VtIndex index2 = new VtIndex();


            index2.Sira = 3;

            index2.Kolonlar = new List<VtKolon>( new VtKolon[]{

            colEBYSBIRIMID});

            // The local is named idxTABLOID, but the index it holds covers EBYSBIRIMID.
            VtIndex idxTABLOID = index2;

            table.Indexler.Add(idxTABLOID);


            // The first two keys use audit columns that the table object supplies, not columns
            // added in this method.
            VtKisitlamaForeignKey kisitlamaServisKullaniciId = new VtKisitlamaForeignKey
            {

                Sira = 1,

                TabloKolon = table.IlkKayitKullaniciId,

                RefTablo = "SERVISKULLANICI",

                RefKolon = "ID",
            };
            table.Kisitlamalar.Add(kisitlamaServisKullaniciId);


            VtKisitlamaForeignKey kisitlamaServisKullaniciId2 = new VtKisitlamaForeignKey
            {

                Sira = 2,

                TabloKolon = table.SonKayitKullaniciId,

                RefTablo = "SERVISKULLANICI",

                RefKolon = "ID",
            };
            table.Kisitlamalar.Add(kisitlamaServisKullaniciId2);

            // From here on, each key passes the local column added above. The library receives the
            // same object that sits in Kolonlar.
            VtKisitlamaForeignKey kisitlamaEbysArsivKonum = new VtKisitlamaForeignKey
            {

                Sira = 3,

                TabloKolon = colEBYSARSIVKONUMID,

                RefTablo = "EBYSARSIVKONUM",

                RefKolon = "ID",
            };
            table.Kisitlamalar.Add(kisitlamaEbysArsivKonum);

            VtKisitlamaForeignKey kisitlamaEBYSEVRAKHAVALEBIRIMID = new VtKisitlamaForeignKey
            {

                Sira = 4,

                TabloKolon = colEBYSEVRAKHAVALEBIRIMID,

                RefTablo = "EBYSEVRAKHAVALEBIRIM",

                RefKolon = "ID",
            };
            table.Kisitlamalar.Add(kisitlamaEBYSEVRAKHAVALEBIRIMID);


            // EBYSBIRIMID is used twice, once by index Sira 3 and once by this key.
            VtKisitlamaForeignKey kisitlamaEbysBirim = new VtKisitlamaForeignKey
            {

                Sira = 5,

                TabloKolon = colEBYSBIRIMID,

                RefTablo = "EBYSBIRIM",

                RefKolon = "ID",
            };
            table.Kisitlamalar.Add(kisitlamaEbysBirim);

            VtKisitlamaForeignKey kisitlamaEBYSPERSONELID = new VtKisitlamaForeignKey
            {

                Sira = 6,

                TabloKolon = colEBYSPERSONELID,

                RefTablo = "EBYSPERSONEL",

                RefKolon = "ID",
            };
            table.Kisitlamalar.Add(kisitlamaEBYSPERSONELID);



            // This is the last key; it is Sira 7 and targets EBYSEVRAKZIMMETPERSONEL.ID.
            VtKisitlamaForeignKey kisitlamaEBYSEVRAKZIMMETPERSONELID = new VtKisitlamaForeignKey
            {

                Sira = 7,

                TabloKolon = colEBYSEVRAKZIMMETPERSONELID,

                RefTablo = "EBYSEVRAKZIMMETPERSONEL",

                RefKolon = "ID",
            };
            table.Kisitlamalar.Add(kisitlamaEBYSEVRAKZIMMETPERSONELID);

            return table;
        }
    }
}
