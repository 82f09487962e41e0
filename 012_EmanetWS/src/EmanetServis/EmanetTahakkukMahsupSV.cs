/*
 * Serves EmanetTahakkukMahsupType calls. They look up a sicil and its tahakkuk rows, read a borçlu
 * sicil's debts at the vezne named in the emanet general parameters, and in Kayit post a tahsilat
 * for the selected debts. Kayit then links each resulting makbuz detail row to one tahakkuk detail
 * in EMANETTAHAKKUKTAHSILAT. BorcOku and Kayit both take the vezne from
 * EmanetGenelParametreCI.Oku().VezneId, so that parameter must point to an existing vezne before
 * either can succeed. Failures come back as IslemSonuc true with a message in IslemSonucAciklama.
 */
using Emanet.Lib.CInterface;
using System;
using System.Collections.Generic;

namespace Emanet.WS.EmanetServis
{
    public class EmanetTahakkukMahsupSV : IEmanetTahakkukMahsupSV
    {
        /// <summary>
        /// Returns only the sicil; unlike SicilOkuKey, it adds no tahakkuk table.
        /// </summary>
        public EmanetTahakkukMahsupType SicilOkuId(EmanetTahakkukMahsupType pType)
        {
            EmanetTahakkukMahsupType cevap = new EmanetTahakkukMahsupType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            cevap.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(pType.SicilId);
            return cevap;
        }

        public EmanetTahakkukMahsupType SicilOkuKey(EmanetTahakkukMahsupType pType)
        {
            EmanetTahakkukMahsupType cevap = new EmanetTahakkukMahsupType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            cevap.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(pType.SicilKodu);
            if (cevap.Sicil.KayitVarmi)
            {
                // Added only for an existing sicil and filtered by
                // pType.GenelParametre.KalanKontrol, so the request must carry GenelParametre.
                var tahakkukDt = new Emanet.WS.CIslem.EmanetBeyanTahakkukCI().SicilTahakkukMahsup(cevap.Sicil.Id, pType.GenelParametre.KalanKontrol);               
                cevap.Data.Tables.Add(tahakkukDt);
            }
            return cevap;
        }

        /// <summary>
        /// Checks run in order: OdemeTarihi is a date, SicilKodu exists, BorcluSicilKodu exists,
        /// and the configured vezne exists. The first failure returns its message. The SicilKodu
        /// sicil is only checked for existence; the debt query uses the borçlu sicil.
        /// </summary>
        public EmanetTahakkukMahsupType BorcOku(EmanetTahakkukMahsupType pType)
        {
            EmanetTahakkukMahsupType cevap = new EmanetTahakkukMahsupType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            if (!Kent.Common.ObjeDonustur.KentIsDate(pType.OdemeTarihi))
            {
                cevap.IslemSonuc = true;
                cevap.IslemSonucAciklama = "Ödeme tarihi geçersiz";
                return cevap;
            }
            var sicilCL = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(pType.SicilKodu);
            if (!sicilCL.KayitVarmi)
            {
                cevap.IslemSonuc = true;
                cevap.IslemSonucAciklama = "Sicil kodu geçersiz";
                return cevap;
            }
            var borcluSicilCL = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(pType.BorcluSicilKodu);
            if (!borcluSicilCL.KayitVarmi)
            {
                cevap.IslemSonuc = true;
                cevap.IslemSonucAciklama = "Borçlu Sicil kodu geçersiz";
                return cevap;
            }
            var emanetGenelParametreCL = new Emanet.WS.CIslem.EmanetGenelParametreCI().Oku();
            var tahsilatVezneHesapCL = new Tahsilat.WS.CIslem.TahsilatVezneCI().OkuId(emanetGenelParametreCL.VezneId);
            if (!tahsilatVezneHesapCL.KayitVarmi)
            {
                cevap.IslemSonuc = true;
                cevap.IslemSonucAciklama = "Vezne geçersiz(Emanet genel parametre vezne seçilmemiş)";
                return cevap;
            }
            // IslemTuru 1 and VezneBorcTuru "TUMBORC" are fixed. The date, the borçlu sicil's id
            // and code, and the vezne id come from the request and the parameters. The returned
            // table is added to Data as it is.
            var borcOkumaKriterleri = new Tahsilat.Lib.CLib.TahsilatBorcOkumaKriterleri();
            borcOkumaKriterleri.IslemTuru = 1;
            // OdemeTarihi was checked as a date above, so this conversion works on a valid date.
            borcOkumaKriterleri.OdemeTarihi = Convert.ToDateTime(Kent.Common.ObjeDonustur.KentDate(pType.OdemeTarihi));
            borcOkumaKriterleri.VezneBorcTuru = "TUMBORC";
            borcOkumaKriterleri.SicilId = borcluSicilCL.Id;
            borcOkumaKriterleri.SicilKodu = borcluSicilCL.Kodu;
            borcOkumaKriterleri.VezneId = tahsilatVezneHesapCL.Id;
            var borcDt = new Tahsilat.WS.CIslem.TahsilatIslemiCI().BorcOku(borcOkumaKriterleri);
            cevap.Data.Tables.Add(borcDt);
            return cevap;
        }

