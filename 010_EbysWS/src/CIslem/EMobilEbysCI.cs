/*
 * Looks up a document by its e-signature verification code and document date, and returns the
 * result as a bean for the mobile client. It also maps numeric error codes to user-facing
 * messages.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Ebys.Lib.CLib;
using Ebys.Lib.EMobil.Lib;
using Kent.Common;
using System;
using System.Data;

namespace Ebys.WS.CIslem
{
    public class EMobilEbysCI
    {

        /// <summary>
        /// Both filters must match the same row in EBYSEVRAK. If several rows match, each one
        /// overwrites the bean, so the last row read wins. When nothing matches, no field is set
        /// and BelgeVarMi keeps the value a new bean starts with.
        /// </summary>
        public EMobilEbysBelgeDogrulamaCL BelgeDogurulamaList(string paramDogrulamaKodu, DateTime? paramaBelgeTarihi)
        {
            EMobilEbysBelgeDogrulamaCL bean = new EMobilEbysBelgeDogrulamaCL();
            string strSQL = "SELECT ID,SAYITARIHI,SAYI,EBYSKURUMADI,KONUSU FROM EBYSEVRAK";
            strSQL += " WHERE EIMZADOGRULAMAKODU=" + SqlVtIslem.SqlKolonEkle(paramDogrulamaKodu);
            strSQL += " AND SAYITARIHI =" + SqlVtIslem.SqlKolonEkle(paramaBelgeTarihi);
            DataTable dt = VtIslem.ExecuteReader(strSQL);
            foreach (DataRow row in dt.Rows)
            {
                bean.Id = ObjeDonustur.KentDbLong(row["ID"]);
                bean.BelgeTarihi = ObjeDonustur.KentDbDate(row["SAYITARIHI"]);
                bean.BelgeSayisi = ObjeDonustur.KentDbString(row["SAYI"]);
                bean.KurumAdi = ObjeDonustur.KentDbString(row["EBYSKURUMADI"]);
                bean.Konusu = ObjeDonustur.KentDbString(row["KONUSU"]);
                bean.BelgeVarMi = true;
            }
            return bean;
        }

        /// <summary>
        /// Returns an empty string for any code other than the four listed. The checks are separate
        /// ifs, but at most one can match a given code.
        /// </summary>
        public static string HataAciklama(int pHataKodu)
        {
            string ret = "";
            if (pHataKodu == 30101)
                ret = "Sistem giriş hatası";
            if (pHataKodu == 30111)
                ret = "Belge Bulunamadı";
            if (pHataKodu == 30112)
                ret = "Dogrulama Kodunu Giriniz";
            if (pHataKodu == 30113)
                ret = "Belge Tarihini Giriniz";

            return ret;
        }



    }
}
