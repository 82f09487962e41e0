/*
 * Serves four operations on EmlakBeyanCogaltmaType requests: listing the other units of the
 * building a declaration belongs to, copying a declaration with its yearly calculation rows onto
 * the unit found by AdresNo, reading the last KpsKodu, and saving a NumBagimsizBolum record. Each
 * operation runs ServisIstekIslemCI.IstekKontrol on the request's ServisKontrol before any
 * database work and answers with a new EmlakBeyanCogaltmaType rather than the request.
 * EmlakBeyanHesapKopya checks the sicil and the address, then rebuilds the yearly rows through
 * EmlakBeyanTahakkukCI. Inside one TransactionScope it then saves the header, the detail and the
 * yearly rows, and optionally tahakkuk lines and lines carried over from an earlier declaration.
 * Failures are not thrown: IslemSonuc is set to true and the message goes into IslemSonucAciklama,
 * and a failure inside the scope leaves without Complete, so the records already saved roll back.
 */
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using BireyKurum.Lib.CLib;
using BireyKurum.WS.CIslem;
using Emlak.Lib.CInterface;
using Emlak.Lib.CLib;
using Emlak.WS.CIslem;
using Numarataj.Lib.CLib;
using Numarataj.WS.CIslem;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.WS.CIslem;
using System;
using System.Collections.Generic;
using System.Data;

namespace Emlak.WS.EmlakServis
{
    /// <summary>
    /// Holds no fields, so each call works only from its request object, fresh CI/CL instances and
    /// the database.
    /// </summary>
    public class EmlakBeyanCogaltmaSV : IEmlakBeyanCogaltmaSV
    {
        /// <summary>
        /// Returns one DataTable named NUMBAGIMSIZBOLUM listing the units of the declaration's
        /// building other than its own unit, each with its full address chain, building attributes
        /// and the value of FN_EMLAKBEYANBOSALAN. Units for which that value is 0 or less are left
        /// out.
        /// </summary>
        public EmlakBeyanCogaltmaType EmlakBeyanOku(EmlakBeyanCogaltmaType pType)
        {
            EmlakBeyanCogaltmaType oType = new EmlakBeyanCogaltmaType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // First query: finds the building and the unit that the declaration with pType.BeyanId
            // points to, joining BVKBEYAN to NUMBAGIMSIZBOLUM on the unit id.
            string sSql = "SELECT BB.NUMBINAID,B.NUMBAGIMSIZBOLUMID FROM NUMBAGIMSIZBOLUM BB INNER JOIN BVKBEYAN B ON BB.ID = B.NUMBAGIMSIZBOLUMID WHERE B.ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Kent.Common.ObjeDonustur.KentLong(pType.BeyanId));
            DataTable Dt = VtIslem.ExecuteReader(sSql);
            // Only the first row is read, so the declaration id must exist; on an empty result
            // Rows[0] throws before the second query runs.
            long lBinaId = Kent.Common.ObjeDonustur.KentDbLong(Dt.Rows[0]["NUMBINAID"]);
            long lBagimsizBolumId = Kent.Common.ObjeDonustur.KentDbLong(Dt.Rows[0]["NUMBAGIMSIZBOLUMID"]);

            // SEC is a constant 0 column in every row. DECODE turns TIPI codes 1 to 6 into the
            // label strings shown, and any other code gives null in CSBMTIPADI. The join walks
            // from il down to unit, so a unit whose chain breaks at any level is not returned.
            sSql = @"SELECT 0 SEC, C.*,DECODE(C.TIPI,1,'MEYDAN',2,'BULVAR',3,'CADDE',4,'SOKAK',5,'KÜME EVLER',6,'KÖY SOKAĞI') AS CSBMTIPADI,c.ADI AS CSBMADI,M.ADI AS MAHALLEADI ,K.ADI AS KOYADI ,B.ADI AS BUCAKADI,ILCE.ADI AS ILCEADI,IL.ADI AS ILADI,
            BN.DISKAPINO,BN.ADA,BN.PARSEL,BN.PAFTA,BN.ID AS BINAID,BN.SITEADI,BN.BLOKADI,BN.KPSKODU AS BINAKPSKODU,BB.ADRESNO,BB.ICKAPINO,BB.ID AS BBID,FN_NUMBINADURUMU(BN.BINADURUMU) AS BINADURUMU1,
            FN_NUMBINAYAPITIPI(BN.BINAYAPITIPI) AS BINAYAPITIPI1,FN_NUMBINAYAPITIPI(BN.BINANUMARATAJTIPI) AS BINANUMARATAJTIPI1,FN_NUMBAGIMSIZBOLUMDURUMU(BB.BAGIMSIZBOLUMDURUM) AS BAGIMSIZBOLUMDURUM1,
            FN_NUMBAGIMSIZBOLUMYAPIKULAMAC(BB.YAPIKULLANIMAMACI) AS YAPIKULLANIMAMACI1,BB.TAPUBAGIMSIZBOLUMNO, nvl(BB.BAGIMSIZBOLUMARSAALANI,0) BAGIMSIZBOLUMARSAALANI
            ,nvl(BN.ARSAALANI,0) BINAARSAALANI, FN_EMLAKBEYANBOSALAN(BB.NUMBINAID,BB.ID) BOSARSAALANI  
            FROM NUMIL IL
            INNER JOIN NUMILCE ILCE ON IL.ID=ILCE.NUMILID
            INNER JOIN NUMBUCAK B ON ILCE.ID=B.NUMILCEID
            INNER JOIN NUMKOY K ON B.ID=K.NUMBUCAKID
            INNER JOIN NUMMAHALLE M ON K.ID=M.NUMKOYID
            INNER JOIN NUMCSBM C ON M.ID=C.NUMMAHALLEID
            INNER JOIN NUMBINA BN ON C.ID=BN.NUMCSBMID
            INNER JOIN NUMBAGIMSIZBOLUM BB ON BN.ID=BB.NUMBINAID  WHERE FN_EMLAKBEYANBOSALAN(BB.NUMBINAID,BB.ID) >0  ";

            // Restricts the result to the declaration's building and removes the declaration's own
            // unit. Example: building 7 has units 10, 11 and 12 and the declaration is on 11, so
            // rows come back only for 10 and 12, and each only if FN_EMLAKBEYANBOSALAN gives more
            // than 0 for it.
            sSql += " AND BN.ID=" + lBinaId.ToString();
            sSql += " AND BB.ID!=" + lBagimsizBolumId.ToString();

            Dt = VtIslem.ExecuteReader(sSql);
            // The table gets a fixed name so that the caller can find it by name in
            // oType.Data.Tables.
            Dt.TableName = "NUMBAGIMSIZBOLUM";
            oType.Data.Tables.Add(Dt);
            return oType;
        }