        /// <summary>
        /// Checks run in order and return at the first failure: sicil, borçlu sicil, configured
        /// vezne, TahakkukDetayId, OdemeTarihi, MahsupTarihi, then a non-empty MahsupNo. Only after
        /// all pass is the makbuz header built and written.
        /// </summary>
        public EmanetTahakkukMahsupType Kayit(EmanetTahakkukMahsupType pType)
        {
            EmanetTahakkukMahsupType cevap = new EmanetTahakkukMahsupType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            var logIslemNo = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);
            var sicilCL = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(pType.SicilKodu);
            if (!sicilCL.KayitVarmi)
            {
                cevap.IslemSonuc = true;
                cevap.IslemSonucAciklama = "Sicil tanımlı değil(EmanetBeyanTahakkuk.Svc_Kayit)";
                return cevap;
            }

            BireyKurum.Lib.CLib.BvkSicilCL borcluSicilCL = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(pType.BorcluSicilKodu);
            if (!borcluSicilCL.KayitVarmi)
            {
                cevap.IslemSonuc = true;
                cevap.IslemSonucAciklama = "Borçlu Sicil kodu geçersiz(EmanetBeyanTahakkuk.Svc_Kayit)";
                return cevap;
            }

            Emanet.Lib.CLib.EmanetGenelParametreCL emanetGenelParametreCL = new Emanet.WS.CIslem.EmanetGenelParametreCI().Oku();
            Tahsilat.Lib.CLib.TahsilatVezneCL tahsilatVezneHesapCL = new Tahsilat.WS.CIslem.TahsilatVezneCI().OkuId(emanetGenelParametreCL.VezneId);
            if (!tahsilatVezneHesapCL.KayitVarmi)
            {
                cevap.IslemSonuc = true;
                cevap.IslemSonucAciklama = "Vezne geçersiz(Emanet genel parametre)(EmanetBeyanTahakkuk.Svc_Kayit)";
                return cevap;
            }
            var tahhakDetayCL = new BireyKurum.WS.CIslem.BvkTahakkukCI().TahakkukDetayOkuId(pType.TahakkukDetayId);
            if (!tahhakDetayCL.KayitVarmi)
            {
                cevap.IslemSonuc = true;
                cevap.IslemSonucAciklama = "Tahakkuk Id geçersiz(EmanetBeyanTahakkuk.Svc_Kayit)";
                return cevap;
            }

            if (!Kent.Common.ObjeDonustur.KentIsDate(pType.OdemeTarihi))
            {
                cevap.IslemSonuc = true;
                cevap.IslemSonucAciklama = "Ödeme/Emanet tarihi geçersiz(EmanetBeyanTahakkuk.Svc_Kayit)";
                return cevap;
            }

