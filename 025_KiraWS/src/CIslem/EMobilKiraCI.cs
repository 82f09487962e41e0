/*
 * Reads one rental declaration from the V_KIRABEYAN view into an EMobilKiraHesapDetayCL,
 * converting each column with an ObjeDonustur helper, and maps service error codes to description
 * text. HataAciklama is static and keeps no state.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;
using System.Data;
using System.Web;

namespace Kira.WS.CIslem
{
    public class EMobilKiraCI
    {
        /// <summary>
        /// Always returns an object, even when no row matches. VarMi is set to true only inside the
        /// row loop, so callers test it to tell a found declaration from an empty one.
        /// </summary>
        public Kira.Lib.Lib.EMobil.Lib.EMobilKiraHesapDetayCL KiraHesapDetay(long BeyanId)
        {
            var strSql = @"SELECT BVKBEYANID,FIYATGRUBUADI,SOZLESMEBASLAMATARIHI,SOZLESMEBITISTARIHI,NOTERBILGISI,ENCUMENTARIHI,ENCUMENNO,OLURTARIHI,OLURNO,SOZLESMETARIHI,SOZLESMENO,TEMINATTARIHI,TEMINATNO,
                            TEMINATTUTARI,KESINTEMINATTUTARI,GECIKMEHESAPTURU,GECIKMEORANI,KDVPESINALINIRMI,KIRAMENKULTANIMIADI
                        FROM V_KIRABEYAN  WHERE  BVKBEYANID= " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(BeyanId));
            var dt = VtIslem.ExecuteReader(strSql);

            Kira.Lib.Lib.EMobil.Lib.EMobilKiraHesapDetayCL odt = new Kira.Lib.Lib.EMobil.Lib.EMobilKiraHesapDetayCL();

            // Every row overwrites the same fields, so if the view held more than one row for this
            // id, the last row read is what gets returned.
            foreach (DataRow o in dt.Rows)
            {
                odt.Id = ObjeDonustur.KentDbLong(o["BVKBEYANID"]);
                odt.FiyatGrubuAdi = ObjeDonustur.KentDbString(o["FIYATGRUBUADI"]);
                odt.SozlesmeBaslamaTarihi = ObjeDonustur.KentDate(o["SOZLESMEBASLAMATARIHI"]);
                odt.SozlesmeBitisTarihi = ObjeDonustur.KentDbDate(o["SOZLESMEBITISTARIHI"]);
                odt.NoterBilgisi = ObjeDonustur.KentDbString(o["NOTERBILGISI"]);
                odt.EncumenTarihi = ObjeDonustur.KentDate(o["ENCUMENTARIHI"]);
                odt.EncumenNo = ObjeDonustur.KentDbString(o["ENCUMENNO"]);
                odt.OlurTarih = ObjeDonustur.KentDate(o["OLURTARIHI"]);
                odt.OlurNo = ObjeDonustur.KentDbString(o["OLURNO"]);
                odt.SozlesmeTarih = ObjeDonustur.KentDate(o["SOZLESMETARIHI"]);
                odt.SozlesmeNo = ObjeDonustur.KentDbString(o["SOZLESMENO"]);
                odt.TeminatTarihi = ObjeDonustur.KentDate(o["TEMINATTARIHI"]);
                odt.TeminatNo = ObjeDonustur.KentDbString(o["TEMINATNO"]);
                odt.TeminatTutari = ObjeDonustur.KentDbDecimal(o["TEMINATTUTARI"]);
                odt.KesinTeminatTutari = ObjeDonustur.KentDbDecimal(o["KESINTEMINATTUTARI"]);
                odt.GecikmeHesapTuru = ObjeDonustur.KentInt(o["GECIKMEHESAPTURU"]);
                // The rate is read as a decimal, so any fractional part stored in the column is
                // carried into GecikmeOrani.
                odt.GecikmeOrani = ObjeDonustur.KentDbDecimal(o["GECIKMEORANI"]);
                odt.KdvPesinAlinirMi = ObjeDonustur.KentInt(o["KDVPESINALINIRMI"]);
                odt.MenkultanimAdi = ObjeDonustur.KentDbString(o["KIRAMENKULTANIMIADI"]);
                odt.VarMi=true;
            }

            return odt;
        }

        /// <summary>
        /// Only codes 11101 and 11111 have a text. Any other code, including zero or a negative
        /// one, returns the empty string assigned first.
        /// </summary>
        public static string HataAciklama(int pHataKodu)
        {
            string strAciklama = "";
            if (pHataKodu == 11101) strAciklama = "Sistem giriş hatası";
            if (pHataKodu == 11111) strAciklama = "Beyan Detay tanımlı değil";
            return strAciklama;
        }
    }
}
