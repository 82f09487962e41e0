/*
 * Builds the EBYSEVRAKSDP table definition. It follows the same pattern as the archive table, with
 * EBYSSDPID as a required 18-digit id that takes the place of the archive-location id, and it has
 * no TOPLUARSIVEKALDIRMA column. Four required and two optional id columns are kept in locals for
 * the later indexes and keys. Two text columns are added inline. VtIndex entries with Sira 2 and 3
 * cover EBYSEVRAKID and EBYSBIRIMID. Seven foreign keys tie the ids and the table's two audit
 * columns to the ID of their referenced tables.
 */
using System.Collections.Generic;
using System.Web;
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    public class VtEbysEvrakSdp : IVtObje
    {

        public VtObje DorlezaVtObje()
        {
            VtTable table = new VtTable
            {

                ObjeAd = "EBYSEVRAKSDP"

            };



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


            // EBYSSDPID is required, and the Sira 3 key below constrains it to EBYSSDP.ID.
            VtKolon colEBYSSDPID = new VtKolonNumber
            {

                ColumnName = "EBYSSDPID",

                Precision = 18,

                NotNull = true,

            };

            table.Kolonlar.Add(colEBYSSDPID);


            // This column and the next one are optional, but each is still the source of a foreign
            // key (Sira 4 and 7).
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
            
            // Neither text column is referenced later, so neither needs a local.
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

            // Index Sira numbering starts at 2 here, as in the archive table.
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

            // The name idxTABLOID notwithstanding, this index holds EBYSBIRIMID.
            VtIndex idxTABLOID = index2;

            table.Indexler.Add(idxTABLOID);


            // The audit-column keys take their TabloKolon from the table object itself.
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

            // The local is named kisitlamaEbysMuneri, but it constrains EBYSSDPID against
            // EBYSSDP.ID.
            VtKisitlamaForeignKey kisitlamaEbysMuneri = new VtKisitlamaForeignKey
            {

                Sira = 3,

                TabloKolon = colEBYSSDPID,

                RefTablo = "EBYSSDP",

                RefKolon = "ID",
            };
            table.Kisitlamalar.Add(kisitlamaEbysMuneri);

            VtKisitlamaForeignKey kisitlamaEBYSEVRAKHAVALEBIRIMID = new VtKisitlamaForeignKey
            {

                Sira = 4,

                TabloKolon = colEBYSEVRAKHAVALEBIRIMID,

                RefTablo = "EBYSEVRAKHAVALEBIRIM",

                RefKolon = "ID",
            };
            table.Kisitlamalar.Add(kisitlamaEBYSEVRAKHAVALEBIRIMID);


            // EBYSBIRIMID is referenced both by index Sira 3 and by this key.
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

            

            // This key closes the seven-step Sira sequence.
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