        /// <summary>
        /// Copies pType.Beyan onto the unit found by pType.AdresNo. It rebuilds the yearly
        /// calculation rows and saves the header, the detail and the rows. When the flags ask for
        /// it, it also writes new tahakkuk lines and copies lines from pType.EskliBeyanId. The
        /// order is fixed: checks, recalculation, sequence number, then all writes in one
        /// transaction.
        /// </summary>
        public EmlakBeyanCogaltmaType EmlakBeyanHesapKopya(EmlakBeyanCogaltmaType pType)
        {
            // The current tick count is used as a string tag. It is written as LogIslemNo on the
            // header, the detail and every yearly row saved in this call, so they can be matched
            // to one another.
            string sLogIslemNo = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);
            EmlakBeyanCogaltmaType oType = new EmlakBeyanCogaltmaType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The sicil must exist. Otherwise the method stops before any write, with IslemSonuc
            // set to true and the message filled in.
            BvkSicilCL oBvkSicil = new BvkSicilCI().OkuId(pType.Beyan.SicilId);
            if ((oBvkSicil.KayitVarmi == false))
            {
                oType.IslemSonuc = true;
                oType.IslemSonucAciklama = "sicil tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanKayit)";
                return oType;
            }

            // The target unit is looked up by address number rather than by id. Its Id becomes
            // both BagimsizBolumId and HedefId of the copied declaration.
            NumBagimsizBolumCL oNumBagimsizBolumCL = new NumBagimsizBolumCI().AdresNoOku(pType.AdresNo);
            if ((oNumBagimsizBolumCL.KayitVarmi == false))
            {
                oType.IslemSonuc = true;
                oType.IslemSonucAciklama = "Numarataj bağımsız bölüm, Adres No tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanKayit)";
                return oType;
            }
            string sIslemAciklama = "";
            // Each assignment to Beyan is followed by SetDegisenler with the new value. New fields
            // should keep the same pairing, as the item code below does.
            pType.Beyan.BagimsizBolumId = oNumBagimsizBolumCL.Id;
            pType.Beyan.SetDegisenler(pType.Beyan.BagimsizBolumId);
            pType.Beyan.SicilId = oBvkSicil.Id;
            pType.Beyan.SetDegisenler(pType.Beyan.SicilId);
            pType.Beyan.HedefId = pType.Beyan.BagimsizBolumId;
            pType.Beyan.DetayKod = 0;