            if (!Kent.Common.ObjeDonustur.KentIsDate(pType.MahsupTarihi))
            {
                cevap.IslemSonuc = true;
                cevap.IslemSonucAciklama = "Mahsup tarihi geçersiz(EmanetBeyanTahakkuk.Svc_Kayit)";
                return cevap;
            }

            // MahsupNo becomes the header's OdemeNo, so an empty value is rejected here.
            if (pType.MahsupNo.Length <= 0)
            {
                cevap.IslemSonuc = true;
                cevap.IslemSonucAciklama = "Mahsup nosu geçersiz(EmanetBeyanTahakkuk.Svc_Kayit)";
                return cevap;
            }

            //tahsilat özet kayıt sınıfı
            var tahsilatKayitMakbuzBaslik = new Tahsilat.Lib.CLib.TahsilatKayitMakbuzBaslik();

            // The tahsilat year and makbuz date come from MahsupTarihi, not OdemeTarihi, so the
            // two dates can fall in different years. The series "YEV" set below must match the
            // MAKBUZSERI filter in the lookup query.
            tahsilatKayitMakbuzBaslik.TahsilatYili = Kent.Common.ObjeDonustur.KentDateYil(pType.MahsupTarihi);
            tahsilatKayitMakbuzBaslik.MakbuzKesilirmi = "H";
            tahsilatKayitMakbuzBaslik.MakbuzNoNasilOlussun = "VEZNEMAKBUZBASLIKSON";
            tahsilatKayitMakbuzBaslik.OdemeSekli = 7;
            tahsilatKayitMakbuzBaslik.KesilecekSeri = "YEV";
            tahsilatKayitMakbuzBaslik.MakbuzTarihi = Convert.ToDateTime(pType.MahsupTarihi);
            tahsilatKayitMakbuzBaslik.OdemeTarihi = Convert.ToDateTime(pType.OdemeTarihi);
            tahsilatKayitMakbuzBaslik.OdemeNo = pType.MahsupNo;
            tahsilatKayitMakbuzBaslik.BankaTahsilatIslemNo = "";
            tahsilatKayitMakbuzBaslik.EkspresVezneIslemNosu = 0;
            tahsilatKayitMakbuzBaslik.EkspresVezneBeyanId = 0;
            // The makbuz is written for the borçlu sicil, and the lookup below filters by that
            // sicil's code.
            tahsilatKayitMakbuzBaslik.SicilId = borcluSicilCL.Id;
            tahsilatKayitMakbuzBaslik.VezneId = tahsilatVezneHesapCL.Id;
            tahsilatKayitMakbuzBaslik.Sicil = borcluSicilCL;
            //kayıtlar

