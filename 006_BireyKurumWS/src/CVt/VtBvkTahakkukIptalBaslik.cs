/*
 * Describes the BVKTAHAKKUKIPTALBASLIK table as a schema object. DorlezaVtObje builds a new
 * VtTable, adds several groups of columns, then its indexes and foreign keys, and returns it
 * through IVtObje. The groups cover the record's identity, cancellation, editing, approval,
 * rejection and approval-cancel data. Columns that a later index or key refers to are held in
 * locals. The rest are added inline, since nothing else needs their instance.
 */
namespace BireyKurum.WS.CVt
{
    public class VtBvkTahakkukIptalBaslik : BelmeRo.Lib.Vt.IVtObje
    {
        #region IVtObje Members

        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {
            BelmeRo.Lib.Vt.VtTable bvkTahakkukIptalBaslik = new BelmeRo.Lib.Vt.VtTable();
            bvkTahakkukIptalBaslik.ObjeAd = "BVKTAHAKKUKIPTALBASLIK";
            // Unlike the BVKSICILDOSYANO description, this table sets SequenceVarMi.
            bvkTahakkukIptalBaslik.SequenceVarMi = true;

            // YILI (precision 4) and ISLEMNO together make up the VtUIndex built below.
            BelmeRo.Lib.Vt.VtKolon yili = new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "YILI", Precision = 4, NotNull = true };
            bvkTahakkukIptalBaslik.Kolonlar.Add(yili);

            BelmeRo.Lib.Vt.VtKolon islemNo = new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "ISLEMNO", Precision = 18, NotNull = true };
            bvkTahakkukIptalBaslik.Kolonlar.Add(islemNo);