            sIslemAciklama = "";
            EmlakBeyanTahakkukHesaplamaKriteri oKriter = new EmlakBeyanTahakkukHesaplamaKriteri();
            BvkBeyanHesapEmlakCL oBvkTemp = new BvkBeyanHesapEmlakCL();
            // Each pass overwrites oBvkTemp and pType.Yili, so after the loop both hold the values
            // of the last list entry only. Example: entries for 2019, 2021 and 2020 in that order
            // give a template from the 2020 entry. With an empty list, oBvkTemp keeps its
            // constructor values and pType.Yili keeps its incoming value.
            foreach (BvkBeyanHesapEmlakCL BvkBeyanHesabi in pType.EmlakHesapList)
            {
                pType.Yili = BvkBeyanHesabi.Yili;
                oBvkTemp.Yili = BvkBeyanHesabi.Yili;
                oBvkTemp.BeyanTuru = BvkBeyanHesabi.BeyanTuru;
                oBvkTemp.IktisapTarihi = BvkBeyanHesabi.IktisapTarihi;
                oBvkTemp.BinaBitisTarihi = BvkBeyanHesabi.BinaBitisTarihi;
                oBvkTemp.TapuMudPafta = BvkBeyanHesabi.TapuMudPafta;
                oBvkTemp.TapuMudAda = BvkBeyanHesabi.TapuMudAda;
                oBvkTemp.TapuMudParsel = BvkBeyanHesabi.TapuMudParsel;
                oBvkTemp.TapuCiltNo = BvkBeyanHesabi.TapuCiltNo;
                oBvkTemp.TapuSayfaNo = BvkBeyanHesabi.TapuSayfaNo;
                oBvkTemp.BinaArsaAlani = BvkBeyanHesabi.BinaArsaAlani;
                oBvkTemp.BagimsizArsaPay = BvkBeyanHesabi.BagimsizArsaPay;
                oBvkTemp.BagimsizArsaPayda = BvkBeyanHesabi.BagimsizArsaPayda;
                oBvkTemp.BagimsizArsaAlani = BvkBeyanHesabi.BagimsizArsaAlani;
                oBvkTemp.ArsaPay = BvkBeyanHesabi.ArsaPay;
                oBvkTemp.ArsaPayda = BvkBeyanHesabi.ArsaPayda;
                oBvkTemp.ArsaAlani = BvkBeyanHesabi.ArsaAlani;
                oBvkTemp.BinadistandisaAlani = BvkBeyanHesabi.BinadistandisaAlani;
                oBvkTemp.DistandisaPay = BvkBeyanHesabi.DistandisaPay;
                oBvkTemp.DistandisaPayda = BvkBeyanHesabi.DistandisaPayda;
                oBvkTemp.DistandisaAlani = BvkBeyanHesabi.DistandisaAlani;
                oBvkTemp.SbtInsaatTuruId = BvkBeyanHesabi.SbtInsaatTuruId;
                oBvkTemp.SbtInsaatSinifiId = BvkBeyanHesabi.SbtInsaatSinifiId;
                oBvkTemp.SbtKullanimTuruId = BvkBeyanHesabi.SbtKullanimTuruId;
                oBvkTemp.KaloroferVarmi = BvkBeyanHesabi.KaloroferVarmi;
                oBvkTemp.AsansorVarmi = BvkBeyanHesabi.AsansorVarmi;
                oBvkTemp.HazineArazisiMi = BvkBeyanHesabi.HazineArazisiMi;
                oBvkTemp.TapuBagimsizBolumNo = BvkBeyanHesabi.TapuBagimsizBolumNo;
                oBvkTemp.Mevki = BvkBeyanHesabi.Mevki;
                oBvkTemp.SbtAraziTipiId = BvkBeyanHesabi.SbtAraziTipiId;
                oBvkTemp.InsaatMaliyetBedeliTuru = BvkBeyanHesabi.InsaatMaliyetBedeliTuru;
                oBvkTemp.MuafiyetId = BvkBeyanHesabi.MuafiyetId;
                oBvkTemp.RayicBedel = BvkBeyanHesabi.RayicBedel;
                oBvkTemp.KisitlilikBaslangicTarihi = BvkBeyanHesabi.KisitlilikBaslangicTarihi;
                oBvkTemp.KisitlilikBitisTarihi = BvkBeyanHesabi.KisitlilikBitisTarihi;
            }

            // DegisimYili keeps this year for the tahakkuk step further down, where a positive
            // value becomes the start year.
            pType.DegisimYili = pType.Yili;
            oKriter.beyanHesapyEmlakCL = oBvkTemp;
            // The calculation criteria take the template row, the target unit, the sicil code, the
            // source BeyanId and the region of the incoming declaration. BslYili is the year of
            // the template row.
            oKriter.Devir = 1;
            oKriter.BagimsizBolumId = oNumBagimsizBolumCL.Id;
            oKriter.BslYili = pType.Yili;
            oKriter.SicilKodu = oBvkSicil.Kodu;
            oKriter.BeyanId = pType.BeyanId;
            oKriter.GecHesapBolgeId = pType.Beyan.BolgeId;

            // The end year is the highest YILI in SBTYILLIKORANLAR. Example: a template year of
            // 2020 with rates up to 2024 passes BslYili 2020 and BtsYili 2024.
            string sSql = @"SELECT MAX(YILI) YILI FROM SBTYILLIKORANLAR";
            oKriter.BtsYili = Kent.Common.ObjeDonustur.KentInt(VtIslem.ExecuteScalar(sSql));
            oKriter.GecBeyanHesaplama = "";

            EmlakBeyanTahakkukHesaplamaKriteri oHesaplamaKriter = new EmlakBeyanTahakkukHesaplamaKriteri();

            // When HesapYapılacakmi is false, no calculation runs and the checks and row loop
            // below read the freshly constructed criteria object instead.
            if (pType.HesapYapılacakmi == true)
                oHesaplamaKriter = new EmlakBeyanTahakkukCI().EmlakBeyanHesaplama(oKriter, pType.ServisKontrol.KurumLisans);

            // A warning message stops the copy before anything is saved. It is checked before
            // IslemSonuc, so a warning takes precedence over an error description.
            if (oHesaplamaKriter.UyariMesaji.Length > 0)
            {
                oType.IslemSonuc = true;
                oType.IslemSonucAciklama = oHesaplamaKriter.UyariMesaji;
                return oType;
            }

            if (oHesaplamaKriter.IslemSonuc == true)
            {
                oType.IslemSonuc = true;
                oType.IslemSonucAciklama = oHesaplamaKriter.IslemSonucAciklama;
                return oType;
            }

