/*
 * Builds and returns a VtTable describing a per-document file table. Columns go into Kolonlar in
 * the order listed, then one index and two foreign keys are attached. The index reuses the same
 * column object that went into Kolonlar. The audit user columns that the keys use come from
 * VtTable itself rather than from this method.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;
namespace Ebys.WS.CVt {
  /// <summary>
  /// Describes the document file table, created under the DORLEZADOC schema rather than the default
  /// one.
  /// </summary>
  public class VtArsivDosyalar : IVtObje {
    public VtObje DorlezaVtObje() {
      // The schema prefix is part of the object name, so the table lands in DORLEZADOC and not
      // where EBYSBIRIM is created.
      var t = new VtTable{ObjeAd="DORLEZADOC.EBYSDOSYALAR"};
            // Both BELGEGUID and BELGEID are mandatory, so every row names its document by a
            // 254-character text key and by an 18-digit number.
            t.Kolonlar.Add(new VtKolonVarChar2 {ColumnName="BELGEGUID", NotNull=true, Size=254});
            var bELGEID = new VtKolonNumber {ColumnName="BELGEID", Precision=18, NotNull=true};
            t.Kolonlar.Add(bELGEID);
            var tABLO = new VtKolonVarChar2 {ColumnName="TABLO", Size=150, NotNull=true};
            t.Kolonlar.Add(tABLO);
            t.Kolonlar.Add(new VtKolonNumber {ColumnName="SEC", Precision=2});
            t.Kolonlar.Add(new VtKolonNumber {ColumnName="EBYSEVRAKTURID", Precision=18});
            var eBYSSDPID = new VtKolonNumber {ColumnName="EBYSSDPID", Precision=18};
            t.Kolonlar.Add(eBYSSDPID);
            t.Kolonlar.Add(new VtKolonVarChar2 {ColumnName="DOSYAADI", Size=250});
            t.Kolonlar.Add(new VtKolonVarChar2 {ColumnName="DOSYATAMADI", Size=250});
            t.Kolonlar.Add(new VtKolonVarChar2 {ColumnName="UZANTI", Size=10});
            t.Kolonlar.Add(new VtKolonDate {ColumnName="ISLEMTARIHI"});
            t.Kolonlar.Add(new VtKolonNumber {ColumnName="BOYUT", Precision=18});
            t.Kolonlar.Add(new VtKolonVarChar2 {ColumnName="PATH", Size=250});
            // ICERIK, OCR and IMZAICERIK hold binary payloads and have no size limit.
            t.Kolonlar.Add(new VtKolonBlob {ColumnName="ICERIK"});
            t.Kolonlar.Add(new VtKolonBlob {ColumnName="OCR"});
            t.Kolonlar.Add(new VtKolonBlob {ColumnName="IMZAICERIK"});
            // Precision 1 allows a single digit, so these columns hold small flag values.
            t.Kolonlar.Add(new VtKolonNumber {ColumnName="USTYAZI", Precision=1});
            t.Kolonlar.Add(new VtKolonNumber {ColumnName="USTYAZI_EK_MI", Precision=1});
            t.Kolonlar.Add(new VtKolonNumber {ColumnName="ILGI", Precision=1});
            t.Kolonlar.Add(new VtKolonVarChar2 {ColumnName="ACIKLAMA", Size=250});
            t.Kolonlar.Add(new VtKolonNumber {ColumnName="IPTAL", Precision=1});
            t.Kolonlar.Add(new VtKolonVarChar2 {ColumnName="IMZAARSIVSONUC", Size=20});
            t.Kolonlar.Add(new VtKolonVarChar2 {ColumnName="KEPID", Size=250});
            t.Kolonlar.Add(new VtKolonVarChar2 {ColumnName="ARSIVPATH", Size=1000});
            t.Kolonlar.Add(new VtKolonNumber {ColumnName="EKGOSTER", Precision=18});

            // This is a plain VtIndex, not a VtUIndex, so many file rows may share one BELGEID.
            t.Indexler.Add(new VtIndex{Sira=2, Kolonlar=new List<VtKolon>{bELGEID}});
      // Both audit user columns point at SERVISKULLANICI.ID. That name has no schema prefix,
      // unlike this table's own name.
      t.Kisitlamalar.Add(new VtKisitlamaForeignKey{Sira=1, TabloKolon=t.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon="ID"});
      t.Kisitlamalar.Add(new VtKisitlamaForeignKey{Sira=2, TabloKolon=t.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon="ID"});
      return t;
    }
  }
}
