/*
 * Serves the mobile side with sicil, subscriber, declaration, accrual and collection data,
 * converting database rows into the EMobil classes. Single sicil records come through BvkSicilCI
 * (OkuKey by code, OkuId by ID), so the field mapping from BvkSicilCL to EMobilSicilCL is repeated
 * in SicilOkuKey and SicilArama. The list methods query the V_BVKBEYAN, V_BVKTAHAKKUKDETAY and
 * V_BVKTAHSILATMAKBUZDETAY views directly and map each row to one result object. HataAciklama is a
 * static lookup from numeric error codes to Turkish messages.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using BireyKurum.Lib.CLib;
using BireyKurum.Lib.EMobil.Lib;
using Kent.Common;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;

namespace BireyKurum.WS.CIslem
{
    /// <summary>
    /// Emobil için actions
    /// </summary>
    public class EMobilBireyKurumCI
    {
        public EMobilSicilCL SicilOkuKey(Int64 pKodu)
        {
            // A record that is not found, or one whose Id is 1, is reported only through
            // SicilVarMi being false; no exception is thrown.
            EMobilSicilCL semobil = new EMobilSicilCL();
            BvkSicilCL sci = new BvkSicilCI().OkuKey(pKodu);
            if (sci.KayitVarmi == false || sci.Id == 1) // 1 bizim kullanmadığımız bir kod
            {
                semobil.SicilVarMi = false;
                return semobil;
            }

            // Every value goes through ObjeDonustur, so the nullable fields of BvkSicilCL are
            // converted to plain values before they reach the mobile object.
            semobil.Id = ObjeDonustur.KentLong(sci.Id);
            semobil.SicilKodu = ObjeDonustur.KentLong(sci.Kodu);
            semobil.Adi = ObjeDonustur.KentString(sci.Adi);
            semobil.Soyadi = ObjeDonustur.KentString(sci.Soyadi);
            semobil.Unvan = ObjeDonustur.KentString(sci.Unvani);
            semobil.AnneAdi = ObjeDonustur.KentString(sci.AnaAdi);
            semobil.BabaAdi = ObjeDonustur.KentString(sci.BabaAdi);
            semobil.CepTelefonu = ObjeDonustur.KentString(sci.CepTelefonu);
            semobil.DogumYeri = ObjeDonustur.KentString(sci.DogumYeri);
            semobil.DogumTarihi = ObjeDonustur.KentDate(sci.DogumTarihi);
            semobil.TcKimlikNo = ObjeDonustur.KentLong(sci.TcKimlikNo);
            semobil.VergiNosu = ObjeDonustur.KentLong(sci.VergiNo);
            semobil.Adres = ObjeDonustur.KentString(sci.SeciliAdres);
            semobil.SicilVarMi = sci.KayitVarmi;
            return semobil;
        }

        public EMobilAboneCL AboneOkuKey(Int64 pKodu)
        {
            EMobilAboneCL sAbone = new EMobilAboneCL();

            // Whatever the LisansNo setting holds, LisansBolgeId ends up as 1 on both paths, and
            // the query filters SBTBOLGEID by it.
            int LisansBolgeId = 1;

            string LisansNo = ObjeDonustur.KentString(ConfigurationSettings.AppSettings["LisansNo"]);
            if (LisansNo == "LISANS-NO-PLACEHOLDER")
            {
                LisansBolgeId = 1;
            }

            string sql = "Select ABONEID, ABONEKODU,SICILID,SICILKODU FROM V_SUABONEDETAY WHERE ABONEID > 0 AND ABONEKODU = " + SqlVtIslem.SqlKolonEkle(pKodu) + " AND SBTBOLGEID=" + LisansBolgeId.ToString();

            DataTable tableAbone = VtIslem.ExecuteReader(sql);
            // Only the first matching row is used; AboneVarMi is set to true only here, so an
            // empty result returns an object with only its constructed values.
            if (tableAbone.Rows.Count > 0)
            {
                sAbone.AboneId = ObjeDonustur.KentDbLong(tableAbone.Rows[0]["ABONEID"]);
                sAbone.AboneKodu = ObjeDonustur.KentDbLong(tableAbone.Rows[0]["ABONEKODU"]);
                sAbone.SicilId = ObjeDonustur.KentDbLong(tableAbone.Rows[0]["SICILID"]);
                sAbone.SicilKodu = ObjeDonustur.KentDbLong(tableAbone.Rows[0]["SICILKODU"]);
                sAbone.AboneVarMi = true;
            }

            return sAbone;
        }

        public List<EMobilSicilCL> SicilArama(int Tipi, Int64 TcKimlikNo, Int64 VergiNo, string Adi, string Soyadi, string Babaadi, string Unvan)
        {
            List<EMobilSicilCL> liste = new List<EMobilSicilCL>();

            // Starting from an empty DataTable means a Tipi outside 1 to 4 runs no query and
            // yields an empty list.
            DataTable tableSicil = new DataTable();
            string sql = " Select ID FROM BVKSICIL WHERE ID>0 ";

            // For type 1 the single number is interpreted by its digit count: an 11-digit value
            // such as 12345678901 is matched against TCKIMLIKNO, while a shorter one such as 4521
            // is tried as KODU and, if no row matches, as VERGINO.
            if (Tipi == 1)
            {
                if (TcKimlikNo.ToString().Length == 11)
                {
                    sql = " Select ID FROM BVKSICIL WHERE TCKIMLIKNO= " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(TcKimlikNo));
                    tableSicil = VtIslem.ExecuteReader(sql);
                }
                else
                {
                    sql = " Select ID FROM BVKSICIL WHERE KODU=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(TcKimlikNo));
                    tableSicil = VtIslem.ExecuteReader(sql);
                    if (tableSicil.Rows.Count == 0)
                    {
                        sql = " Select ID FROM BVKSICIL WHERE VERGINO=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(TcKimlikNo));
                        tableSicil = VtIslem.ExecuteReader(sql);
                    }
                }
            }

            // Type 2 appends only the non-empty name filters to the ID>0 base query; with all
            // three empty it returns every sicil, ordered by name.
            if (Tipi == 2)
            {
                if (ObjeDonustur.KentString(Adi).Length > 0)
                    sql = sql + " AND ADI= " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentString(Adi));

                if (ObjeDonustur.KentString(Soyadi).Length > 0)
                    sql = sql + " AND  SOYADI=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentString(Soyadi));

                if (ObjeDonustur.KentString(Babaadi).Length > 0)
                    sql = sql + " AND  BABAADI= " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentString(Babaadi));

                sql = sql + " ORDER BY ADI,SOYADI ";
                tableSicil = VtIslem.ExecuteReader(sql);
            }

            if (Tipi == 3)
            {
                // A VergiNo of 0 adds no filter, so type 3 then returns every row with ID>0.
                if (ObjeDonustur.KentLong(VergiNo) > 0)
                    sql = sql + " AND VERGINO= " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(VergiNo));

                tableSicil = VtIslem.ExecuteReader(sql);
            }

            if (Tipi == 4)
            {
                // The title is compared against the ADI column, not a separate title column, and
                // must match exactly.
                if (ObjeDonustur.KentString(Unvan).Length > 0)
                    sql = sql + " AND ADI= " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentString(Unvan));

                sql = sql + " ORDER BY ADI,SOYADI ";
                tableSicil = VtIslem.ExecuteReader(sql);
            }

            // Each matching ID is passed to OkuId to load the full record, so n results cost n
            // extra queries; unlike SicilOkuKey, this mapping leaves CepTelefonu unset.
            foreach (DataRow rowSicil in tableSicil.Rows)
            {
                BvkSicilCL sci = new BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(rowSicil["ID"]));

                EMobilSicilCL semobil = new EMobilSicilCL();
                semobil.Id = ObjeDonustur.KentLong(sci.Id);
                semobil.SicilKodu = ObjeDonustur.KentLong(sci.Kodu);
                semobil.Adi = ObjeDonustur.KentString(sci.Adi);
                semobil.Soyadi = ObjeDonustur.KentString(sci.Soyadi);
                semobil.Unvan = ObjeDonustur.KentString(sci.Unvani);
                semobil.AnneAdi = ObjeDonustur.KentString(sci.AnaAdi);
                semobil.BabaAdi = ObjeDonustur.KentString(sci.BabaAdi);
                semobil.DogumYeri = ObjeDonustur.KentString(sci.DogumYeri);
                semobil.DogumTarihi = ObjeDonustur.KentDate(sci.DogumTarihi);
                semobil.TcKimlikNo = ObjeDonustur.KentLong(sci.TcKimlikNo);
                semobil.VergiNosu = ObjeDonustur.KentLong(sci.VergiNo);
                semobil.Adres = ObjeDonustur.KentString(sci.SeciliAdres);
                liste.Add(semobil);
            }
            return liste;
        }

        /// <summary>
        /// Beyanlar
        /// </summary>
        public List<EMobilBeyanCL> BeyanList(int BolumTipi, Int64 SicilKodu)
        {
            List<EMobilBeyanCL> liste = new List<EMobilBeyanCL>();
            // BOLGEADI comes from the SBTBOLGE join and BEYANTIPIADI from FN_BVKBEYANTIPIADI, and
            // the results are ordered by type and then by the sicil's declaration sequence.
            string strSql = @"SELECT BVKBEYANID,B.ADI BOLGEADI,FN_BVKBEYANTIPIADI(V.BEYANTIPI) BEYANTIPIADI,V.SICILBEYANSIRA,v.BEYANTARIHI,v.KABULTARIHI,V.BEYANACIKLAMA,V.BEYANADRES,V.BEYANKAPANMISMI FROM V_BVKBEYAN V 
                            INNER JOIN SBTBOLGE B ON V.SBTBOLGEID=B.ID 
                            WHERE V.BOLUMTIPI = " + BolumTipi.ToString();

            strSql = strSql + @"   AND V.SICILKODU=" + SicilKodu.ToString();

            strSql += " ORDER BY V.BEYANTIPI,V.SICILBEYANSIRA ";

            DataTable tableBeyan = VtIslem.ExecuteReader(strSql);

            foreach (DataRow rowBeyan in tableBeyan.Rows)
            {
                EMobilBeyanCL ebeyan = new EMobilBeyanCL();
                ebeyan.Id = ObjeDonustur.KentDbLong(rowBeyan["BVKBEYANID"]);
                ebeyan.BolgeAdi = ObjeDonustur.KentDbString(rowBeyan["BOLGEADI"]);
                ebeyan.BeyanTipi = ObjeDonustur.KentDbString(rowBeyan["BEYANTIPIADI"]);
                ebeyan.BeyanSicilSira= ObjeDonustur.KentDbLong(rowBeyan["SICILBEYANSIRA"]);
                ebeyan.BeyanTarihi = ObjeDonustur.KentDbDate(rowBeyan["BEYANTARIHI"]);
                ebeyan.KabulTarihi = ObjeDonustur.KentDbDate(rowBeyan["KABULTARIHI"]);
                ebeyan.BeyanAciklama = ObjeDonustur.KentDbString(rowBeyan["BEYANACIKLAMA"]);
                ebeyan.BeyanAdres = ObjeDonustur.KentDbString(rowBeyan["BEYANADRES"]);
                ebeyan.BeyanKapalimi = ObjeDonustur.KentDbBool(rowBeyan["BEYANKAPANMISMI"]);
                ebeyan.KayitVarMi = true;
                liste.Add(ebeyan);
            }
            return liste;
        }

        /// <summary>
        /// Tahakkuk işlerimizi listeler
        /// </summary>
        public List<EMobilTahakkukCL> TahakkukList(Int64 SicilKodu, Int64 BeyanId)
        {
            List<EMobilTahakkukCL> liste = new List<EMobilTahakkukCL>();
            // Amounts are net of cancellations and only rows with a positive net total are kept:
            // TOPLAM 150 with IPTALTOPLAM 50 gives TOPLAM 100, while 100 minus 100 drops the row.
            string strSql = @"SELECT BVKBEYANID,YILI,TAKSITNO,TAHAKKUKTARIHI,VADETARIHI,VERGIKODU,VERGIADI,TUTAR-IPTALTUTAR TUTAR ,KDV-IPTALKDV KDV,TOPLAM-IPTALTOPLAM TOPLAM   FROM V_BVKTAHAKKUKDETAY V WHERE V.BVKBEYANID>0 AND TOPLAM-IPTALTOPLAM>0 ";

            // SicilKodu takes precedence: when it is positive BeyanId is ignored, and BeyanId is
            // used only when SicilKodu is 0 or less.
            if (SicilKodu > 0)
            {
                strSql = strSql + " AND V.SICILKODU= " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(SicilKodu));
            }
            else
            {
                strSql= strSql + " AND V.BVKBEYANID= " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(BeyanId));
            }
             
            strSql += "  ORDER BY YILI DESC ,TAKSITNO,VERGIKODU ";

            DataTable tableTahakkuk = VtIslem.ExecuteReader(strSql);

            foreach (DataRow rowTahakkuk in tableTahakkuk.Rows)
            {
                EMobilTahakkukCL etah = new EMobilTahakkukCL();
                // Id holds BVKBEYANID, so every installment and tax line of the same declaration
                // carries the same Id.
                etah.Id = ObjeDonustur.KentDbLong(rowTahakkuk["BVKBEYANID"]);
                etah.Yili = ObjeDonustur.KentDbInt(rowTahakkuk["YILI"]);
                etah.TaksitNo = ObjeDonustur.KentDbInt(rowTahakkuk["TAKSITNO"]);
                etah.TahakkukTarihi = ObjeDonustur.KentDbDate(rowTahakkuk["TAHAKKUKTARIHI"]);
                etah.VadeTarihi = ObjeDonustur.KentDbDate(rowTahakkuk["VADETARIHI"]);
                etah.VergiKodu= ObjeDonustur.KentDbLong(rowTahakkuk["VERGIKODU"]);
                etah.VergiAdi = ObjeDonustur.KentDbString(rowTahakkuk["VERGIADI"]);
                etah.Tutar = ObjeDonustur.KentDbDecimal(rowTahakkuk["TUTAR"]);
                etah.Kdv= ObjeDonustur.KentDbDecimal(rowTahakkuk["KDV"]);
                etah.Toplam = ObjeDonustur.KentDbDecimal(rowTahakkuk["TOPLAM"]);
                liste.Add(etah);
            }
            return liste;
        }

        public List<EMobilTahsilatCL> TahsilatList(Int64 SicilKodu,Int64 BeyanId)
        {
            List<EMobilTahsilatCL> liste = new List<EMobilTahsilatCL>();
            // Unlike the accrual list, no cancellation arithmetic or positive-total filter is
            // applied; the view's TUTAR, KDV, TOPLAM, GECIKME and SONUCTOPLAM are returned as
            // stored.
            string strSql = @"SELECT BVKTAHSILATMAKBUZDETAYID,YILI,MAKBUZTARIHI,MAKBUZSERI,MAKBUZNO,ACIKLAMA,TUTAR,KDV,TOPLAM,GECIKME,SONUCTOPLAM FROM V_BVKTAHSILATMAKBUZDETAY V WHERE V.BVKBEYANID>0  ";

            // Same selection rule as TahakkukList: a positive SicilKodu wins, otherwise the
            // BeyanId filter is used.
            if (SicilKodu > 0)
            {
                strSql = strSql + " AND V.SICILKODU= " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(SicilKodu));
            }
            else
            {
                strSql = strSql + " AND V.BVKBEYANID= " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(BeyanId));
            }

            // Newest receipts come first: year, receipt date, series and number are all
            // descending.
            strSql += " ORDER BY YILI DESC,MAKBUZTARIHI DESC,MAKBUZSERI DESC,MAKBUZNO DESC ";

            DataTable tableTahakkuk = VtIslem.ExecuteReader(strSql);

            foreach (DataRow rowTahsilat in tableTahakkuk.Rows)
            {
                EMobilTahsilatCL etah = new EMobilTahsilatCL();
                etah.Id = ObjeDonustur.KentDbLong(rowTahsilat["BVKTAHSILATMAKBUZDETAYID"]);
                etah.Yili = ObjeDonustur.KentDbInt(rowTahsilat["YILI"]);
                etah.MakbuzSeri = ObjeDonustur.KentDbString(rowTahsilat["MAKBUZSERI"]);
                etah.MakbuzNo= ObjeDonustur.KentDbLong(rowTahsilat["MAKBUZNO"]);
                etah.MakbuzTarihi = ObjeDonustur.KentDbDate(rowTahsilat["MAKBUZTARIHI"]);
                etah.MakbuzAciklama = ObjeDonustur.KentDbString(rowTahsilat["ACIKLAMA"]);
                etah.Tutar = ObjeDonustur.KentDbDecimal(rowTahsilat["TUTAR"]);
                etah.Kdv = ObjeDonustur.KentDbDecimal(rowTahsilat["KDV"]);
                etah.Toplam = ObjeDonustur.KentDbDecimal(rowTahsilat["TOPLAM"]);
                etah.Gecikme = ObjeDonustur.KentDbDecimal(rowTahsilat["GECIKME"]);
                etah.SonucToplam = ObjeDonustur.KentDbDecimal(rowTahsilat["SONUCTOPLAM"]);
                liste.Add(etah);
            }
            return liste;
        }        
        
        /// <summary>
        /// Each code is compared separately and the codes are distinct, so at most one message is
        /// assigned; any unlisted code, including 0, returns an empty string.
        /// </summary>
        public static string HataAciklama(int pHataKodu)
        {
            String Aciklama = "";

            if(pHataKodu == 10501) Aciklama = "Sistem giriş hatası";
            if (pHataKodu == 10511) Aciklama = "Sicil tanımlı değil";
            if (pHataKodu == 10512) Aciklama = "Sicil kayıtı bulunamadı";
            if (pHataKodu == 10513) Aciklama = "Bölüm Tipi tanımlı değil";
            if (pHataKodu == 10514) Aciklama = "Sicil Kodu veya BeyanId bir boş geçilemez";
            if (pHataKodu == 10515) Aciklama = "Beyan tanımlı değil";
            if (pHataKodu == 10516) Aciklama = "Tahakkuk tanımlı değil";
            if (pHataKodu == 10517) Aciklama = "Tahsilat tanımlı değil";
            if (pHataKodu == 10518) Aciklama = "Tc Kimlino 11 hana olmalı";
            if (pHataKodu == 10519) Aciklama = "Adı iki karater küçük olamaz";
            if (pHataKodu == 10520) Aciklama = "Soyadı iki karater küçük olamaz";
            if (pHataKodu == 10521) Aciklama = "Babaadı iki karater küçük olamaz";
            if (pHataKodu == 10522) Aciklama = "Vergi 10 veya 11 hana  olmalı";
            if (pHataKodu == 10523) Aciklama = "Ünvanı üç karater küçük olamaz";

            return Aciklama;
        }
    }

}