            // The recalculated yearly rows are appended to the same EmlakHesapList that was passed
            // in. An entry already in that list for the same year is replaced by the recalculated
            // row, the others stay, and all of them are saved together further down.
            foreach (DataRow oDataRow in oHesaplamaKriter.TableSonuc.Rows)
            {
                // Each result row becomes a new yearly entry. Descriptive fields are copied from
                // the template oBvkTemp, and amounts are read by column name from the row. BeyanId
                // is 0 here because the new header id only exists after the save below, and that
                // id is passed separately to the Kayit call for the list.
                BvkBeyanHesapEmlakCL oItem = new BvkBeyanHesapEmlakCL();
                oItem.BeyanId = 0;
                oItem.SetDegisenler(oItem.BeyanId);
                oItem.Yili = Kent.Common.ObjeDonustur.KentInt(oDataRow["YILI"]);
                oItem.SetDegisenler(oItem.Yili);
                oItem.IktisapTarihi = oBvkTemp.IktisapTarihi;
                oItem.SetDegisenler(oItem.IktisapTarihi);
                oItem.TapuCiltNo = oBvkTemp.TapuCiltNo;
                oItem.SetDegisenler(oItem.TapuCiltNo);
                oItem.TapuSayfaNo = oBvkTemp.TapuSayfaNo;
                oItem.SetDegisenler(oItem.TapuSayfaNo);
                oItem.TapuMudPafta = oBvkTemp.TapuMudPafta;
                oItem.SetDegisenler(oItem.TapuMudPafta);
                oItem.TapuMudAda = oBvkTemp.TapuMudAda;
                oItem.SetDegisenler(oItem.TapuMudAda);
                oItem.TapuMudParsel = oBvkTemp.TapuMudParsel;
                oItem.SetDegisenler(oItem.TapuMudParsel);
                oItem.BinaArsaAlani = oBvkTemp.BinaArsaAlani;
                oItem.SetDegisenler(oItem.BinaArsaAlani);
                oItem.BagimsizArsaPay = oBvkTemp.BagimsizArsaPay;
                oItem.SetDegisenler(oItem.BagimsizArsaPay);
                oItem.BagimsizArsaPayda = oBvkTemp.BagimsizArsaPayda;
                oItem.SetDegisenler(oItem.BagimsizArsaPayda);
                oItem.BagimsizArsaAlani = oBvkTemp.BagimsizArsaAlani;
                oItem.SetDegisenler(oItem.BagimsizArsaAlani);
                oItem.ArsaPay = oBvkTemp.ArsaPay;
                oItem.SetDegisenler(oItem.ArsaPay);
                oItem.ArsaPayda = oBvkTemp.ArsaPayda;
                oItem.SetDegisenler(oItem.ArsaPayda);
                oItem.ArsaAlani = oBvkTemp.ArsaAlani;
                oItem.SetDegisenler(oItem.ArsaAlani);
                oItem.BinadistandisaAlani = oBvkTemp.BinadistandisaAlani;
                oItem.SetDegisenler(oItem.BinadistandisaAlani);
                oItem.DistandisaPay = oBvkTemp.DistandisaPay;
                oItem.SetDegisenler(oItem.DistandisaPay);
                oItem.DistandisaPayda = oBvkTemp.DistandisaPayda;
                oItem.SetDegisenler(oItem.DistandisaPayda);
                oItem.DistandisaAlani = oBvkTemp.DistandisaAlani;
                oItem.SetDegisenler(oItem.DistandisaAlani);
                oItem.SbtKullanimTuruId = oBvkTemp.SbtKullanimTuruId;
                oItem.SetDegisenler(oItem.SbtKullanimTuruId);
                oItem.SbtInsaatTuruId = oBvkTemp.SbtInsaatTuruId;
                oItem.SetDegisenler(oItem.SbtInsaatTuruId);
                oItem.SbtInsaatSinifiId = oBvkTemp.SbtInsaatSinifiId;
                oItem.SetDegisenler(oItem.SbtInsaatSinifiId);
                oItem.BinaBitisTarihi = oBvkTemp.BinaBitisTarihi;
                oItem.SetDegisenler(oItem.BinaBitisTarihi);
                oItem.KaloroferVarmi = oBvkTemp.KaloroferVarmi;
                oItem.SetDegisenler(oItem.KaloroferVarmi);
                oItem.AsansorVarmi = oBvkTemp.AsansorVarmi;
                oItem.SetDegisenler(oItem.AsansorVarmi);
                oItem.HazineArazisiMi = oBvkTemp.HazineArazisiMi;
                oItem.SetDegisenler(oItem.HazineArazisiMi);
                oItem.InsaatMaliyetBedeliTuru = oBvkTemp.InsaatMaliyetBedeliTuru;
                oItem.SetDegisenler(oItem.InsaatMaliyetBedeliTuru);
                oItem.SbtAraziTipiId = oBvkTemp.SbtAraziTipiId;
                oItem.SetDegisenler(oItem.SbtAraziTipiId);
                oItem.Mevki = oBvkTemp.Mevki;
                oItem.SetDegisenler(oItem.Mevki);
                oItem.MuafiyetId = oBvkTemp.MuafiyetId;
                oItem.SetDegisenler(oItem.MuafiyetId);
                oItem.KisitlilikBaslangicTarihi = oBvkTemp.KisitlilikBaslangicTarihi;
                oItem.SetDegisenler(oItem.KisitlilikBaslangicTarihi);
                oItem.KisitlilikBitisTarihi = oBvkTemp.KisitlilikBitisTarihi;
                oItem.SetDegisenler(oItem.KisitlilikBitisTarihi);

                oItem.TapuBagimsizBolumNo = oBvkTemp.TapuBagimsizBolumNo;
                oItem.SetDegisenler(oItem.TapuBagimsizBolumNo);
                oItem.BeyanTuru = oBvkTemp.BeyanTuru;
                oItem.SetDegisenler(oItem.BeyanTuru);

                // The amount columns must all exist in TableSonuc, since each is read by name.
                // KentDecimal turns the stored value into a decimal.
                oItem.InsaatMaliyetFiyati = Kent.Common.ObjeDonustur.KentDecimal(oDataRow["INSAATMALIYETFIYATI"]);
                oItem.SetDegisenler(oItem.InsaatMaliyetFiyati);
                oItem.InsaatMaliyetBedeli = Kent.Common.ObjeDonustur.KentDecimal(oDataRow["INSAATMALIYETBEDELI"]);
                oItem.SetDegisenler(oItem.InsaatMaliyetBedeli);
                oItem.Kalorifer = Kent.Common.ObjeDonustur.KentDecimal(oDataRow["KALORIFERTUTARI"]);
                oItem.SetDegisenler(oItem.Kalorifer);
                oItem.Asansor = Kent.Common.ObjeDonustur.KentDecimal(oDataRow["ASANSORTUTARI"]);
                oItem.SetDegisenler(oItem.Asansor);
                oItem.InsaatToplamMaliyeti = Kent.Common.ObjeDonustur.KentDecimal(oDataRow["INSAATTOPLAMMALIYETI"]);
                oItem.SetDegisenler(oItem.InsaatToplamMaliyeti);
                oItem.AsinmaTutari = Kent.Common.ObjeDonustur.KentDecimal(oDataRow["ASINMATUTARI"]);
                oItem.SetDegisenler(oItem.AsinmaTutari);
                oItem.BinaInsaatMaliyetBedeli = Kent.Common.ObjeDonustur.KentDecimal(oDataRow["BINAINSAATMALIYETBEDELI"]);
                oItem.SetDegisenler(oItem.BinaInsaatMaliyetBedeli);
                oItem.ArsaBedeli = Kent.Common.ObjeDonustur.KentDecimal(oDataRow["ARSABEDELI"]);
                oItem.SetDegisenler(oItem.ArsaBedeli);
                oItem.ArsaFiyati = Kent.Common.ObjeDonustur.KentDecimal(oDataRow["ARSAFIYATI"]);
                oItem.SetDegisenler(oItem.ArsaFiyati);
                oItem.AsgariBeyanTutari = Kent.Common.ObjeDonustur.KentDecimal(oDataRow["ASGARIBEYANTUTARI"]);
                oItem.SetDegisenler(oItem.AsgariBeyanTutari);
                oItem.AraziFiyati = Kent.Common.ObjeDonustur.KentDecimal(oDataRow["ARAZIFIYATI"]);
                oItem.SetDegisenler(oItem.AraziFiyati);
                oItem.AraziTutari = Kent.Common.ObjeDonustur.KentDecimal(oDataRow["ARAZITUTARI"]);
                oItem.SetDegisenler(oItem.AraziTutari);
                oItem.RayicBedel = Kent.Common.ObjeDonustur.KentDecimal(oDataRow["RAYICBEDEL"]);
                oItem.SetDegisenler(oItem.RayicBedel);
                oItem.HesaplananVergiMatrahi = Kent.Common.ObjeDonustur.KentDecimal(oDataRow["HESAPLANANVERGIMATRAHI"]);
                oItem.SetDegisenler(oItem.HesaplananVergiMatrahi);
                oItem.HesaplananVergiMuafiyeti = Kent.Common.ObjeDonustur.KentDecimal(oDataRow["HESAPLANANVERGIMUAFIYETI"]);
                oItem.SetDegisenler(oItem.HesaplananVergiMuafiyeti);
                oItem.VergiMatrahi = Kent.Common.ObjeDonustur.KentDecimal(oDataRow["VERGIMATRAHI"]);
                oItem.SetDegisenler(oItem.VergiMatrahi);
                oItem.VergiTutari = Kent.Common.ObjeDonustur.KentDecimal(oDataRow["VERGITUTARI"]);
                oItem.SetDegisenler(oItem.VergiTutari);
                oItem.MuafKisitlilik = Kent.Common.ObjeDonustur.KentDecimal(oDataRow["MUAFKISITLILIK"]);
                oItem.SetDegisenler(oItem.MuafKisitlilik);
                oItem.MuafEmekli = Kent.Common.ObjeDonustur.KentDecimal(oDataRow["MUAFEMEKLI"]);
                oItem.SetDegisenler(oItem.MuafEmekli);
                oItem.MuafYeniBina = Kent.Common.ObjeDonustur.KentDecimal(oDataRow["MUAFYENIBINA"]);
                oItem.SetDegisenler(oItem.MuafYeniBina);
                oItem.MuafArazi = Kent.Common.ObjeDonustur.KentDecimal(oDataRow["MUAFARAZI"]);
                oItem.SetDegisenler(oItem.MuafArazi);
                oItem.MuafBeyan = Kent.Common.ObjeDonustur.KentDecimal(oDataRow["MUAFBEYAN"]);
                oItem.SetDegisenler(oItem.MuafBeyan);
                // Walks backwards so that RemoveAt does not shift entries that have not been
                // checked yet. This removes every entry of that year, not only the first one.
                for (int i = pType.EmlakHesapList.Count - 1; i >= 0; i--)
                {
                    if (pType.EmlakHesapList[i].Yili == oItem.Yili)
                        pType.EmlakHesapList.RemoveAt(i);
                }
                pType.EmlakHesapList.Add(oItem);
            }

