/*
 * Builds an in-memory description of a database table named MAKSNUMARATAJ, listing its columns
 * with their types, sizes and precisions, plus one index. The only method creates a VtTable,
 * appends the columns in a fixed order, and then adds a VtUIndex that picks its column by position
 * in that list. Because the index looks up the column by position, the order of the column
 * additions and the index step must be kept in step. Nothing is stored between calls, so each call
 * yields a separate, freshly built table description.
 */
using System.Collections.Generic;

using BelmeRo.Lib.Vt;

namespace Numarataj.WS.CVt
{
    /// <summary>
    /// Holds no fields, so the IVtObje implementation depends only on the code inside DorlezaVtObje
    /// and gives the same shape on every call.
    /// </summary>
    public class VtMaksNumarataj : IVtObje
    {
        #region IVtObje Members

        /// <summary>
        /// Returns a new VtTable on each call, so callers may change the returned column or index
        /// lists without affecting later calls. The return type is VtObje, which means VtTable must
        /// be assignable to it.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            VtTable VT = new VtTable();
            // ObjeAd carries the table name that the rest of the description belongs to.
            VT.ObjeAd = "MAKSNUMARATAJ";
            // OBJECTID sits at position 0 of Kolonlar. Number columns set only Precision and
            // varchar columns set only Size, and no column in this list sets a scale.
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "OBJECTID", Precision = 18 });
            // GUID sits at position 1, which is the position the index below reads. It is also the
            // only column here marked NotNull. Adding or removing a column above this line would
            // make the index point at a different column.
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "GUID", Size = 50, NotNull=true });
            // KIMLIKNO is a number with precision 18, the same precision used for the other
            // KIMLIKNO-style columns further down.
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "KIMLIKNO", Precision = 18 });
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "YERLESIMACISI", Size = 50 });
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TIP", Precision = 4 });
            // These identifier columns ending in ID are varchar of size 50, while their KIMLIKNO
            // counterparts near the end are number columns with precision 18.
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "BAGLIOLDUGUNUMARATAJID", Size = 50 });
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "YOLORTAHATYONID", Size = 50 });
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "YAPIID", Size = 50 });
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "PARSELID", Size = 50 });
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DIGERYAPIID", Size = 50 });
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "GLOBALID", Size = 50 });
            // OLUSTURMATARIHI and DEGISTIRMETARIHI are declared as varchar of size 50 rather than
            // as date columns. Values in them are therefore stored as text, up to 50 characters.
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "OLUSTURMATARIHI", Size = 50 });
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DEGISTIRMETARIHI", Size = 50 });
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KAPINO", Size = 50 });
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "OLUSTURAN", Size = 50 });
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DEGISTIREN", Size = 50 });
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BINAKODU", Precision = 18 });
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "OPERATIONNUMBER", Precision = 18 });
            // OPERATIONDESCRIPTION allows 100 characters. The longer free-text columns further
            // down allow 500 or 1000 characters.
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "OPERATIONDESCRIPTION", Size = 100 });
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "PARSELKIMLIKNO", Precision = 18 });
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "AD", Size = 100 });
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ACIKLAMA", Size = 1000 });
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ISLEMGEREKCESI", Size = 500 });
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "VERIKAYNAGI", Size = 500 });
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "TASARIMKAPINO", Size = 50 });
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "SE_ANNO_CAD_DATA", Size = 50 });
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BUILDINGAREA", Precision = 12 });
            // BUILDINGFINISHDATE is a number with precision 8, not a VtKolonDate. PASSIVATIONDATE
            // below is declared the same way.
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BUILDINGFINISHDATE", Precision = 8 });
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "REGIONCODE", Size = 10 });
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "PLOT_AREA", Precision = 12 });
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "CONSTRUCTION_TYPE_OID", Precision = 16 });
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "CONSTRUCTION_CLASS_OID", Precision = 16 });
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "USAGE_TYPE_OID", Precision = 16 });
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "LICENSE_STATUS", Size = 10 });
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "BLOCKNAME", Size = 100 });
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "SITENAME", Size = 100 });
            // From here on, each pipe, channel and chimney group follows the same pattern:
            // diameter as a number with precision 6, length as a number with precision 10, and
            // type as varchar of size 5.
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BASEPIPEDIAMETER", Precision = 6 });
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BASEPIPELENGTH", Precision = 10 });
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "BASEPIPETYPE", Size = 5 });
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BLOCK_OF_BUILDINGS_INFO_OID", Precision = 16 });
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "BLOCKOFHOUSES", Size = 50 });
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BUILDING_NUMBERING_TYPE", Precision = 10 });
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BUILDING_STATUS", Precision = 10 });
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BUILDING_TYPE", Precision = 10 });
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BUILDING_USAGE_PURPOSE", Precision = 10 });
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "CHIMNEYDIAMETER", Precision = 6 });
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "CHIMNEYLENGTH", Precision = 6 });
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "CHIMNEYTYPE", Size = 5 });
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DEPOT", Size = 5 });
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "DEPOTCAPACITY", Precision = 6 });
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "EXPLANATION", Size = 500 });
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "FUEL_TYPE", Size = 10 });
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "HOUSENUMBER", Precision = 7 });
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "ISOBUILDINGCODE", Precision = 16 });
            // LATITUDE and LONGITUDE are number columns with precision 10 and no scale set in this
            // description.
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "LATITUDE", Precision = 10 });
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "LONGITUDE", Precision = 10 });
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "LRC_DISTRICT_ID", Precision = 20 });
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "MAINPIPEDIAMETER", Precision = 6 });
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "MAINPIPELENGTH", Precision = 10 });
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "MAINPIPETYPE", Size = 5 });
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "MEASURING_POINT", Size = 10 });
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "NETWORKTYPE", Size = 5 });
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "NUMBER_OF_FLOOR_ABOVE_GROUND", Precision = 7 });
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "NUMBER_OF_FLOOR_UNDER_GROUND", Precision = 7 });
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "NUMBEROFFLOORS", Precision = 7 });
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "OFFICE_NUMBER", Precision = 7 });
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "PARCEL", Size = 50 });
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "PARCEL_INFO_OID", Precision = 16 });
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "PASSIVATIONDATE", Precision = 8 });
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "PASSIVATIONREASON", Size = 500 });
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "PLOT", Size = 50 });
            // POSTALCODE allows at most 6 characters.
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "POSTALCODE", Size = 6 });
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "PUMP", Size = 5 });
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "QUALIFICATION", Precision = 16 });
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "RAINWATERCHANNELDIAMETER", Precision = 6 });
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "RAINWATERCHANNELLENGTH", Precision = 10 });
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "RAINWATERCHANNELTYPE", Size = 5 });
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "SECONDARYPIPEDIAMETER", Precision = 6 });
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "SECONDARYPIPELENGTH", Precision = 10 });
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "SECONDARYPIPETYPE", Size = 5 });
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "WASTEWATERCHANNELDIAMETER", Precision = 6 });
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "WASTEWATERCHANNELLENGTH", Precision = 10 });
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "WASTEWATERCHANNELTYPE", Size = 5 });
            // These four KIMLIKNO columns sit beside the varchar ID columns declared earlier, so
            // both forms of each reference can be stored.
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BAGLIOLDUGUNUMARATAJKIMLIKNO", Precision = 18 });
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "DIGERYAPIKIMLIKNO", Precision = 18 });
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "YAPIKIMLIKNO", Precision = 18 });
            VT.Kolonlar.Add(new VtKolonNumber() { ColumnName = "YOLORTAHATYONKIMLIKNO", Precision = 18 });
            // KAYITTARIH is the only column built as VtKolonDate. It sets neither Size nor
            // Precision.
            VT.Kolonlar.Add(new VtKolonDate() { ColumnName = "KAYITTARIH" });
            // GEOM is the largest column in the list, a varchar of size 4000. It is added last, so
            // it does not shift the position that the index reads.
            VT.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "GEOM", Size = 4000 });

            // The index is added only after every column, so Kolonlar[1] already exists when it is
            // read. If this ran before the first two columns were added, that lookup would throw.
            // Sira is set to 1 for this single index.
            VT.Indexler.Add(new VtUIndex()
            {
                Sira = 1,
                Kolonlar = new List<VtKolon>() { 
                        VT.Kolonlar[1]
                },
            });
            // The caller receives the completed description, which holds the table name, the full
            // column list in declaration order, and the single index over GUID.
            return VT;
        }

        #endregion
    }
}
