/*
 * Describes the EMOBBORCSMS table as a VtTable schema object returned through IVtObje. It has four
 * required numeric or date columns and a unique index over the first three, so each BVKSICILID,
 * TARIH and SIRA combination can appear only once.
 */
using System.Collections.Generic;

using EMobil.Lib;
using BelmeRo.Lib.Vt;

namespace EMobil.WS.CVt
{
    public class VtEMobBorcSms:IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable VtTableLisansTipi = new VtTable { ObjeAd = "EMOBBORCSMS" };
            VtKolon VtKolonBVKSicilId = new VtKolonNumber { ColumnName = "BVKSICILID", Precision = 18, NotNull = true };
            VtTableLisansTipi.Kolonlar.Add(VtKolonBVKSicilId);
            VtKolon VtKolonTarih = new VtKolonDate { ColumnName = "TARIH", NotNull = true };
            VtTableLisansTipi.Kolonlar.Add(VtKolonTarih);
            VtKolon VtKolonSira = new VtKolonNumber { ColumnName = "SIRA", Precision = 18, NotNull = true };
            VtTableLisansTipi.Kolonlar.Add(VtKolonSira);
            VtTableLisansTipi.Kolonlar.Add(new VtKolonNumber { ColumnName = "SMSKODU", Precision = 18,Scale=0, NotNull = true });
            // The index lists the column objects already added above, in the key order BVKSICILID,
            // TARIH, SIRA. SMSKODU is not part of it, so duplicate codes are allowed.
            VtIndexObject UniqueIndexLisansTipiKodu = new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon>() { VtKolonBVKSicilId, VtKolonTarih,VtKolonSira } };
            VtTableLisansTipi.Indexler.Add(UniqueIndexLisansTipiKodu);

            return VtTableLisansTipi;
        }
    }


}