            var tahsilatKayitSonuc = new Tahsilat.Lib.CLib.TahsilatKayitSonuc();
            // Transaction 
            using (System.Transactions.TransactionScope ts = new System.Transactions.TransactionScope())
            {
                tahsilatKayitMakbuzBaslik.LogIslemNo = logIslemNo;
                // Posts TahsilatBorcSecilenler under the header. A HataKodu above zero returns
                // HataAciklama and leaves the scope uncommitted.
                tahsilatKayitSonuc = new Tahsilat.WS.CIslem.TahsilatIslemiCI().TahsilatKayit(tahsilatKayitMakbuzBaslik, pType.TahsilatBorcSecilenler, pType.ServisKontrol);
                //ilk kayıt
                if (tahsilatKayitSonuc.HataKodu > 0)
                {
                    cevap.IslemSonuc = true;
                    cevap.IslemSonucAciklama = tahsilatKayitSonuc.HataAciklama;
                    ts.Dispose();
                    return cevap;
                }
                 // The selected debts must land on a single makbuz. If the first and last numbers
                 // differ, the save is abandoned, because the lookup below searches only
                 // IlkMakbuzNo.
                 if (tahsilatKayitSonuc.IlkMakbuzNo != tahsilatKayitSonuc.SonMakbuzNo)
                {
                    cevap.IslemSonuc = true;
                    cevap.IslemSonucAciklama = "Makbuz oluşturma hatası";
                    ts.Dispose();
                    return cevap;
                }

                string sql = "";
                // Finds the makbuz detail rows for this vezne, series YEV, the new makbuz number
                // and the borçlu sicil's code. Only rows tied to a tahakkuk detail are kept.
                sql = @"SELECT BVKTAHSILATMAKBUZDETAYID
                         FROM V_BVKTAHSILATMAKBUZDETAY
                         WHERE VEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(tahsilatVezneHesapCL.Id) + @"                                
                               AND MAKBUZSERI = 'YEV'
                               AND BVKTAHAKKUKDETAYID > 0 
                               AND MAKBUZNO = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(tahsilatKayitSonuc.IlkMakbuzNo) + @"
                               AND SICILKODU = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(borcluSicilCL.Kodu);
                var vezneDt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sql);
                var tahakkukDetayId = pType.TahakkukDetayId;
                long tahsilatMakbuzDetayId = 0;
                // Each row found gets one link row pointing at the single pType.TahakkukDetayId.
                // For example, three detail rows give three links to the same tahakkuk detail. If
                // no rows are found, no links are written and the scope still completes.
                foreach (System.Data.DataRow drw in vezneDt.Rows)
                {
                    tahsilatMakbuzDetayId = Kent.Common.ObjeDonustur.KentLong(drw["BVKTAHSILATMAKBUZDETAYID"]);
                    BelmeRo.WS.Vt.KentIdReturn idSonuc = new BelmeRo.WS.Vt.KentIdReturn();
                    // The ID column is passed as 0 with IdArttirKeyYok. Both the first-save and
                    // last-save audit columns take KullaniciId and SistemTarih from ServisKontrol.
                    // LogIslemNo matches the one set on the header.
                    idSonuc = BelmeRo.WS.Vt.VtIslem.VtDorlezaId("EMANETTAHAKKUKTAHSILAT", new BelmeRo.WS.Vt.KentColumn
                    {
                        ColAd = "ID",
                        ColValue = 0
                    }, BelmeRo.WS.Vt.KentIdIslemTuru.IdArttirKeyYok,
                    null,
                    new List<BelmeRo.WS.Vt.KentColumn>
                     {
                        new BelmeRo.WS.Vt.KentColumn { ColAd = "BVKTAHAKKUKDETAYID", ColValue = tahakkukDetayId },
                        new BelmeRo.WS.Vt.KentColumn { ColAd = "BVKTAHSILATMAKBUZDETAYID", ColValue = tahsilatMakbuzDetayId },
                        new BelmeRo.WS.Vt.KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId },
                        new BelmeRo.WS.Vt.KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = pType.ServisKontrol.SistemTarih },
                        new BelmeRo.WS.Vt.KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId },
                        new BelmeRo.WS.Vt.KentColumn { ColAd = "SONKAYITTARIHI", ColValue = pType.ServisKontrol.SistemTarih },
                        new BelmeRo.WS.Vt.KentColumn { ColAd = "LOGISLEMNO", ColValue = logIslemNo }
                    });
                }
                // Commits the tahsilat and all link rows together.
                ts.Complete();
            }
           

            return cevap;
        }

        /// <summary>
        /// Returns the same parameter record whose VezneId BorcOku and Kayit read, and whose
        /// KalanKontrol SicilOkuKey expects in the request.
        /// </summary>
        public EmanetTahakkukMahsupType ParametreOku(EmanetTahakkukMahsupType pType)
        {
            EmanetTahakkukMahsupType cevap = new EmanetTahakkukMahsupType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            cevap.GenelParametre = new Emanet.WS.CIslem.EmanetGenelParametreCI().Oku();
            return cevap;
        }
    }
}