            BelmeRo.Lib.Vt.VtKolon bvkSicilId = new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "BVKSICILID", Precision = 18, NotNull = true };
            bvkTahakkukIptalBaslik.Kolonlar.Add(bvkSicilId);

            // BOLUMTIPI has precision 2 here, where BVKSICILDOSYANO declares it with 6. It is
            // added inline because no index or key refers to it.
            bvkTahakkukIptalBaslik.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "BOLUMTIPI", Precision = 2, NotNull = true });

            // IPTALTARIHI is required. IPTALACIKLAMA, a VARCHAR2 of 500, has no NotNull flag and
            // may be left empty.
            bvkTahakkukIptalBaslik.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonDate() { ColumnName = "IPTALTARIHI", NotNull = true });
            bvkTahakkukIptalBaslik.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "IPTALACIKLAMA", Size = 500 });

            // In the editing group, the date and the editing user are required, while
            // DUZENLEMEVTTARIHI is optional.
            bvkTahakkukIptalBaslik.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonDate() { ColumnName = "DUZENLEMETARIHI", NotNull = true });
            BelmeRo.Lib.Vt.VtKolon duzenleyenKullaniciId = new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "DUZENLEYENKULLANICIID", Precision = 18, NotNull = true };
            bvkTahakkukIptalBaslik.Kolonlar.Add(duzenleyenKullaniciId);
            bvkTahakkukIptalBaslik.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonDate() { ColumnName = "DUZENLEMEVTTARIHI" });

            // ONAYDURUMU is the only NotNull column in the approval group. The approval date, the
            // approving user and ONAYVTTARIHI stay nullable, so a row can be stored without them.
            BelmeRo.Lib.Vt.VtKolon onayDurumu = new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "ONAYDURUMU", Precision = 1, NotNull = true };
            bvkTahakkukIptalBaslik.Kolonlar.Add(onayDurumu);
            bvkTahakkukIptalBaslik.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonDate() { ColumnName = "ONAYTARIHI" });
            BelmeRo.Lib.Vt.VtKolon onaylayanKullaniciId = new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "ONAYLAYANKULLANICIID", Precision = 18 };
            bvkTahakkukIptalBaslik.Kolonlar.Add(onaylayanKullaniciId);
            bvkTahakkukIptalBaslik.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonDate() { ColumnName = "ONAYVTTARIHI" });

            // These three columns are nullable numbers, and no index or foreign key below covers
            // them.
            bvkTahakkukIptalBaslik.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "CEZAPESINODEMEINDIRIMI", Precision = 1 });
            bvkTahakkukIptalBaslik.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "BVKTAHAKKUKDETAYIDPESINODMCEZA", Precision = 18 });
            bvkTahakkukIptalBaslik.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "BVKTAHSILATMAKBUZBASLIKIDPOC", Precision = 18 });

            // REDDEDILDIMI and ONAYIPTALDURUMU are nullable one-digit numbers. They are kept in
            // locals because each gets its own VtIndex below, and each has a 500-character
            // VARCHAR2 explanation column next to it.
            BelmeRo.Lib.Vt.VtKolon reddedildiMi = new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "REDDEDILDIMI", Precision = 1 };
            bvkTahakkukIptalBaslik.Kolonlar.Add(reddedildiMi);
            bvkTahakkukIptalBaslik.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "REDDEMEACIKLAMA", Size = 500 });

            BelmeRo.Lib.Vt.VtKolon onaylayanIptalDurumu = new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "ONAYIPTALDURUMU", Precision = 1 };
            bvkTahakkukIptalBaslik.Kolonlar.Add(onaylayanIptalDurumu);
            bvkTahakkukIptalBaslik.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "ONAYIPTALACIKLAMA", Size = 500 });

            // TOPLUIPTAL6736 is a nullable one-digit number with no index or key.
            bvkTahakkukIptalBaslik.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "TOPLUIPTAL6736", Precision = 1 });

            // The VtUIndex is Sira 1, and the plain VtIndex entries that follow are numbered 1 to
            // 4 on their own. As a result, a VtUIndex and a VtIndex both carry Sira 1 in this
            // table.
            BelmeRo.Lib.Vt.VtIndexObject iptalIndex1 = new BelmeRo.Lib.Vt.VtUIndex() { Sira = 1, Kolonlar = new System.Collections.Generic.List<BelmeRo.Lib.Vt.VtKolon> { yili, islemNo, } };
            bvkTahakkukIptalBaslik.Indexler.Add(iptalIndex1);
            BelmeRo.Lib.Vt.VtIndex iptalIndex2 = new BelmeRo.Lib.Vt.VtIndex() { Sira = 1, Kolonlar = new System.Collections.Generic.List<BelmeRo.Lib.Vt.VtKolon> { bvkSicilId, } };
            bvkTahakkukIptalBaslik.Indexler.Add(iptalIndex2);

            // The three status columns ONAYDURUMU, REDDEDILDIMI and ONAYIPTALDURUMU each get a
            // separate single-column index rather than one composite index.
            BelmeRo.Lib.Vt.VtIndex iptalIndex3 = new BelmeRo.Lib.Vt.VtIndex() { Sira = 2, Kolonlar = new System.Collections.Generic.List<BelmeRo.Lib.Vt.VtKolon> { onayDurumu, } };
            bvkTahakkukIptalBaslik.Indexler.Add(iptalIndex3);
            BelmeRo.Lib.Vt.VtIndex iptalIndex4 = new BelmeRo.Lib.Vt.VtIndex() { Sira = 3, Kolonlar = new System.Collections.Generic.List<BelmeRo.Lib.Vt.VtKolon> { reddedildiMi, } };
            bvkTahakkukIptalBaslik.Indexler.Add(iptalIndex4);
            BelmeRo.Lib.Vt.VtIndex iptalIndex5 = new BelmeRo.Lib.Vt.VtIndex() { Sira = 4, Kolonlar = new System.Collections.Generic.List<BelmeRo.Lib.Vt.VtKolon> { onaylayanIptalDurumu, } };
            bvkTahakkukIptalBaslik.Indexler.Add(iptalIndex5);

            // The first two keys use the VtTable's own IlkKayitKullaniciId and SonKayitKullaniciId
            // rather than any column added above. Both point at SERVISKULLANICI.ID.
            BelmeRo.Lib.Vt.VtKisitlama iptalFK1 = new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 1, TabloKolon = bvkTahakkukIptalBaslik.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            bvkTahakkukIptalBaslik.Kisitlamalar.Add(iptalFK1);
            BelmeRo.Lib.Vt.VtKisitlama iptalFK2 = new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 2, TabloKolon = bvkTahakkukIptalBaslik.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            bvkTahakkukIptalBaslik.Kisitlamalar.Add(iptalFK2);
            // BVKSICILID is the only column that links this header to another business table,
            // BVKSICIL.ID. It also has its own plain index above.
            BelmeRo.Lib.Vt.VtKisitlama iptalFK3 = new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 3, TabloKolon = bvkSicilId, RefTablo = "BVKSICIL", RefKolon = "ID" };
            bvkTahakkukIptalBaslik.Kisitlamalar.Add(iptalFK3);
            // The required editor column and the nullable approver column also point at
            // SERVISKULLANICI.ID. That gives this table four foreign keys to SERVISKULLANICI in
            // all.
            BelmeRo.Lib.Vt.VtKisitlama iptalFK4 = new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 4, TabloKolon = duzenleyenKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            bvkTahakkukIptalBaslik.Kisitlamalar.Add(iptalFK4);
            BelmeRo.Lib.Vt.VtKisitlama iptalFK5 = new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 5, TabloKolon = onaylayanKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            bvkTahakkukIptalBaslik.Kisitlamalar.Add(iptalFK5);

            return bvkTahakkukIptalBaslik;
        }

        #endregion
    }
}
