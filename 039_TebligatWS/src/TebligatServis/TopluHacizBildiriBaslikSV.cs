/*
 * Serves the TopluHacizBildirisi screen: institution, sicil, parameter and report-format lookups,
 * header and detail listings, navigation, saving and cancelling. Every method calls
 * ServisIstekIslemCI.IstekKontrol before touching data and returns a newly built response.
 * KayitYaz is the main write path. Inside one TransactionScope it saves the bulk header, its
 * details, a single header linked to the bulk one, and that header's details, each step using the
 * Id produced by the step before. TekliBildiriBaslikIdOku later finds that single header again
 * through the TOPLUBILDIRIBASLIKID link written there.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using BireyKurum.WS.CIslem;
using Kent.Common;
using System;
using System.Data;
using System.Transactions;
using Tebligat.Lib.CInterface;
using Tebligatlar.WS.CIslem;

namespace Tebligat.WS.TebligatServis
{
    public class TopluHacizBildiriBaslikSV : ITopluHacizBildirisiBaslikSV
    {
        public TopluHacizBildirisiBaslikType KurumDoldur(TopluHacizBildirisiBaslikType pType)
        {
            TopluHacizBildirisiBaslikType paramIslem = new TopluHacizBildirisiBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            DataTable tblKurum = new DataTable();
            // The response DataSet receives the institutions table first and the institution types
            // table second, so table order is part of what callers get.
            tblKurum = new CIslem.BvkTebligatHacizVarakasiKurumCI().KurumlariDoldur();
            paramIslem.data.Tables.Add(tblKurum);
            tblKurum = new CIslem.BvkTebligatHacizVarakasiKurumCI().KurumTipiDoldur();
            paramIslem.data.Tables.Add(tblKurum);
            return paramIslem;
        }

        public HacizBildiriSicilType SicilOkuKey(HacizBildiriSicilType pType)
        {
            HacizBildiriSicilType paramIslem = new HacizBildiriSicilType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Only the Kodu of the requested sicil is used; the record comes back through
            // BvkSicilCI.OkuKey.
            paramIslem.Sicil = new BvkSicilCI().OkuKey(pType.Sicil.Kodu);
            return paramIslem;
        }

        public TopluHacizBildirisiListesiType HacizListesi(TopluHacizBildirisiListesiType pType)
        {
            TopluHacizBildirisiListesiType paramIslem = new TopluHacizBildirisiListesiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string cmdStr = "";
            string filter = "";
            // Each range bound is added only when it is greater than zero, so zero leaves that
            // side open. For example, bslBelgeYili 2020 with btsBelgeYili 0 keeps every year from
            // 2020 onward.
            if (pType.bslBelgeYili > 0)
                filter = filter + " AND B.YILI>=" + SqlVtIslem.SqlKolonEkle(pType.bslBelgeYili);
            if (pType.btsBelgeYili > 0)
                filter = filter + " AND B.YILI<=" + SqlVtIslem.SqlKolonEkle(pType.btsBelgeYili);
            if (pType.bslBelgeNo > 0)
                filter = filter + " AND B.TEBLIGATNO>=" + SqlVtIslem.SqlKolonEkle(pType.bslBelgeNo);
            if (pType.btsBelgeNo > 0)
                filter = filter + " AND B.TEBLIGATNO<=" + SqlVtIslem.SqlKolonEkle(pType.btsBelgeNo);
            if (pType.bslSicilKodu > 0)
                filter = filter + " AND B.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(pType.bslSicilKodu);
            if (pType.btsSicilKodu > 0)
                filter = filter + " AND B.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(pType.btsSicilKodu);
            // When tebligDurumu is false, only rows with TEBLIGDURUMU 1 are kept. When it is true,
            // no condition on that column is added.
            if (!pType.tebligDurumu)            
                filter += " AND B.TEBLIGDURUMU=1";

            // The inner join against per-header sums of BVKTEBHACIZDETAY drops headers that have
            // no detail rows. SONUCTOPLAM is the sum of BORCTOPLAM plus the sum of BORCGECIKME.
            // Cancelled headers are excluded by IPTALDURUMU=0, and rows come ordered by year, then
            // number.
            cmdStr = string.Format(@"SELECT B.ID, B.YILI, B.TEBLIGATNO, B.BELGETARIHI, B.SICILKODU, B.ADI||' '||B.SOYADI AS ADISOYADI,
                                            B.TCKIMLIKNO,D.TOPLAM AS BORCTOPLAM,SONUCTOPLAM,DECODE(B.TEBLIGDURUMU, 1,'Tebliğ Edilmiş',0,'Tebliğ Edilmemiş') as DURUMU
                                            FROM BVKTEBHACIZBASLIK B 
                                            INNER JOIN (SELECT SUM(BORCTOPLAM) AS TOPLAM, SUM(BORCTOPLAM)+SUM(BORCGECIKME) AS SONUCTOPLAM,BVKTEBHACIZBASLIKID 
                                                        FROM BVKTEBHACIZDETAY  
                                                        GROUP BY BVKTEBHACIZBASLIKID) D ON D.BVKTEBHACIZBASLIKID=B.ID                                         
                                            WHERE B.ID>0  AND B.IPTALDURUMU=0   {0}                  
                                            ORDER BY B.YILI,B.TEBLIGATNO",
                                            filter );
            DataTable tblKurum = VtIslem.ExecuteReader(cmdStr);
            // Inside the response DataSet the table is named TABLO.
            tblKurum.TableName = "TABLO";
            paramIslem.data.Tables.Add(tblKurum);
            return paramIslem;
        }

        public TopluHacizBildirisiBaslikType ParametreleriOku(TopluHacizBildirisiBaslikType pType)
        {
            TopluHacizBildirisiBaslikType paramIslem = new TopluHacizBildirisiBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // User parameters are looked up by document type and user id; the general parameters
            // need no key.
            paramIslem.KullaniciParametreBilgi = new BvkTebligatKullaniciParametreCI().OkuKey(pType.aramaBelgeTipi, pType.aramaKullaniciID);
            paramIslem.GenelParametre = new CIslem.BvkTebligatGenelParametreCI().Oku();
            return paramIslem;
        }

        public TopluHacizBildirisiBaslikType OkuSonKodu(TopluHacizBildirisiBaslikType pType)
        {
            TopluHacizBildirisiBaslikType paramIslem = new TopluHacizBildirisiBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The whole response comes from TopluHacizBildiriBaslikCI.OkuSonKodu.
            paramIslem = new CIslem.TopluHacizBildiriBaslikCI().OkuSonKodu();
            return paramIslem;
        }

        public TopluHacizBildirisiBaslikType KayitYaz(TopluHacizBildirisiBaslikType pType)
        {
            TopluHacizBildirisiBaslikType paramIslem = new TopluHacizBildirisiBaslikType();            
            BvkTebHacizBildirisiBaslikType paramHacizBildirisi = new BvkTebHacizBildirisiBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //Bütün kayıtlar için örtük bir işlemin başlıyor, hata varsa blokda TransactionScope işlemiiile geri alma yapmak için
            string islemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            // Every save below runs inside this scope. Leaving it without Complete rolls back the
            // work enlisted in it, so a failure at any later step also undoes the rows already
            // saved.
            using (TransactionScope transactionScope = new TransactionScope())
            {
                //Toplu Haciz Bildirisi Başlığının kayıt edilmesi
                pType.TopluHacizBildirisiBaslik.SetDegisenler(pType.TopluHacizBildirisiBaslik.LogIslemNo = islemNo);
                // The bulk header is saved first because its Id, read from the saved result, is
                // the link written into every detail and into the single header.
                paramIslem.TopluHacizBildirisiBaslik = new CIslem.TopluHacizBildiriBaslikCI().Kayit(pType.TopluHacizBildirisiBaslik, pType.ServisKontrol);
                // A false KayitEdildimi stops the whole call: the CI's SonucAciklama is returned,
                // IslemSonuc is false, and the scope is disposed without Complete.
                if (!paramIslem.TopluHacizBildirisiBaslik.KayitEdildimi)
                {
                    paramIslem.IslemSonuc = false;
                    paramIslem.IslemSonucAciklama = paramIslem.TopluHacizBildirisiBaslik.SonucAciklama;
                    transactionScope.Dispose();
                    return paramIslem;
                }
                //Toplu Haciz Bildirisi Detayının kayıt edilmesi
                foreach(Lib.CLib.TopluHacizBildirisiDetayCL bHacizDetay in pType.DetayList)
                {
                    // Each detail is pointed at the saved bulk header and given the shared log
                    // number before it is saved. An empty DetayList skips the loop.
                    // paramIslem.TopluHacizBildirisiDetay keeps only the result of the last detail
                    // saved.
                    bHacizDetay.SetDegisenler(bHacizDetay.TopluBildiriBaslikId = paramIslem.TopluHacizBildirisiBaslik.Id);
                    bHacizDetay.SetDegisenler(bHacizDetay.LogIslemNo = islemNo);
                    paramIslem.TopluHacizBildirisiDetay = new CIslem.TopluHacizBildiriDetayCI().Kayit(bHacizDetay, pType.ServisKontrol);
                    if (!paramIslem.TopluHacizBildirisiDetay.KayitEdildimi)
                    {
                        paramIslem.IslemSonuc = false;
                        paramIslem.IslemSonucAciklama = paramIslem.TopluHacizBildirisiDetay.SonucAciklama;
                        transactionScope.Dispose();
                        return paramIslem;
                    }
                }
                //Tek Haciz Bildirisi Başlığının kayıt edilmesi
                pType.TekliHacizBildirisiBaslik.SetDegisenler(pType.TekliHacizBildirisiBaslik.LogIslemNo = islemNo);
                // TekliBildiriBaslikIdOku later searches by this link.
                pType.TekliHacizBildirisiBaslik.SetDegisenler(pType.TekliHacizBildirisiBaslik.TopluBildiriBaslikId = paramIslem.TopluHacizBildirisiBaslik.Id);
                paramIslem.TekliHacizBildirisiBaslik = new CIslem.BvkTebligatHacizBildirisiBaslikCI().Kayit(pType.TekliHacizBildirisiBaslik, pType.ServisKontrol);                
                if (!paramIslem.TekliHacizBildirisiBaslik.KayitEdildimi)
                {
                    paramIslem.IslemSonuc = false;
                    paramIslem.IslemSonucAciklama = paramIslem.TekliHacizBildirisiBaslik.SonucAciklama;
                    transactionScope.Dispose();
                    return paramIslem;
                }
                //Tek Haciz Bildirisi Detayının kayıt edilmesi
                foreach (Lib.CLib.BvkTebligatHacizBildiriDetayCL bHacizDetay in pType.TekliDetayList)
                {
                    // Single-header details take their parent Id from the single header saved just
                    // above, not from the bulk header.
                    bHacizDetay.SetDegisenler(bHacizDetay.BildiriBaslikId = paramIslem.TekliHacizBildirisiBaslik.Id);
                    bHacizDetay.SetDegisenler(bHacizDetay.LogIslemNo = islemNo);
                    paramIslem.TekliHacizBildirisiDetay = new CIslem.BvkTebligatHacizBildirisiDetayCI().Kayit(bHacizDetay, pType.ServisKontrol);
                    if (!paramIslem.TekliHacizBildirisiDetay.KayitEdildimi)
                    {
                        paramIslem.IslemSonuc = false;
                        paramIslem.IslemSonucAciklama = paramIslem.TekliHacizBildirisiDetay.SonucAciklama;
                        transactionScope.Dispose();
                        return paramIslem;
                    }
                }
                // This line is reached only when every save reported KayitEdildimi. Complete lets
                // all of them commit together when the using block ends.
                paramIslem.IslemSonuc = true;
                transactionScope.Complete();
            }

            return paramIslem;
        }

        public TopluHacizBildirisiBaslikType DetayOku(TopluHacizBildirisiBaslikType pType)
        {
            TopluHacizBildirisiBaslikType paramIslem = new TopluHacizBildirisiBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            DataTable tblKurum = new DataTable();
            tblKurum = new CIslem.TopluHacizBildiriDetayCI().DetayOku(pType.TopluHacizBildirisiBaslik.Id);
            paramIslem.data.Tables.Add(tblKurum);
            return paramIslem;
        }

        public TopluHacizBildirisiBaslikType KayitKonumlan(string komut, TopluHacizBildirisiBaslikType pType)
        {
            TopluHacizBildirisiBaslikType paramIslem = new TopluHacizBildirisiBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The four navigation commands go to TopluHacizBildiriBaslikCI.KayitKonumlan with
            // aramaBildiri as the starting point; any other command returns null.
            if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                paramIslem.TopluHacizBildirisiBaslik = new CIslem.TopluHacizBildiriBaslikCI().KayitKonumlan(komut, pType.aramaBildiri);
                return paramIslem;
            }
            else
                return null;
        }


        public TopluHacizBildirisiBaslikType TekliBildiriBaslikIdOku(TopluHacizBildirisiBaslikType pType)
        {
            TopluHacizBildirisiBaslikType paramIslem = new TopluHacizBildirisiBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string cmdStr = "";
            // Finds the single header that KayitYaz wrote for the bulk header Id given in
            // TopluBildiriBaslikId.
            cmdStr = "Select ID FROM BVKTEBHACIZBILDIRISIBASLIK WHERE ID > 0 AND TOPLUBILDIRIBASLIKID= " + pType.TekliHacizBildirisiBaslik.TopluBildiriBaslikId.ToString();
            paramIslem.TekliHacizBildirisiBaslik.Id = ObjeDonustur.KentDbLong(VtIslem.ExecuteScalar(cmdStr));
            return paramIslem;
        }

        public TopluHacizBildirisiBaslikType KayitOku(TopluHacizBildirisiBaslikType pType)
        {
            TopluHacizBildirisiBaslikType paramIslem = new TopluHacizBildirisiBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The header is looked up by BildiriNo, not by Id.
            paramIslem.TopluHacizBildirisiBaslik = new CIslem.TopluHacizBildiriBaslikCI().OkuKey(pType.TopluHacizBildirisiBaslik.BildiriNo);

            return paramIslem;
        }

        public TopluHacizBildirisiBaslikType KayitIptal(TopluHacizBildirisiBaslikType pType)
        {
            TopluHacizBildirisiBaslikType paramIslem = new TopluHacizBildirisiBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string islemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            // An Id above zero marks an existing header, and the detail loop below runs only when
            // this is false.
            bool editKayit = (pType.TopluHacizBildirisiBaslik.Id > 0) ? true : false;
            using (TransactionScope transactionScope = new TransactionScope())
            {
                pType.TopluHacizBildirisiBaslik.SetDegisenler(pType.TopluHacizBildirisiBaslik.LogIslemNo = islemNo);
                // The check reads IptalEdildimi from the response object built at the start of
                // this method. When it is false, the call returns with IslemSonuc true and the
                // scope not completed.
                if (!paramIslem.TopluHacizBildirisiBaslik.IptalEdildimi)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama=   paramIslem.TopluHacizBildirisiBaslik.SonucAciklama;
                    transactionScope.Dispose();
                    return paramIslem;
                }
                if (!editKayit)
                {
                    foreach (Lib.CLib.TopluHacizBildirisiDetayCL bHacizDetay in pType.DetayList)
                    {
                        bHacizDetay.SetDegisenler(bHacizDetay.TopluBildiriBaslikId = paramIslem.TopluHacizBildirisiBaslik.Id);
                        bHacizDetay.SetDegisenler(bHacizDetay.LogIslemNo = islemNo);
                        if (!paramIslem.TopluHacizBildirisiDetay.IptalEdildimi)
                        {
                            paramIslem.IslemSonuc = false;
                            paramIslem.IslemSonucAciklama = paramIslem.TopluHacizBildirisiDetay.SonucAciklama;
                            transactionScope.Dispose();
                            return paramIslem;
                        }
                    }
                }           
                
                paramIslem.IslemSonuc = true;
                transactionScope.Complete();
            }

            return paramIslem;
        }

        public TopluHacizBildirisiBaslikType BildiriListesi(TopluHacizBildirisiBaslikType pType)
        {
            TopluHacizBildirisiBaslikType paramIslem = new TopluHacizBildirisiBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            DataTable tblKurum = new DataTable();
            // Same shape as DetayOku: one table, keyed by the bulk header Id, placed into the
            // response DataSet.
            tblKurum = new CIslem.TopluHacizBildiriDetayCI().BildiriListesi(pType.TopluHacizBildirisiBaslik.Id);
            paramIslem.data.Tables.Add(tblKurum);
            return paramIslem;
        }

        public TopluHacizBildirisiBaslikType KurumRaporOku(TopluHacizBildirisiBaslikType pType)
        {
            TopluHacizBildirisiBaslikType param = new TopluHacizBildirisiBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The report format is read by the ButtonId of the requested report, and the response
            // carries only that format.
            param.RaporFormatType.Rapor = new RaporFormatCI().RaporOkuKey(pType.RaporFormatType.Rapor.ButtonId, 0);
            return param;
        }

        public TopluHacizBildirisiBaslikType KurumRaporYaz(TopluHacizBildirisiBaslikType pType)
        {
            TopluHacizBildirisiBaslikType param = new TopluHacizBildirisiBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Saves the report format passed in and returns the saved record inside a new
            // response.
            param.RaporFormatType.Rapor = new RaporFormatCI().RaporKayit(pType.RaporFormatType.Rapor, pType.ServisKontrol);
            return param;
        }
    }
}
