/*
 * Holds two maintenance calls, both gated by ServisIstekIslemCI.IstekKontrol. VtOlustur returns
 * the string produced by VtOlustur.GetVtOlustur. RaporTemizleme clears one column of the calling
 * user's BVKTEBLIGATKULPARAMETRE rows for a given BelgeTipi.
 */
using System;
using System.Web;
using System.Text.RegularExpressions;
using System.Transactions;
using BelmeRo.WS.CIslem;
using BelmeRo.Lib.Vt;
using Kent.Common;
using Tebligat.WS.CVt;
using Tebligat.Lib.CInterface;
using BelmeRo.WS.Vt;



namespace Tebligat.WS.TebligatServis
{
    public class SrvVeriTabaniSV : ISrvVeriTabaniSV
    {
        public string VtOlustur(VtOlusturType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            return new VtOlustur().GetVtOlustur();
        }

        public RaporSifirlamaType RaporTemizleme(RaporSifirlamaType pType)
        {
            RaporSifirlamaType paramIslem = new RaporSifirlamaType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string cmdStr = "";
            try
            {
                // The column name goes into the SQL text itself rather than being passed as a
                // value, so it must be a plain identifier: a letter or underscore, then letters,
                // digits or underscores. "RAPOR_1" passes, while null, empty or "P.X" fail and end
                // in the catch below.
                if (!Regex.IsMatch(pType.KolonAdi ?? "", @"^[A-Za-z_][A-Za-z0-9_]*$"))
                    throw new ArgumentException("Geçersiz kolon adı.");
                // Besides nulling the column, the statement stamps SONKAYITTARIHI,
                // SONKAYITKULLANICIID and a tick-based LOGISLEMNO. The WHERE clause limits it to
                // rows of the calling user and the requested BelgeTipi.
                cmdStr = "UPDATE BVKTEBLIGATKULPARAMETRE P SET P." + pType.KolonAdi + @" = NULL , 
                        SONKAYITTARIHI = "+ SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih) + @",
                        SONKAYITKULLANICIID = "+SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId)+@",
                        LOGISLEMNO = "+SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentString( System.DateTime.Now.Ticks))+@"
                        WHERE P.SERVISKULLANICIID = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + " AND P.BELGETIPI = " + SqlVtIslem.SqlKolonEkle(pType.BelgeTipi);
                VtIslem.ExecuteNonQuery(cmdStr);
                paramIslem.Aciklama = "";
            }
            catch (Exception ex)
            {
                // Any failure, including the column-name check, is returned as text rather than
                // thrown. An empty Aciklama means the update ran.
                paramIslem.Aciklama = "Rapor Sıfırlama İşlemi Tamamlanamadı. \nSebebi = < " + ex.Message + " >";
            }

            return paramIslem;
        }
    }
}