            // A new declaration without a sequence number gets the last sequence number for the
            // same region, form, unit and type plus one. Example: last sequence 3 gives 4. A
            // declaration with an Id or a sequence number keeps its value.
            if ((pType.Beyan.Id == 0) && (pType.Beyan.BeyanSira == 0))
            {
                pType.Beyan.BeyanSira = (new BvkBeyanCI().OkuSonBeyanSira(pType.Beyan.BolgeId, pType.Beyan.BeyanSekli, pType.Beyan.BagimsizBolumId, 0, pType.Beyan.BeyanTipi) + 1);
            }

            // All writes share this scope and are committed only by Complete at the end. Every
            // early return, including the one without an explicit Dispose, leaves through the
            // using block uncompleted, so nothing already saved in it persists.
            using (System.Transactions.TransactionScope tScope = new System.Transactions.TransactionScope())
            {
                pType.Beyan.LogIslemNo = sLogIslemNo;
                pType.Beyan.SetDegisenler(pType.Beyan.LogIslemNo);
                // The header is saved first because its new Id is needed by the detail record and
                // the yearly rows below.
                oType.Beyan = new BvkBeyanCI().Kayit(pType.Beyan, pType.ServisKontrol);
                if ((oType.Beyan.KayitEdildimi == false))
                {
                    oType.IslemSonuc = true;
                    oType.IslemSonucAciklama = oType.Beyan.SonucAciklama;
                    tScope.Dispose();
                    return oType;
                }

                // The saved header's id replaces pType.BeyanId, so later steps and the list save
                // refer to the new declaration and not the source one.
                pType.BeyanId = oType.Beyan.Id;
                pType.EmlakDetay.BeyanId = oType.Beyan.Id;
                pType.EmlakDetay.LogIslemNo = sLogIslemNo;
                pType.EmlakDetay.SetDegisenler(pType.EmlakDetay.LogIslemNo);
                oType.EmlakDetay = new BvkBeyanDetayEmlakCI().Kayit(pType.EmlakDetay, pType.ServisKontrol);
                if ((oType.EmlakDetay.KayitEdildimi == false))
                {
                    oType.IslemSonuc = true;
                    oType.IslemSonucAciklama = oType.EmlakDetay.SonucAciklama;
                    tScope.Dispose();
                    return oType;
                }

                // Every entry gets the call's LogIslemNo, including entries kept from the incoming
                // list and not recalculated.
                foreach (BvkBeyanHesapEmlakCL item in pType.EmlakHesapList)
                {
                    item.LogIslemNo = sLogIslemNo;
                    item.SetDegisenler(item.LogIslemNo);
                }
                // An empty return string means success. Any text is treated as an error message
                // and rolls the copy back.
                sIslemAciklama = new BvkBeyanHesapEmlakCI().Kayit(pType.EmlakHesapList, pType.BeyanId, pType.ServisKontrol);
                if ((sIslemAciklama.Length > 0))
                {
                    oType.IslemSonuc = true;
                    oType.IslemSonucAciklama = sIslemAciklama;
                    tScope.Dispose();
                    return oType;
                }

                if (pType.TahakkukHesaplanacakmı)
                {
                    // After this loop iMaxYil holds the smallest year in the list and iMinYil the
                    // largest. Example: years 2019, 2022 and 2020 give iMaxYil 2019 and iMinYil
                    // 2022.
                    int iMaxYil = 0, iMinYil = 0;
                    foreach (BvkBeyanHesapEmlakCL oBvkBeyanHesapEmlak in pType.EmlakHesapList)
                    {
                        int iYil = oBvkBeyanHesapEmlak.Yili;
                        if ((iMaxYil == 0))
                            iMaxYil = iYil;
                        if ((iMinYil == 0))
                            iMinYil = iYil;
                        if ((iYil < iMaxYil))
                            iMaxYil = iYil;
                        if ((iYil > iMinYil))
                            iMinYil = iYil;
                    }

                    oKriter = new EmlakBeyanTahakkukHesaplamaKriteri();
                    oKriter.BeyanId = pType.BeyanId;
                    oKriter.BagimsizBolumId = oNumBagimsizBolumCL.Id;
                    // Start year: DegisimYili if positive, otherwise the smallest year, plus one
                    // when IlkYilTahakkukVarmi is false. Example: no DegisimYili, years 2019 to
                    // 2022, flag false, so the start is 2020 and the end 2022.
                    if (pType.DegisimYili > 0)
                        oKriter.BslYili = pType.DegisimYili;
                    else
                        oKriter.BslYili = pType.IlkYilTahakkukVarmi == false ? iMaxYil + 1 : iMaxYil;
                    oKriter.BtsYili = iMinYil;
                    oKriter.TahakkukTuru = 0;
                    oKriter.IlkYilTahakkukVarmi = pType.IlkYilTahakkukVarmi;
                    var oGenelParametre = new EmlakGenelParametreCI().Oku();
                    // The start year is never earlier than GeriDonukTahakkukYili. Example: a limit
                    // of 2018 raises a start of 2016 to 2018.
                    if (oKriter.BslYili < oGenelParametre.GeriDonukTahakkukYili) oKriter.BslYili = oGenelParametre.GeriDonukTahakkukYili;
                    EmlakBeyanTahakkukHesaplamaKriteri oTahakkukHesaplamaKriterCL = new EmlakBeyanTahakkukHesaplamaKriteri();
                    oTahakkukHesaplamaKriterCL = new EmlakBeyanTahakkukCI().EmlakBeyanTahakkukHesaplama(oKriter);
                    oTahakkukHesaplamaKriterCL.BeyanId = pType.BeyanId;
                    // A failed calculation returns from inside the scope. The using block disposes
                    // it without Complete, so the header, detail and rows saved above roll back.
                    if (oTahakkukHesaplamaKriterCL.IslemSonuc)
                    {
                        oType.IslemSonuc = true;
                        oType.IslemSonucAciklama = oTahakkukHesaplamaKriterCL.IslemSonucAciklama;
                        return oType;
                    }
                    // Each row of TableSonuc is one instalment of one year and carries its tax
                    // item id, due date parts, matrah, vergi and tutar.
                    DataTable DtHesap = oTahakkukHesaplamaKriterCL.TableSonuc;
                    var oMufiyet = new SbtMuafiyetCI().OkuId(pType.MufiyetId);
                    // Koydenmahalledonus of the exemption chosen by pType.MufiyetId decides
                    // whether the year and instalment rule below applies.
                    long lKoyDon = oMufiyet.Koydenmahalledonus;
                    List<BvkTahakkukDetayCL> oTahakkukDetayListesi = new List<BvkTahakkukDetayCL>();
                    foreach (DataRow oRow in DtHesap.Rows)
                    {
                        int iYil = Kent.Common.ObjeDonustur.KentInt(oRow["YILI"]);
                        int iVadeYil = Kent.Common.ObjeDonustur.KentInt(oRow["VADEYILI"]);
                        int iVadeAy = Kent.Common.ObjeDonustur.KentInt(oRow["VADEAYI"]);
                        int iVadeGun = Kent.Common.ObjeDonustur.KentInt(oRow["VADEGUN"]);
                        long lVKalemID = Kent.Common.ObjeDonustur.KentLong(oRow["VERGIID"]);
                        int iTaksitNo = Kent.Common.ObjeDonustur.KentInt(oRow["TAKSITNO"]);
                        decimal cMatrah = Kent.Common.ObjeDonustur.KentDecimal(oRow["MATRAH"]);
                        decimal cVergi = Kent.Common.ObjeDonustur.KentDecimal(oRow["VERGI"]);
                        decimal cTutar = Kent.Common.ObjeDonustur.KentDecimal(oRow["TUTAR"]);

                        // When the flag is 1, tutar is set to 0 for instalment 2 of 2014, for
                        // every instalment of 2015 to 2018, and for instalment 1 of 2019. The
                        // cTutar > 0 check then drops those rows.
                        if (lKoyDon == 1)
                        {
                            if (iYil == 2014 && iTaksitNo == 2)
                                cTutar = 0;
                            if (iYil == 2015 || iYil == 2016 || iYil == 2017 || iYil == 2018)
                                cTutar = 0;
                            if (iYil == 2019 && iTaksitNo == 1)
                                cTutar = 0;
                        }
                        // Only rows with a positive amount become lines. Each line has Muafiyet 0,
                        // NetMatrah equal to Matrah, Toplam equal to Tutar, Carpan and Bolen 1,
                        // and all header and sequence ids 0.
                        if (cTutar > 0)
                        {
                            BvkTahakkukDetayCL oItem = new BvkTahakkukDetayCL();
                            oItem.Id = 0;
                            oItem.TahakkukBaslikId = 0;
                            oItem.VergiKalemiId = lVKalemID;
                            // The due date is built from the separate day, month and year columns,
                            // in that order of arguments.
                            oItem.VadeTarihi = Kent.Common.KentCommon.KentTarihOlustur(iVadeGun, iVadeAy, iVadeYil);
                            oItem.TahakkukSira = 0;
                            oItem.BeyanAltSira = 1;
                            oItem.Yili = iYil;
                            oItem.Donem = 0;
                            oItem.DonemSira = 0;
                            oItem.TaksitNo = iTaksitNo;
                            oItem.Carpan = 1;
                            oItem.Bolen = 1;
                            oItem.Matrah = cMatrah;
                            oItem.Muafiyet = 0;
                            oItem.NetMatrah = cMatrah;
                            oItem.Vergi = cVergi;
                            oItem.Tutar = cTutar;
                            oItem.Kdv = 0;
                            oItem.Toplam = cTutar;
                            oItem.TahakkukTecilBaslikId = 0;
                            oTahakkukDetayListesi.Add(oItem);
                        }
                    }

                    // TahakkukKayit runs only when at least one line survived. It is given today's
                    // date, fark 1 and the new BeyanId, and an empty return string means success.
                    if (oTahakkukDetayListesi.Count > 0)
                    {
                        var tarih = DateTime.Now.Date;
                        var fark = 1;
                        sIslemAciklama = "";
                        sIslemAciklama = new BvkTahakkukCI().TahakkukKayit(fark, pType.BeyanId, tarih, oTahakkukDetayListesi, pType.ServisKontrol);
                        if ((sIslemAciklama.Length > 0))
                        {
                            oType.IslemSonuc = true;
                            oType.IslemSonucAciklama = sIslemAciklama;
                            tScope.Dispose();
                            return oType;
                        }
                    }
                }

                // Copies lines from the earlier declaration pType.EskliBeyanId onto the new one.
                // Only rows of V_BVKTAHAKKUKDETAY with item ids 100, 101 or 102 are taken.
                if (pType.CezaTasınacakmı)
                {
                    sSql = "SELECT * FROM V_BVKTAHAKKUKDETAY WHERE SBTVERGIKALEMIID IN (100,101,102) AND BVKBEYANID=" + pType.EskliBeyanId;
                    DataTable DtCeza = VtIslem.ExecuteReader(sSql);
                    List<BvkTahakkukDetayCL> oTahakkukDetayListesi = new List<BvkTahakkukDetayCL>();
                    // Built like the lines above, but the due date is copied from VADETARIHI, no
                    // year or instalment rule applies, and rows whose TUTAR is not positive are
                    // dropped.
                    foreach (DataRow oRow in DtCeza.Rows)
                    {
                        int iYil = Kent.Common.ObjeDonustur.KentInt(oRow["YILI"]);
                        DateTime? dttVadeTarihi = Kent.Common.ObjeDonustur.KentDate(oRow["VADETARIHI"]);
                        long lVKalemID = Kent.Common.ObjeDonustur.KentLong(oRow["SBTVERGIKALEMIID"]);
                        int iTaksitNo = Kent.Common.ObjeDonustur.KentInt(oRow["TAKSITNO"]);
                        decimal cMatrah = Kent.Common.ObjeDonustur.KentDecimal(oRow["MATRAH"]);
                        decimal cVergi = Kent.Common.ObjeDonustur.KentDecimal(oRow["VERGI"]);
                        decimal cTutar = Kent.Common.ObjeDonustur.KentDecimal(oRow["TUTAR"]);

                        if (cTutar > 0)
                        {
                            BvkTahakkukDetayCL oItem = new BvkTahakkukDetayCL();
                            oItem.Id = 0;
                            oItem.TahakkukBaslikId = 0;
                            oItem.VergiKalemiId = lVKalemID;
                            oItem.VadeTarihi = dttVadeTarihi;
                            oItem.TahakkukSira = 0;
                            oItem.BeyanAltSira = 1;
                            oItem.Yili = iYil;
                            oItem.Donem = 0;
                            oItem.DonemSira = 0;
                            oItem.TaksitNo = iTaksitNo;
                            oItem.Carpan = 1;
                            oItem.Bolen = 1;
                            oItem.Matrah = cMatrah;
                            oItem.Muafiyet = 0;
                            oItem.NetMatrah = cMatrah;
                            oItem.Vergi = cVergi;
                            oItem.Tutar = cTutar;
                            oItem.Kdv = 0;
                            oItem.Toplam = cTutar;
                            oItem.TahakkukTecilBaslikId = 0;
                            oTahakkukDetayListesi.Add(oItem);
                        }
                    }

                    // The copied lines are saved against the new BeyanId with today's date and
                    // fark 1, and any returned text rolls the whole copy back.
                    if (oTahakkukDetayListesi.Count > 0)
                    {
                        var tarih = DateTime.Now.Date;
                        var fark = 1;
                        sIslemAciklama = "";
                        sIslemAciklama = new BvkTahakkukCI().TahakkukKayit(fark, pType.BeyanId, tarih, oTahakkukDetayListesi, pType.ServisKontrol);
                        if ((sIslemAciklama.Length > 0))
                        {
                            oType.IslemSonuc = true;
                            oType.IslemSonucAciklama = sIslemAciklama;
                            tScope.Dispose();
                            return oType;
                        }
                    }
                }

                // The only commit point. Reaching it means the header, detail, rows and any
                // optional lines were all saved without error.
                tScope.Complete();
            }
            return oType;
        }

