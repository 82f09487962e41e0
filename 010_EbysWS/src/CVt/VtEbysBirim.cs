/*
 * Builds and returns a VtTable describing the EBYSBIRIM unit table. It adds the columns, then two
 * unique indexes and three foreign keys. Columns that an index or constraint must refer to are
 * kept in local variables, so the same instance is used in Kolonlar and in that index or
 * constraint.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;
namespace Ebys.WS.CVt {
  public class VtEbysBirim : IVtObje {
    public VtObje DorlezaVtObje() {
      var t = new VtTable{ObjeAd="EBYSBIRIM"};
            // DETSISNO is the only NotNull column here, and the first unique index makes its value
            // distinct for each unit.
            var dETSISNO = new VtKolonNumber {ColumnName="DETSISNO", Precision=18, NotNull=true};
            t.Kolonlar.Add(dETSISNO);
            // ADI is created here so the second unique index can refer to it. It is only appended
            // to Kolonlar after the ENCUMENMECLIS columns, so it becomes the last column in the
            // list.
            var aDI = new VtKolonVarChar2 {ColumnName="ADI", Size=150};
            t.Kolonlar.Add(new VtKolonNumber {ColumnName="SEVIYE", Precision=2});
            t.Kolonlar.Add(new VtKolonNumber {ColumnName="PARENTIDAREKIMLIKKODU", Precision=18});
            t.Kolonlar.Add(new VtKolonNumber {ColumnName="ANAKURUMKIMLIKKODU", Precision=18});
            t.Kolonlar.Add(new VtKolonNumber {ColumnName="YAZIISLERI", Precision=2});
            t.Kolonlar.Add(new VtKolonNumber {ColumnName="AKTIF", Precision=2});
            t.Kolonlar.Add(new VtKolonNumber {ColumnName="YAZISMAKODU", Precision=18});
            t.Kolonlar.Add(new VtKolonNumber {ColumnName="EBYSKURUMTIPIDETSISID", Precision=18});
            t.Kolonlar.Add(new VtKolonNumber {ColumnName="EBYSKURUMTIPIDETSISID2", Precision=18});
            t.Kolonlar.Add(new VtKolonNumber {ColumnName="EBYSKURUMYERID", Precision=18});
            t.Kolonlar.Add(new VtKolonVarChar2 {ColumnName="ADRES", Size=500});
            t.Kolonlar.Add(new VtKolonVarChar2 {ColumnName="WEBADRESI", Size=250});
            t.Kolonlar.Add(new VtKolonVarChar2 {ColumnName="EPOSTA", Size=50});
            t.Kolonlar.Add(new VtKolonVarChar2 {ColumnName="TELEFON", Size=50});
            t.Kolonlar.Add(new VtKolonVarChar2 {ColumnName="FAXS", Size=50});
            var pOSTAPERSONELID = new VtKolonNumber {ColumnName="POSTAPERSONELID", Precision=18};
            t.Kolonlar.Add(pOSTAPERSONELID);
            t.Kolonlar.Add(new VtKolonNumber {ColumnName="ARSIVLEME_AKTIF", Precision=2});
            t.Kolonlar.Add(new VtKolonVarChar2 {ColumnName="USTANTETBASLIK", Size=1000});
            // BIRIMLOGO stores the unit logo as binary data with no size limit.
            t.Kolonlar.Add(new VtKolonBlob {ColumnName="BIRIMLOGO"});
            t.Kolonlar.Add(new VtKolonNumber {ColumnName="ENCUMENMECLIS", Precision=2});
            t.Kolonlar.Add(new VtKolonNumber {ColumnName="ENCUMENMECLISSDPID", Precision=18});
            t.Kolonlar.Add(new VtKolonVarChar2 {ColumnName="ENCUMENMECLISSDPKODU", Size=15});
            t.Kolonlar.Add(new VtKolonVarChar2 {ColumnName="ENCUMENMECLISACIKLAMA", Size=100});

            t.Kolonlar.Add(aDI);
                                   // There are two separate single-column unique indexes rather
                                   // than one combined index. So neither a DETSISNO value nor a
                                   // unit name may repeat on its own.
                                   t.Indexler.Add(new VtUIndex{Sira=1, Kolonlar=new List<VtKolon>{dETSISNO}});
            t.Indexler.Add(new VtUIndex{Sira=2, Kolonlar=new List<VtKolon>{aDI}});
      // The first two keys tie the audit user columns, which VtTable provides, to
      // SERVISKULLANICI.ID. Sira orders all three constraints.
      t.Kisitlamalar.Add(new VtKisitlamaForeignKey{Sira=1, TabloKolon=t.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon="ID"});
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey{Sira=2, TabloKolon=t.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon="ID"});
            // POSTAPERSONELID has no NotNull, so a unit may leave it empty. Any value it does hold
            // must match an ID in EBYSPERSONEL.
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey{Sira=3, TabloKolon=pOSTAPERSONELID, RefTablo = "EBYSPERSONEL", RefKolon="ID"});
      return t;
    }
  }
}
