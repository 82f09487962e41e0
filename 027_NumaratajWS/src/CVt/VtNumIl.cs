/*
 * Defines the NUMIL table for the schema builder. It has a required numeric KPSKODU, a
 * 200-character ADI, a unique index on KPSKODU, a plain index on ADI, and foreign keys from the
 * two user columns to SERVISKULLANICI. The returned VtTable is one entry in VtOlustur's list, and
 * V_NUMADRES reads ID, KPSKODU and ADI from it.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Numarataj.WS.CVt
{
    public class VtNumIl: IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtObje vtObje;
            VtTable t = new VtTable();
            t.ObjeAd = "NUMIL";

            vtObje = t;

            // k1 and k2 are kept in locals so the index definitions below reuse the same column
            // objects rather than naming the columns again.
            VtKolon k1 = new VtKolonNumber()
            {
                ColumnName = "KPSKODU",
                NotNull = true,
                Precision = 18,
            };
            t.Kolonlar.Add(k1);

            VtKolon k2 = new VtKolonVarChar2()
            {
                ColumnName = "ADI",
                Size = 200,                
            };
            t.Kolonlar.Add(k2);

            #region Index

            // The unique index rejects a second row with the same KPSKODU. Because the column is
            // NotNull, every row has a value to compare.
            VtIndexObject index = new VtUIndex()
            {
                Sira=1,
                Kolonlar=new List<VtKolon>(){k1}
            };
            t.Indexler.Add(index);

            VtIndexObject index1 = new VtIndex()
            {
                Sira = 1,
                Kolonlar = new List<VtKolon>() { k2 }
            };
            t.Indexler.Add(index1);

            #endregion

            #region Kisitlamalar   
            // These are the same pair of user foreign keys that NUMGENELPARAMETRE declares.
            VtKisitlama kis1 = new VtKisitlamaForeignKey()
            {
                Sira = 1,
                TabloKolon = t.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID",

            };
            t.Kisitlamalar.Add(kis1);

            VtKisitlama kis2 = new VtKisitlamaForeignKey()
            {
                Sira = 2,
                TabloKolon = t.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID",

            };
            t.Kisitlamalar.Add(kis2);
            #endregion

            return vtObje;
        }

    }
}