        /// <summary>
        /// Returns a new object whose BagimsizBolum has only KpsKodu filled, with the value from
        /// NumBagimsizBolumCI.OkuSonKod.
        /// </summary>
        public EmlakBeyanCogaltmaType BagimsizBolumBilgiSonNo(EmlakBeyanCogaltmaType pType)
        {
            string sLogIslemNo = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.BagimsizBolum.LogIslemNo = sLogIslemNo;
            EmlakBeyanCogaltmaType oType = new EmlakBeyanCogaltmaType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            oType.BagimsizBolum.KpsKodu = new NumBagimsizBolumCI().OkuSonKod();
            return oType;
        }

        /// <summary>
        /// Saves pType.BagimsizBolum through NumBagimsizBolumCI.Kayit after stamping it with a
        /// tick-based LogIslemNo, and returns the saved result in a new object.
        /// </summary>
        public EmlakBeyanCogaltmaType BagimsizBolumBilgiKayit(EmlakBeyanCogaltmaType pType)
        {
            // The stamp is set on the incoming unit before the request check, so it is the one
            // passed to Kayit below.
            string sLogIslemNo = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.BagimsizBolum.LogIslemNo = sLogIslemNo;
            EmlakBeyanCogaltmaType oType = new EmlakBeyanCogaltmaType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            oType.BagimsizBolum = new NumBagimsizBolumCI().Kayit(pType.BagimsizBolum, pType.ServisKontrol);
            return oType;
        }

    }
}
