/*
 * Connects emlak declarations to Takbis share data. BeyanOku returns two tables for one share and
 * sicil code: the Takbis records from BvkTakbisBilgileriCI, and the EMLAKBEYANLAR rows.
 * BeyanDetayKayit loads a declaration with its bagimsiz bolum and bina, and copies the submitted
 * share and tapu values onto the detail row, every hesap row, the bolum and the bina. It then
 * saves them in order inside one TransactionScope and completes the scope only when every save
 * succeeds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Transactions;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using BireyKurum.Lib.CLib;
using BireyKurum.WS.CIslem;
using Emlak.Lib.CInterface;
using Emlak.Lib.CLib;
using Emlak.WS.CIslem;
using Kent.Common;
using Numarataj.Lib.CLib;
using Numarataj.WS.CIslem;
using TakbisV1.WS.CIslem;

namespace Emlak.WS.EmlakServis 
{
    public class TakbisBaglantiSV : ITakbisBaglantiSV
    {
        
        public TakbisBaglantiType BeyanOku(TakbisBaglantiType pType)
        {
            var islemSonuc = new TakbisBaglantiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            var dt = new DataTable();
            // The literal 2, 0 and empty-string arguments are passed as is; only HisseId comes
            // from the request.
            dt = new BvkTakbisBilgileriCI().Liste(2, 0, "", pType.HisseId, "");
            islemSonuc.Data.Tables.Add(dt);
            // Only rows with BVKBEYANID above zero pass, so a declaration with no
            // V_EMLAKBEYANHESAP row for its FN_EMLAKBEYANSONYILI year drops out despite the LEFT
            // JOIN. Of the rest, rows with no share or with the requested HisseId are kept, and
            // SEC is 1 for those that already carry a share. DECODE shows BEYANKAPANMISMI 1 as
            // Pasif and 0 as Aktif.
            var sqlCumle = @"SELECT CASE WHEN  BH.HISSEID>0 THEN 1 ELSE 0 END SEC, FN_BVKBEYANTIPIADI(B.BEYANTIPI) AS BEYANTIPIADI,FN_BVKBEYANKAPANMISMI (B.ID) AS BEYANKAPANMISMI ,DECODE(FN_BVKBEYANKAPANMISMI (B.ID),1,'Pasif',0,'Aktif')AS AKTIF, 
                     SB.ADI BOLGEADI ,Bh.BVKBEYANID,BB.BAGIMSIZADRESNO,BB.MAHALLEADI ,BB.CSBMADI,BB.BINASITEADI ,BB.BINABLOKADI,BB.BINADISKAPINO,BB.BAGIMSIZICKAPINO,BH.*
                    FROM BVKBEYAN B 
                     LEFT JOIN   V_EMLAKBEYANHESAP BH ON B.ID=BH.BVKBEYANID AND BH.YILI=FN_EMLAKBEYANSONYILI(B.ID)
                     INNER  JOIN V_NUMBAGIMSIZ BB ON B.NUMBAGIMSIZBOLUMID =BB.BAGIMSIZBOLUMID  INNER  JOIN SBTBOLGE SB ON B.SBTBOLGEID=SB.ID WHERE BH.BVKBEYANID > 0  
                   AND  (NVL(BH.HISSEID,0)=0 OR BH.HISSEID=" + SqlVtIslem.SqlKolonEkle(pType.HisseId) + ") AND BH.SICILKODU= " + SqlVtIslem.SqlKolonEkle(pType.SicilKodu);
            dt = VtIslem.ExecuteReader(sqlCumle);
            dt.TableName = "EMLAKBEYANLAR";
            islemSonuc.Data.Tables.Add(dt);
            return islemSonuc;
        }

        public TakbisBaglantiType BeyanDetayKayit(TakbisBaglantiType pType)
        {
            var logIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            var islemSonuc = new TakbisBaglantiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // All reads happen before the transaction opens: the declaration's BagimsizBolumId
            // leads to the bolum, and the bolum's NumBinaid leads to the bina.
            var bvkBeyan = new BvkBeyanCI().OkuId(pType.BeyanId);
            var numBagBolum = new NumBagimsizBolumCI().OkuId(bvkBeyan.BagimsizBolumId);
            var numBina = new NumBinaCI().OkuId(numBagBolum.NumBinaid);

            // EMLAKBEYANDetay bilgileri
            var emlakDetay = new Emlak.WS.CIslem.BvkBeyanDetayEmlakCI().OkuId(pType.BeyanId);
            // The detail is read by pType.BeyanId, but its BeyanId is then overwritten from
            // EmlakDetay; each SetDegisenler gets the value just assigned.
            emlakDetay.BeyanId = pType.EmlakDetay.BeyanId; emlakDetay.SetDegisenler(pType.EmlakDetay.BeyanId);
            emlakDetay.HisseId = pType.EmlakDetay.HisseId; emlakDetay.SetDegisenler(pType.EmlakDetay.HisseId);
            emlakDetay.TasinmazId = pType.EmlakDetay.TasinmazId; emlakDetay.SetDegisenler(pType.EmlakDetay.TasinmazId);
            emlakDetay.LogIslemNo = logIslemNo; emlakDetay.SetDegisenler(logIslemNo);

            // EMLAKBEYAN HESAP bilgileri 
            var emlakHesap = new List<BvkBeyanHesapEmlakCL>();
            // Every hesap row of the declaration is selected, whatever its year. A declaration
            // with rows for three years therefore gets three objects, all set to the same tapu,
            // Mevki and Nitelik values.
            var sqlCumle = "Select ID FROM BVKBEYANHESAPEMLAK WHERE ID > 0  AND BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(pType.BeyanId);
            var dt = VtIslem.ExecuteReader(sqlCumle);
            for (int i = 0; i < dt.Rows.Count; i++)
            { 
            var nesne = new BvkBeyanHesapEmlakCI().OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
            nesne.TapuMudPafta = pType.EmlakHesap.TapuMudPafta; nesne.SetDegisenler(pType.EmlakHesap.TapuMudPafta);
            nesne.TapuMudAda = pType.EmlakHesap.TapuMudAda; nesne.SetDegisenler(pType.EmlakHesap.TapuMudAda);
            nesne.TapuMudParsel = pType.EmlakHesap.TapuMudParsel; nesne.SetDegisenler(pType.EmlakHesap.TapuMudParsel);
            nesne.TapuBagimsizBolumNo = pType.EmlakHesap.TapuBagimsizBolumNo; nesne.SetDegisenler(pType.EmlakHesap.TapuBagimsizBolumNo);
            nesne.Mevki = pType.EmlakHesap.Mevki; nesne.SetDegisenler(pType.EmlakHesap.Mevki);
            nesne.Nitelik = pType.EmlakHesap.Nitelik; nesne.SetDegisenler(pType.EmlakHesap.Nitelik);
            nesne.LogIslemNo = logIslemNo; nesne.SetDegisenler(logIslemNo);
            emlakHesap.Add(nesne);
            }
            // NUMBAGIMSIZBOLUM
            numBagBolum.TapuBagimsizBolumNo = pType.BagimsizBolum.TapuBagimsizBolumNo; numBagBolum.SetDegisenler(pType.BagimsizBolum.TapuBagimsizBolumNo);
            // Every changed object carries the one logIslemNo taken at the start, which ties this
            // call's writes together.
            numBagBolum.LogIslemNo = logIslemNo; numBagBolum.SetDegisenler(logIslemNo);
            // NUMBINA
            numBina.Pafta = pType.BinaBilgi.Pafta; numBina.SetDegisenler(pType.BinaBilgi.Pafta);
            numBina.Ada = pType.BinaBilgi.Ada; numBina.SetDegisenler(pType.BinaBilgi.Ada);
            numBina.Parsel = pType.BinaBilgi.Parsel; numBina.SetDegisenler(pType.BinaBilgi.Parsel);
            numBina.LogIslemNo = logIslemNo; numBina.SetDegisenler(logIslemNo);


            // Saves run in the order detail, hesap rows, bolum, bina, and the first failure stops
            // the rest.
            using (TransactionScope trScope = new TransactionScope())
            {
                islemSonuc.EmlakDetay = new Emlak.WS.CIslem.BvkBeyanDetayEmlakCI().Kayit(emlakDetay, pType.ServisKontrol);
                // On each failure, IslemSonuc is set to true and IslemSonucAciklama carries that
                // step's message. The scope is then disposed without Complete, which rolls back
                // its transaction.
                if (!islemSonuc.EmlakDetay.KayitEdildimi)
                {
                    islemSonuc.IslemSonuc = true;
                    islemSonuc.IslemSonucAciklama = islemSonuc.EmlakDetay.SonucAciklama;
                    trScope.Dispose(); return islemSonuc;
                }
                // BvkBeyanHesapEmlakCI.Kayit reports through a string, and any non-empty text is
                // treated as a failure.
                var okPas = new BvkBeyanHesapEmlakCI().Kayit(emlakHesap, pType.BeyanId, pType.ServisKontrol);
                if (okPas.Length>0)
                {
                    islemSonuc.IslemSonuc = true;
                    islemSonuc.IslemSonucAciklama = okPas;
                    trScope.Dispose(); return islemSonuc;
                }
                numBagBolum = new NumBagimsizBolumCI().Kayit(numBagBolum, pType.ServisKontrol);
                if (!numBagBolum.KayitEdildimi)
                {
                    islemSonuc.IslemSonuc = true;
                    islemSonuc.IslemSonucAciklama = numBagBolum.SonucAciklama;
                    trScope.Dispose(); return islemSonuc;
                }

                numBina = new NumBinaCI().Kayit(numBina, pType.ServisKontrol);
                if (!numBina.KayitEdildimi)
                {
                    islemSonuc.IslemSonuc = true;
                    islemSonuc.IslemSonucAciklama = numBina.SonucAciklama;
                    trScope.Dispose(); return islemSonuc;
                }
                // Complete is reached only when all four saves succeed; the success path sets
                // neither IslemSonuc nor IslemSonucAciklama.
                trScope.Complete();
            }
            return islemSonuc;
        }
    }
}
