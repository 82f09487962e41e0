/*
 * Reads advertising declarations for one registry code, the detail of a declaration line, and the
 * accruals and collections of a declaration, mapping each result row into an EMobil transfer
 * class. Every query method builds a SQL string against a database view, runs it through
 * VtIslem.ExecuteReader and converts each column with an ObjeDonustur helper. The methods share no
 * state and can be called in any order. HataAciklama stands apart and turns a numeric error code
 * into a Turkish message text.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using BireyKurum.Lib.EMobil.Lib;
using Kent.Common;
using Reklam.Lib.EMobil.Lib;
using System.Collections.Generic;
using System.Data;


namespace Reklam.WS.CIslem
{
    /// <summary>
    /// EMobil tarafından kullanılacak işlemler 
    /// </summary>
    public class EMobilReklamCI
    {
        //******** Beyan İşlemleri****************

        /// <summary>
        ///  Yeni beyanlar listesi
        /// </summary>
        public List<EMobilReklamBeyanCL> ReklamBeyanList(long SicilKodu)
        {
            List<EMobilReklamBeyanCL> ReklamBeyanCLList = new List<EMobilReklamBeyanCL>();
            // The condition BVKBEYANID>0 is always present, so the registry filter and any later
            // clauses can simply be appended with AND.
            string Sql = @"SELECT V.BVKBEYANID ,b.ADI BOLGEADI ,FN_BVKBEYANTIPIADI(9) BEYANTIPIADI,V.SICILBEYANSIRA,v.REKLAMSIRA,V.BEYANTARIHI,v.KABULTARIHI,V.ACIKLAMA,V.BEYANADRES,v.BEYANKAPANMISMI
                            FROM V_REKLAMBEYANDAKIREKLAMLAR V 
                           INNER JOIN SBTBOLGE B ON V.SBTBOLGEID=B.ID 
                            WHERE V.BVKBEYANID>0 AND V.SICILKODU=" + SicilKodu.ToString();
          
                // Sorting by the registry's declaration sequence returns the declarations in the
                // order they were numbered for that registry.
                Sql = Sql + " ORDER BY V.SICILBEYANSIRA ";
           
            DataTable dt = VtIslem.ExecuteReader(Sql);

            foreach (DataRow r in dt.Rows)
            {
                // Each result row becomes its own object, so one declaration with several
                // advertising lines appears once per line, told apart by BeyanAltSira.
                EMobilReklamBeyanCL _Cl = new EMobilReklamBeyanCL();
                _Cl.Id = ObjeDonustur.KentDbLong(r["BVKBEYANID"]);
                _Cl.BolgeAdi = ObjeDonustur.KentDbString(r["BOLGEADI"]);
                _Cl.BeyanTipi = ObjeDonustur.KentDbString(r["BEYANTIPIADI"]);
                _Cl.BeyanSicilSira = ObjeDonustur.KentDbLong(r["SICILBEYANSIRA"]);
                _Cl.BeyanAltSira = ObjeDonustur.KentDbLong(r["REKLAMSIRA"]);
                _Cl.BeyanTarihi = ObjeDonustur.KentDbDate(r["BEYANTARIHI"]);
                _Cl.KabulTarihi = ObjeDonustur.KentDbDate(r["KABULTARIHI"]);
                _Cl.BeyanAciklama = ObjeDonustur.KentDbString(r["ACIKLAMA"]);
                _Cl.BeyanAdres = ObjeDonustur.KentDbString(r["BEYANADRES"]);
                _Cl.BeyanKapalimi = ObjeDonustur.KentDbBool(r["BEYANKAPANMISMI"]);
                // KayitVarMi is set on every mapped item, so an empty result yields an empty list
                // rather than an item flagged as missing.
                _Cl.KayitVarMi = true;
                ReklamBeyanCLList.Add(_Cl);

            }
            return ReklamBeyanCLList;
        }


        /// <summary>
        /// Detaylı beyan bilgileri
        /// </summary>
        public EMobilReklamBeyanDetayCL BeyanDetay(long BeyanId, long ReklamSira)
        {
            string Sql = @"SELECT BVKBEYANID,FIYATGRUBUADI,VERGIADI, ACIKLAMA,EBAT1,EBAT2,YON,ADET,HESAPLANANALAN,MUAFALAN,REKLAMALANI,YUVARLAMA,TOPLAMALAN 
                             FROM V_REKLAMBEYANDAKIREKLAMLAR V WHERE V.BVKBEYANID > 0 ";

             // Both filters are optional: a value of zero or below adds no condition, so with both
             // unset the query covers every row of the view with a positive declaration id.
             if (BeyanId > 0)
            {
                Sql = Sql + " AND V.BVKBEYANID=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(BeyanId));
            }

             if (ReklamSira > 0)
            {
                Sql = Sql + " AND V.REKLAMSIRA=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(ReklamSira));
            }



            DataTable dt = VtIslem.ExecuteReader(Sql);
            EMobilReklamBeyanDetayCL _Cl = new EMobilReklamBeyanDetayCL();
            // All rows write into the same object, so when several rows match, the values of the
            // last row are returned; when none match, a fresh object comes back with KayitVarMi
            // left at its default.
            foreach (DataRow r in dt.Rows)
            {

                _Cl.Id = ObjeDonustur.KentDbLong(r["BVKBEYANID"]);
                _Cl.FiyatGrubuAdi = ObjeDonustur.KentDbString(r["FIYATGRUBUADI"]);
                _Cl.VergiKalemiAdi = ObjeDonustur.KentDbString(r["VERGIADI"]);
                _Cl.Aciklama = ObjeDonustur.KentDbString(r["ACIKLAMA"]);
                _Cl.Ebat1 = ObjeDonustur.KentDbDecimal(r["EBAT1"]);
                _Cl.Ebat2 = ObjeDonustur.KentDbDecimal(r["EBAT2"]);
                _Cl.Yon = ObjeDonustur.KentDbDecimal(r["YON"]);
                _Cl.Adet = ObjeDonustur.KentDbDecimal(r["ADET"]);
                _Cl.HesaplananAlan = ObjeDonustur.KentDbDecimal(r["HESAPLANANALAN"]);
                _Cl.MuafAlan = ObjeDonustur.KentDbDecimal(r["MUAFALAN"]);
                _Cl.ReklamAlani = ObjeDonustur.KentDbDecimal(r["REKLAMALANI"]);
                _Cl.Yuvarlama = ObjeDonustur.KentDbDecimal(r["YUVARLAMA"]);
                _Cl.ToplamAlan = ObjeDonustur.KentDbDecimal(r["TOPLAMALAN"]);
                _Cl.KayitVarMi = true;
            }
            return _Cl;
        }

        //******** Tahakkuk İşlemleri****************

        /// <summary>
        /// Tahakkuk Listesi
        /// </summary>
        public List<EMobilTahakkukCL> TahakkukList(long BeyanId, long BeyanAltSira)
        {
            List<EMobilTahakkukCL> _ClList = new List<EMobilTahakkukCL>();
            // Amounts are returned net of cancellations, and TOPLAM-IPTALTOPLAM>0 drops rows whose
            // net total is zero or less; for example TOPLAM 250 with IPTALTOPLAM 250 gives 0 and
            // the row is omitted, while 250 with 100 gives 150 and is returned.
            string Sql = @"SELECT BVKBEYANID,YILI,TAKSITNO,TAHAKKUKTARIHI,VADETARIHI,VERGIKODU,VERGIADI,TUTAR-IPTALTUTAR TUTAR ,KDV-IPTALKDV KDV,TOPLAM-IPTALTOPLAM TOPLAM  FROM V_BVKTAHAKKUKDETAY V WHERE V.BVKBEYANID>0 AND TOPLAM-IPTALTOPLAM>0  ";
            // As in BeyanDetay, a BeyanId or BeyanAltSira of zero or below adds no filter.
            if (BeyanId > 0)
            {
                Sql = Sql + " AND V.BVKBEYANID= " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(BeyanId));
            }

            if (BeyanAltSira > 0)
            {
                Sql = Sql + " AND V.BEYANALTSIRA= " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(BeyanAltSira));
            }
            // Newest year first, then installments in ascending order, then tax code within an
            // installment.
            Sql = Sql + "  ORDER BY YILI DESC ,TAKSITNO,VERGIKODU ";
          
            DataTable dt = VtIslem.ExecuteReader(Sql);
            foreach (DataRow r in dt.Rows)
            {
                EMobilTahakkukCL _Cl = new EMobilTahakkukCL();
                // Here Id carries the declaration id, so several accrual rows of the same
                // declaration share one Id.
                _Cl.Id = ObjeDonustur.KentDbLong(r["BVKBEYANID"]);
                _Cl.Yili = ObjeDonustur.KentDbInt(r["YILI"]);
                _Cl.TaksitNo = ObjeDonustur.KentDbInt(r["TAKSITNO"]);
                _Cl.TahakkukTarihi = ObjeDonustur.KentDbDate(r["TAHAKKUKTARIHI"]);
                _Cl.VadeTarihi = ObjeDonustur.KentDbDate(r["VADETARIHI"]);
                _Cl.VergiKodu = ObjeDonustur.KentDbLong(r["VERGIKODU"]);
                _Cl.VergiAdi = ObjeDonustur.KentDbString(r["VERGIADI"]);
                _Cl.Tutar = ObjeDonustur.KentDbDecimal(r["TUTAR"]);
                _Cl.Kdv = ObjeDonustur.KentDbDecimal(r["KDV"]);
                _Cl.Toplam= ObjeDonustur.KentDbDecimal(r["TOPLAM"]);
                _ClList.Add(_Cl);
            }
            return _ClList;
        }


        //******** Tahsilat İşlemleri****************
        /// <summary>
        /// Tahsilat Listesi
        /// </summary>
        public List<EMobilTahsilatCL> TahsilatList(long BeyanId, long BeyanAltSira)
        {
            List<EMobilTahsilatCL> _ClList = new List<EMobilTahsilatCL>();
            // Unlike the accrual query, amounts are read as stored, with no cancellation
            // subtraction and no filter on a positive total.
            string Sql = @"SELECT BVKTAHSILATMAKBUZDETAYID,YILI,MAKBUZTARIHI,MAKBUZSERI,MAKBUZNO,ACIKLAMA,TUTAR,KDV,TOPLAM,GECIKME,SONUCTOPLAM FROM V_BVKTAHSILATMAKBUZDETAY V WHERE V.BVKBEYANID>0  ";
            if (BeyanId > 0)
            {
                Sql = Sql + " AND V.BVKBEYANID= " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(BeyanId));
            }

            if (BeyanAltSira > 0)
            {
                // BeyanAltSira narrows the result to one line of the declaration, the same filter
                // the accrual query applies.
                Sql = Sql + " and V.BEYANALTSIRA= " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(BeyanAltSira));
            }

           
            // Receipts are listed newest first, down to the receipt number within a series.
            Sql = Sql + " ORDER BY YILI DESC,MAKBUZTARIHI DESC,MAKBUZSERI DESC,MAKBUZNO DESC ";
            DataTable dt = VtIslem.ExecuteReader(Sql);
            foreach (DataRow r in dt.Rows)
            {
                EMobilTahsilatCL _Cl = new EMobilTahsilatCL();
                // Id here is the receipt detail id, not the declaration id used by the other
                // lists.
                _Cl.Id = ObjeDonustur.KentDbLong(r["BVKTAHSILATMAKBUZDETAYID"]);
                _Cl.Yili = ObjeDonustur.KentDbInt(r["YILI"]);
                _Cl.MakbuzSeri = ObjeDonustur.KentDbString(r["MAKBUZSERI"]);
                _Cl.MakbuzNo = ObjeDonustur.KentDbLong(r["MAKBUZNO"]);
                _Cl.MakbuzTarihi = ObjeDonustur.KentDbDate(r["MAKBUZTARIHI"]);
                _Cl.MakbuzAciklama = ObjeDonustur.KentDbString(r["ACIKLAMA"]);
                _Cl.Tutar = ObjeDonustur.KentDbDecimal(r["TUTAR"]);
                _Cl.Kdv = ObjeDonustur.KentDbDecimal(r["KDV"]);
                _Cl.Toplam = ObjeDonustur.KentDbDecimal(r["TOPLAM"]);
                // Gecikme is read as its own column next to TOPLAM and SONUCTOPLAM; no sum is
                // computed here.
                _Cl.Gecikme=ObjeDonustur.KentDbDecimal(r["GECIKME"]);
                _Cl.SonucToplam = ObjeDonustur.KentDbDecimal(r["SONUCTOPLAM"]);
                _ClList.Add(_Cl);
            }
            return _ClList;
        }

        //********Tüm Fonksiyonlar İçin Ortak Fonksiyonlar****************
        public static string HataAciklama(int pHataKodu)
        {
            // Each code is compared separately; a code outside 11001 and 11011 to 11017 leaves
            // Sonuc at this initial value.
            string Sonuc = "";
            if (pHataKodu == 11001)
                Sonuc = "Sistem giriş hatası";
            if (pHataKodu == 11011)
                Sonuc = "Sicil tanımlı değil";
            if (pHataKodu == 11012)
                Sonuc = "Beyan tanımlı değil";
            if (pHataKodu == 11013)
                Sonuc = "BeyanId tanımlı değil";
            if (pHataKodu == 11014)
                Sonuc = "BeyanAltSira tanımlı değil";
            if (pHataKodu == 11015)
                Sonuc = "Tahakkuk tanımlı değil";
            if (pHataKodu == 11016)
                Sonuc = "Tahsilat tanımlı değil";
            if (pHataKodu == 11017)
                Sonuc = "Reklam Detay tanımlı değil";
            return Sonuc;
        }

  

 
    }

}
