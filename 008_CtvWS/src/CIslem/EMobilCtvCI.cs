/*
 * Loads the detail of one declaration from the V_CTVBEYAN view into an EMobilCtvHesapDetayCL,
 * converting each column with the KentDb helpers. It also maps two numeric error codes to their
 * messages.
 */
using Ctv.Lib.Lib.EMobil.Lib;
using System.Data;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using Kent.Common;
namespace Ctv.WS.CIslem
{
    public class EMobilCtvCI
    {


        /// <summary>
        /// Returns a new object whose VarMi is set only if the view returned a row. If several rows
        /// share the BVKBEYANID, each one overwrites the fields, so the last row wins.
        /// </summary>
        public EMobilCtvHesapDetayCL CtvHesapDetay(long BeyanId)
        {
            // BeyanId passes through KentLong and SqlKolonEkle before it is joined into the SQL
            // text, which contains an embedded line break before FROM.
            string SqlKomut = "SELECT BVKBEYANID,FAALIYETADI,KULLANIMAMACIADI,MUKELLEFIYETBASLAMATARIHI,KULLANIMABASLAMATARIHI,OGRENCISAYISI,YATAKKAPASITESI,KULLANIMALANI,KOLTUKSAYISI,PERSONELSAYISI,GRUP, DERECE,HISSEPAY,HISSEPAYDA,MUAFIYETADI\r\n                        FROM V_CTVBEYAN V WHERE  V.BVKBEYANID= " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(BeyanId));
            DataTable dt = VtIslem.ExecuteReader(SqlKomut);

            EMobilCtvHesapDetayCL Satir = new EMobilCtvHesapDetayCL();

            foreach (DataRow dr in dt.Rows)
            {
                Satir.Id = ObjeDonustur.KentDbLong(dr["BVKBEYANID"]);
                Satir.FaaliyetTuruAdi = ObjeDonustur.KentDbString(dr["FAALIYETADI"]);
                Satir.KullanımamacAdi = ObjeDonustur.KentDbString(dr["KULLANIMAMACIADI"]);
                Satir.MukellefiyetBaslamaTarihi = ObjeDonustur.KentDbDate(dr["MUKELLEFIYETBASLAMATARIHI"]);
                Satir.KullanimaBaslamaTarihi = ObjeDonustur.KentDbDate(dr["KULLANIMABASLAMATARIHI"]);
                Satir.OgrenciSayisi = ObjeDonustur.KentDbInt(dr["OGRENCISAYISI"]);
                Satir.YatakKapasitesi = ObjeDonustur.KentDbInt(dr["YATAKKAPASITESI"]);
                Satir.KullanimAlani = ObjeDonustur.KentDbInt(dr["KULLANIMALANI"]);
                Satir.KoltukSayisi = ObjeDonustur.KentDbInt(dr["KOLTUKSAYISI"]);
                Satir.PersonelSayisi = ObjeDonustur.KentDbInt(dr["PERSONELSAYISI"]);
                Satir.Grup = ObjeDonustur.KentDbInt(dr["GRUP"]);
                Satir.Derece = ObjeDonustur.KentDbInt(dr["DERECE"]);
                Satir.HissePay = ObjeDonustur.KentDbDecimal(dr["HISSEPAY"]);
                Satir.HissePayda = ObjeDonustur.KentDbDecimal(dr["HISSEPAYDA"]);
                Satir.MuafiyetAdi = ObjeDonustur.KentDbString(dr["MUAFIYETADI"]);
                Satir.VarMi = true;
            }
            return Satir;
        }

        /// <summary>
        /// Codes other than 10901 and 10911 return an empty string. The two checks are separate
        /// ifs, but at most one can match.
        /// </summary>
        public static string HataAciklama(int pHataKodu)
        {
            string cevap = "";
            if (pHataKodu == 10901) cevap = "Sistem giriş hatası";
            if (pHataKodu == 10911) cevap = "Beyan Detay tanımlı değil";

            return cevap;
        }
    }
}
