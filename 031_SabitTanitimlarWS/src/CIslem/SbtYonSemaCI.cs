/*
 * Reads, writes and deletes rows of the SBTYONSEMA table and its V_SBTYONSEMA view. Every method
 * builds its SQL as a string, with SqlKolonEkle or plain concatenation, and runs it through
 * VtIslem. Readers copy the first matching row into a new SbtYonSemaCL and set KayitVarmi only
 * when a row was found. Kayit and Iptal read the current row first to capture a before-image,
 * write the change, then record it with a Log entry. IptalTable selects a level and everything
 * under it, then calls Iptal once per id, and the two table methods return lists for display.
 */
using System.Collections.Generic;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using Kent.Common;
using System.Data;
using BelmeRo.WS.Vt;
using SabitTanitimlar.Lib.CLib;

namespace SabitTanitimlar.WS.CIslem
{
    /// <summary>
    /// Declares no fields, so an instance keeps no state between calls and each method opens its
    /// own query through VtIslem.
    /// </summary>
    public class SbtYonSemaCI
    {
    //---------------------------------------------------------------- 
        public SbtYonSemaCL OkuId(long pId)
        {
            // This empty object is returned as is when no row matches, so callers must check
            // KayitVarmi before trusting any other property.
            SbtYonSemaCL tBul = new SbtYonSemaCL();


            // Reads the base table rather than the view, so it gets the audit and link columns but
            // none of the numbered per-level columns that the view readers fill.
            string sOkuSql = "SELECT * FROM SBTYONSEMA WHERE ID = " + SqlVtIslem.SqlKolonEkle(pId);
            DataTable oTable = null;
            oTable = VtIslem.ExecuteReader(sOkuSql);
            // Only the first returned row is copied; any further rows are ignored.
            if (oTable.Rows.Count > 0)
            {
                tBul.KayitVarmi = true;
                // Each property is assigned inside the SetDegisenler call, so the value is stored
                // on the object and also passed to SetDegisenler; every reader and Kayit follow
                // this same pattern.
                tBul.SetDegisenler(tBul.Id = ObjeDonustur.KentDbLong(oTable.Rows[0]["ID"]));
                tBul.SetDegisenler(tBul.Adi = ObjeDonustur.KentDbString(oTable.Rows[0]["ADI"]));

                tBul.SetDegisenler(tBul.ParentId = ObjeDonustur.KentDbLong(oTable.Rows[0]["PARENTID"]));
                tBul.SetDegisenler(tBul.Kodu = ObjeDonustur.KentDbInt(oTable.Rows[0]["KODU"]));
                tBul.SetDegisenler(tBul.Turu = ObjeDonustur.KentDbInt(oTable.Rows[0]["TURU"]));
                tBul.SetDegisenler(tBul.KurumsalKodu = ObjeDonustur.KentDbString(oTable.Rows[0]["KURUMSALKODU"]));
                tBul.SetDegisenler(tBul.FonksiyonelKodu = ObjeDonustur.KentDbString(oTable.Rows[0]["FONKSIYONELKODU"]));
                tBul.SetDegisenler(tBul.HaberlesmeNo = ObjeDonustur.KentDbLong(oTable.Rows[0]["HABERLESMENO"]));
                tBul.SetDegisenler(tBul.Pasif = ObjeDonustur.KentDbInt(oTable.Rows[0]["PASIF"]));
                tBul.SetDegisenler(tBul.BirimKdvKullanmaz = ObjeDonustur.KentDbInt(oTable.Rows[0]["BIRIMKDVKULLANMAZ"]));
                tBul.SetDegisenler(tBul.PasifTarihi = ObjeDonustur.KentDbDate(oTable.Rows[0]["PASIFTARIHI"]));
                tBul.SetDegisenler(tBul.SeviyeKodu = ObjeDonustur.KentDbInt(oTable.Rows[0]["SEVIYEKODU"]));
                tBul.SetDegisenler(tBul.IslemKodu = ObjeDonustur.KentDbInt(oTable.Rows[0]["ISLEMKODU"]));
                // The audit and link columns go through KentLong and KentDate instead of the
                // KentDb variants used for the columns above.
                tBul.SetDegisenler(tBul.IlkKayitKullaniciId = ObjeDonustur.KentLong(oTable.Rows[0]["ILKKAYITKULLANICIID"]));
                tBul.SetDegisenler(tBul.SonKayitKullaniciId = ObjeDonustur.KentLong(oTable.Rows[0]["SONKAYITKULLANICIID"]));
                tBul.SetDegisenler(tBul.IlkKayitTarihi = ObjeDonustur.KentDate(oTable.Rows[0]["ILKKAYITTARIHI"]));
                tBul.SetDegisenler(tBul.SonKayitTarihi = ObjeDonustur.KentDate(oTable.Rows[0]["SONKAYITTARIHI"]));
                tBul.SetDegisenler(tBul.LinkId = ObjeDonustur.KentLong(oTable.Rows[0]["LINKID"]));
            }




            return tBul;
        }

    //---------------------------------------------------------------- 
        public SbtYonSemaCL OkuViewTamKodu(string pTamKodu)
        {
            SbtYonSemaCL tBul = new SbtYonSemaCL();


            // Looks the row up in the view by the TAMKODU string, and the value is passed through
            // SqlKolonEkle before being appended.
            string sOkuSql = "SELECT * FROM V_SBTYONSEMA WHERE TAMKODU = " + SqlVtIslem.SqlKolonEkle(pTamKodu);
            DataTable oTable = null;
            oTable = VtIslem.ExecuteReader(sOkuSql);
            if (oTable.Rows.Count > 0)
            {
                tBul.KayitVarmi = true;
                tBul.SetDegisenler(tBul.Id = ObjeDonustur.KentDbLong(oTable.Rows[0]["ID"]));
                tBul.SetDegisenler(tBul.Adi = ObjeDonustur.KentDbString(oTable.Rows[0]["ADI"]));
                tBul.SetDegisenler(tBul.ParentId = ObjeDonustur.KentDbLong(oTable.Rows[0]["PARENTID"]));
                tBul.SetDegisenler(tBul.Kodu = ObjeDonustur.KentDbInt(oTable.Rows[0]["KODU"]));
                tBul.SetDegisenler(tBul.Turu = ObjeDonustur.KentDbInt(oTable.Rows[0]["TURU"]));
                tBul.SetDegisenler(tBul.KurumsalKodu = ObjeDonustur.KentDbString(oTable.Rows[0]["KURUMSALKODU"]));
                tBul.SetDegisenler(tBul.FonksiyonelKodu = ObjeDonustur.KentDbString(oTable.Rows[0]["FONKSIYONELKODU"]));
                tBul.SetDegisenler(tBul.HaberlesmeNo = ObjeDonustur.KentDbLong(oTable.Rows[0]["HABERLESMENO"]));
                tBul.SetDegisenler(tBul.Pasif = ObjeDonustur.KentDbInt(oTable.Rows[0]["PASIF"]));
                tBul.SetDegisenler(tBul.BirimKdvKullanmaz = ObjeDonustur.KentDbInt(oTable.Rows[0]["BIRIMKDVKULLANMAZ"]));
                tBul.SetDegisenler(tBul.PasifTarihi = ObjeDonustur.KentDbDate(oTable.Rows[0]["PASIFTARIHI"]));
                tBul.SetDegisenler(tBul.SeviyeKodu = ObjeDonustur.KentDbInt(oTable.Rows[0]["SEVIYEKODU"]));
                tBul.SetDegisenler(tBul.IslemKodu = ObjeDonustur.KentDbInt(oTable.Rows[0]["ISLEMKODU"]));
                // The numbered columns 1 to 9 match the SeviyeKodu range 1 to 9 that IptalTable
                // filters on through KODU1 to KODU9.
                tBul.SetDegisenler(tBul.Id1 = ObjeDonustur.KentDbLong(oTable.Rows[0]["ID1"]));
                tBul.SetDegisenler(tBul.Id2 = ObjeDonustur.KentDbLong(oTable.Rows[0]["ID2"]));
                tBul.SetDegisenler(tBul.Id3 = ObjeDonustur.KentDbLong(oTable.Rows[0]["ID3"]));
                tBul.SetDegisenler(tBul.Id4 = ObjeDonustur.KentDbLong(oTable.Rows[0]["ID4"]));
                tBul.SetDegisenler(tBul.Id5 = ObjeDonustur.KentDbLong(oTable.Rows[0]["ID5"]));
                tBul.SetDegisenler(tBul.Id6 = ObjeDonustur.KentDbLong(oTable.Rows[0]["ID6"]));
                tBul.SetDegisenler(tBul.Id7 = ObjeDonustur.KentDbLong(oTable.Rows[0]["ID7"]));
                tBul.SetDegisenler(tBul.Id8 = ObjeDonustur.KentDbLong(oTable.Rows[0]["ID8"]));
                tBul.SetDegisenler(tBul.Id9 = ObjeDonustur.KentDbLong(oTable.Rows[0]["ID9"]));
                tBul.SetDegisenler(tBul.ParentId1 = ObjeDonustur.KentDbLong(oTable.Rows[0]["PARENTID1"]));
                tBul.SetDegisenler(tBul.ParentId2 = ObjeDonustur.KentDbLong(oTable.Rows[0]["PARENTID2"]));
                tBul.SetDegisenler(tBul.ParentId3 = ObjeDonustur.KentDbLong(oTable.Rows[0]["PARENTID3"]));
                tBul.SetDegisenler(tBul.ParentId4 = ObjeDonustur.KentDbLong(oTable.Rows[0]["PARENTID4"]));
                tBul.SetDegisenler(tBul.ParentId5 = ObjeDonustur.KentDbLong(oTable.Rows[0]["PARENTID5"]));
                tBul.SetDegisenler(tBul.ParentId6 = ObjeDonustur.KentDbLong(oTable.Rows[0]["PARENTID6"]));
                tBul.SetDegisenler(tBul.ParentId7 = ObjeDonustur.KentDbLong(oTable.Rows[0]["PARENTID7"]));
                tBul.SetDegisenler(tBul.ParentId8 = ObjeDonustur.KentDbLong(oTable.Rows[0]["PARENTID8"]));
                tBul.SetDegisenler(tBul.ParentId9 = ObjeDonustur.KentDbLong(oTable.Rows[0]["PARENTID9"]));
                tBul.SetDegisenler(tBul.Kodu1 = ObjeDonustur.KentDbInt(oTable.Rows[0]["KODU1"]));
                tBul.SetDegisenler(tBul.Kodu2 = ObjeDonustur.KentDbInt(oTable.Rows[0]["KODU2"]));
                tBul.SetDegisenler(tBul.Kodu3 = ObjeDonustur.KentDbInt(oTable.Rows[0]["KODU3"]));
                tBul.SetDegisenler(tBul.Kodu4 = ObjeDonustur.KentDbInt(oTable.Rows[0]["KODU4"]));
                tBul.SetDegisenler(tBul.Kodu5 = ObjeDonustur.KentDbInt(oTable.Rows[0]["KODU5"]));
                tBul.SetDegisenler(tBul.Kodu6 = ObjeDonustur.KentDbInt(oTable.Rows[0]["KODU6"]));
                tBul.SetDegisenler(tBul.Kodu7 = ObjeDonustur.KentDbInt(oTable.Rows[0]["KODU7"]));
                tBul.SetDegisenler(tBul.Kodu8 = ObjeDonustur.KentDbInt(oTable.Rows[0]["KODU8"]));
                tBul.SetDegisenler(tBul.Kodu9 = ObjeDonustur.KentDbInt(oTable.Rows[0]["KODU9"]));
                // AltKirinim is the only view column here read with KentString rather than
                // KentDbString.
                tBul.SetDegisenler(tBul.AltKirinim = ObjeDonustur.KentString(oTable.Rows[0]["ALTKIRINIM"]));
                tBul.SetDegisenler(tBul.Adi1 = ObjeDonustur.KentDbString(oTable.Rows[0]["ADI1"]));
                tBul.SetDegisenler(tBul.Adi2 = ObjeDonustur.KentDbString(oTable.Rows[0]["ADI2"]));
                tBul.SetDegisenler(tBul.Adi3 = ObjeDonustur.KentDbString(oTable.Rows[0]["ADI3"]));
                tBul.SetDegisenler(tBul.Adi4 = ObjeDonustur.KentDbString(oTable.Rows[0]["ADI4"]));
                tBul.SetDegisenler(tBul.Adi5 = ObjeDonustur.KentDbString(oTable.Rows[0]["ADI5"]));
                tBul.SetDegisenler(tBul.Adi6 = ObjeDonustur.KentDbString(oTable.Rows[0]["ADI6"]));
                tBul.SetDegisenler(tBul.Adi7 = ObjeDonustur.KentDbString(oTable.Rows[0]["ADI7"]));
                tBul.SetDegisenler(tBul.Adi8 = ObjeDonustur.KentDbString(oTable.Rows[0]["ADI8"]));
                tBul.SetDegisenler(tBul.Adi9 = ObjeDonustur.KentDbString(oTable.Rows[0]["ADI9"]));
            }




            return tBul;
        }

    //---------------------------------------------------------------- 
        public SbtYonSemaCL OkuViewOrjKodMerdiveni(SbtYonSemaCL pIslem)
        {
            SbtYonSemaCL tBul = new SbtYonSemaCL();


            // Of the five selected columns, only ID is copied into the result, and KayitVarmi is
            // set only when a row comes back.
            string sOkuSql = "SELECT ID,ISLEMYILI,ADI,ORJ_KODVERDIVENI,ISLEMKODU FROM V_SBTYONSEMA " +
                             " WHERE ORJ_KODVERDIVENI = ";
            DataTable oTable = null;
            oTable = VtIslem.ExecuteReader(sOkuSql);
            if (oTable.Rows.Count > 0)
            {
                tBul.KayitVarmi = true;
                tBul.SetDegisenler(tBul.Id = ObjeDonustur.KentDbLong(oTable.Rows[0]["ID"]));
            }
            return tBul;
        }





    //---------------------------------------------------------------- 
        public SbtYonSemaCL OkuViewId(long pId)
        {
            SbtYonSemaCL tBul = new SbtYonSemaCL();

            // Produces the same mapping as OkuViewTamKodu, keyed by ID instead of TAMKODU; the
            // audit and link columns are not read from the view.
            string sOkuSql = "SELECT * FROM V_SBTYONSEMA WHERE ID = " + SqlVtIslem.SqlKolonEkle(pId);
            DataTable oTable = null;
            oTable = VtIslem.ExecuteReader(sOkuSql);
            if (oTable.Rows.Count > 0)
            {
                tBul.KayitVarmi = true;
                tBul.SetDegisenler(tBul.Id = ObjeDonustur.KentDbLong(oTable.Rows[0]["ID"]));
                tBul.SetDegisenler(tBul.ParentId = ObjeDonustur.KentDbLong(oTable.Rows[0]["PARENTID"]));
                tBul.SetDegisenler(tBul.Kodu = ObjeDonustur.KentDbInt(oTable.Rows[0]["KODU"]));
                tBul.SetDegisenler(tBul.Adi = ObjeDonustur.KentDbString(oTable.Rows[0]["ADI"]));
                tBul.SetDegisenler(tBul.Turu = ObjeDonustur.KentDbInt(oTable.Rows[0]["TURU"]));
                tBul.SetDegisenler(tBul.KurumsalKodu = ObjeDonustur.KentDbString(oTable.Rows[0]["KURUMSALKODU"]));
                tBul.SetDegisenler(tBul.FonksiyonelKodu = ObjeDonustur.KentDbString(oTable.Rows[0]["FONKSIYONELKODU"]));
                tBul.SetDegisenler(tBul.HaberlesmeNo = ObjeDonustur.KentDbLong(oTable.Rows[0]["HABERLESMENO"]));
                tBul.SetDegisenler(tBul.Pasif = ObjeDonustur.KentDbInt(oTable.Rows[0]["PASIF"]));
                tBul.SetDegisenler(tBul.BirimKdvKullanmaz = ObjeDonustur.KentDbInt(oTable.Rows[0]["BIRIMKDVKULLANMAZ"]));
                tBul.SetDegisenler(tBul.PasifTarihi = ObjeDonustur.KentDbDate(oTable.Rows[0]["PASIFTARIHI"]));
                tBul.SetDegisenler(tBul.SeviyeKodu = ObjeDonustur.KentDbInt(oTable.Rows[0]["SEVIYEKODU"]));
                tBul.SetDegisenler(tBul.IslemKodu = ObjeDonustur.KentDbInt(oTable.Rows[0]["ISLEMKODU"]));
                tBul.SetDegisenler(tBul.Id1 = ObjeDonustur.KentDbLong(oTable.Rows[0]["ID1"]));
                tBul.SetDegisenler(tBul.Id2 = ObjeDonustur.KentDbLong(oTable.Rows[0]["ID2"]));
                tBul.SetDegisenler(tBul.Id3 = ObjeDonustur.KentDbLong(oTable.Rows[0]["ID3"]));
                tBul.SetDegisenler(tBul.Id4 = ObjeDonustur.KentDbLong(oTable.Rows[0]["ID4"]));
                tBul.SetDegisenler(tBul.Id5 = ObjeDonustur.KentDbLong(oTable.Rows[0]["ID5"]));
                tBul.SetDegisenler(tBul.Id6 = ObjeDonustur.KentDbLong(oTable.Rows[0]["ID6"]));
                tBul.SetDegisenler(tBul.Id7 = ObjeDonustur.KentDbLong(oTable.Rows[0]["ID7"]));
                tBul.SetDegisenler(tBul.Id8 = ObjeDonustur.KentDbLong(oTable.Rows[0]["ID8"]));
                tBul.SetDegisenler(tBul.Id9 = ObjeDonustur.KentDbLong(oTable.Rows[0]["ID9"]));
                tBul.SetDegisenler(tBul.ParentId1 = ObjeDonustur.KentDbLong(oTable.Rows[0]["PARENTID1"]));
                tBul.SetDegisenler(tBul.ParentId2 = ObjeDonustur.KentDbLong(oTable.Rows[0]["PARENTID2"]));
                tBul.SetDegisenler(tBul.ParentId3 = ObjeDonustur.KentDbLong(oTable.Rows[0]["PARENTID3"]));
                tBul.SetDegisenler(tBul.ParentId4 = ObjeDonustur.KentDbLong(oTable.Rows[0]["PARENTID4"]));
                tBul.SetDegisenler(tBul.ParentId5 = ObjeDonustur.KentDbLong(oTable.Rows[0]["PARENTID5"]));
                tBul.SetDegisenler(tBul.ParentId6 = ObjeDonustur.KentDbLong(oTable.Rows[0]["PARENTID6"]));
                tBul.SetDegisenler(tBul.ParentId7 = ObjeDonustur.KentDbLong(oTable.Rows[0]["PARENTID7"]));
                tBul.SetDegisenler(tBul.ParentId8 = ObjeDonustur.KentDbLong(oTable.Rows[0]["PARENTID8"]));
                tBul.SetDegisenler(tBul.ParentId9 = ObjeDonustur.KentDbLong(oTable.Rows[0]["PARENTID9"]));
                tBul.SetDegisenler(tBul.Kodu1 = ObjeDonustur.KentDbInt(oTable.Rows[0]["KODU1"]));
                tBul.SetDegisenler(tBul.Kodu2 = ObjeDonustur.KentDbInt(oTable.Rows[0]["KODU2"]));
                tBul.SetDegisenler(tBul.Kodu3 = ObjeDonustur.KentDbInt(oTable.Rows[0]["KODU3"]));
                tBul.SetDegisenler(tBul.Kodu4 = ObjeDonustur.KentDbInt(oTable.Rows[0]["KODU4"]));
                tBul.SetDegisenler(tBul.Kodu5 = ObjeDonustur.KentDbInt(oTable.Rows[0]["KODU5"]));
                tBul.SetDegisenler(tBul.Kodu6 = ObjeDonustur.KentDbInt(oTable.Rows[0]["KODU6"]));
                tBul.SetDegisenler(tBul.Kodu7 = ObjeDonustur.KentDbInt(oTable.Rows[0]["KODU7"]));
                tBul.SetDegisenler(tBul.Kodu8 = ObjeDonustur.KentDbInt(oTable.Rows[0]["KODU8"]));
                tBul.SetDegisenler(tBul.Kodu9 = ObjeDonustur.KentDbInt(oTable.Rows[0]["KODU9"]));
                tBul.SetDegisenler(tBul.AltKirinim = ObjeDonustur.KentString(oTable.Rows[0]["ALTKIRINIM"]));
                tBul.SetDegisenler(tBul.Adi1 = ObjeDonustur.KentDbString(oTable.Rows[0]["ADI1"]));
                tBul.SetDegisenler(tBul.Adi2 = ObjeDonustur.KentDbString(oTable.Rows[0]["ADI2"]));
                tBul.SetDegisenler(tBul.Adi3 = ObjeDonustur.KentDbString(oTable.Rows[0]["ADI3"]));
                tBul.SetDegisenler(tBul.Adi4 = ObjeDonustur.KentDbString(oTable.Rows[0]["ADI4"]));
                tBul.SetDegisenler(tBul.Adi5 = ObjeDonustur.KentDbString(oTable.Rows[0]["ADI5"]));
                tBul.SetDegisenler(tBul.Adi6 = ObjeDonustur.KentDbString(oTable.Rows[0]["ADI6"]));
                tBul.SetDegisenler(tBul.Adi7 = ObjeDonustur.KentDbString(oTable.Rows[0]["ADI7"]));
                tBul.SetDegisenler(tBul.Adi8 = ObjeDonustur.KentDbString(oTable.Rows[0]["ADI8"]));
                tBul.SetDegisenler(tBul.Adi9 = ObjeDonustur.KentDbString(oTable.Rows[0]["ADI9"]));
            }




            return tBul;
        }

    //---------------------------------------------------------------- 
        public SbtYonSemaCL OkuKey(SbtYonSemaCL pIslem)
        {
            SbtYonSemaCL tBul = new SbtYonSemaCL();


            // Looks a row up by the KODU and PARENTID pair, the same pair Kayit passes as key
            // columns to VtDorlezaId; the ID > 0 condition leaves out rows with a non-positive id.
            string sOkuSql = @"Select ID FROM SBTYONSEMA
                            WHERE ID > 0 
                               AND KODU = " + SqlVtIslem.SqlKolonEkle(pIslem.Kodu) +
                           " AND PARENTID  = " + SqlVtIslem.SqlKolonEkle(pIslem.ParentId) +
                           "";
            DataTable oTable = null;
            oTable = VtIslem.ExecuteReader(sOkuSql);
            if (oTable.Rows.Count > 0)
            {
                // Re-reads the found id through OkuId so the result is filled exactly like an
                // OkuId result; with no match, the empty object from above is returned with
                // KayitVarmi unset.
                tBul = OkuId(ObjeDonustur.KentLong(oTable.Rows[0]["ID"]));
            }




            return tBul;
        }

    //---------------------------------------------------------------- 
        public SbtYonSemaCL Kayit(SbtYonSemaCL pIslem, ServisIstek paramIstek)
        {
            string sSqlSorgu = "";
            string sOncekiDeger = "";
            string sSonrakiDeger = "";

            SbtYonSemaCL tKaydi = new SbtYonSemaCL();

            // Operation code for the log: it starts as 2 (update) and switches to 1 on the insert
            // path; Iptal uses 3, and each value is cast to VtIslemTur.
            int iKayitIslemi = 2;
            bool oVarmi = false;


            // An Id of zero or less, or an Id with no stored row, leaves oVarmi false and sends
            // the save down the insert path below.
            if (pIslem.Id > 0)
            {
                tKaydi = OkuId(pIslem.Id);
                if (tKaydi.KayitVarmi == true)
                {
                    oVarmi = true;
                    // The stored row is serialized before any change, so the log can hold the
                    // values as they were before this save.
                    sOncekiDeger = tKaydi.GetLog();
                }
            }


            // From here on the saved values come from pIslem; the row read above serves only for
            // the before-image in sOncekiDeger.
            tKaydi = pIslem;

            // Stamps the record with the link number, user id and system date taken from the
            // request before anything is written.
            tKaydi.SetDegisenler(tKaydi.LinkId = paramIstek.LinkNo);
            tKaydi.SetDegisenler(tKaydi.SonKayitKullaniciId = paramIstek.KullaniciId);
            tKaydi.SetDegisenler(tKaydi.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih));

            tKaydi.SetDegisenler(tKaydi.LinkId = paramIstek.LinkNo);
            // Hands the two first-record columns to SetDegisenlerBosalt here; on insert their
            // values are supplied through the extra column list of VtDorlezaId instead.
            tKaydi.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            tKaydi.SetDegisenlerBosalt("ILKKAYITTARIHI");

            // The log entry is prepared now but written only after the update has run.
            Log oLog;
            oLog = new Log();
            oLog.KentNesneId = paramIstek.KentNesneId;
            oLog.KullaniciId = paramIstek.KullaniciId;
            oLog.LinkId = paramIstek.LinkNo;
            oLog.Tablo = tKaydi.TabloAdi;

            if (!oVarmi)
            {
                KentIdReturn oReturn = new KentIdReturn();
                // For a new record, VtDorlezaId is called with the ID column, the
                // IdArttirKeyArttir mode, PARENTID and KODU as key columns, and the first-record
                // user and date as extra columns; it returns the new primary key in PkValue and a
                // value in UiValue.
                oReturn = VtIslem.VtDorlezaId("SBTYONSEMA",
                    new KentColumn { ColAd = "ID", ColValue = 0 },
                    KentIdIslemTuru.IdArttirKeyArttir,
                    new List<KentColumn> {
                            new KentColumn { ColAd = "PARENTID", ColValue = tKaydi.ParentId },
                            new KentColumn { ColAd = "KODU", ColValue = tKaydi.Kodu },
                     },
                    new List<KentColumn> {
                        new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                        new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih }
                     }
                    );
                tKaydi.SetDegisenler(tKaydi.Id = oReturn.PkValue);
                // Kodu is overwritten with UiValue, so on insert the saved Kodu is the one
                // returned by VtDorlezaId, not necessarily the one the caller sent.
                tKaydi.SetDegisenler(tKaydi.Kodu = ObjeDonustur.KentInt(oReturn.UiValue));
                iKayitIslemi = 1;//INSERT

            }

            // Both paths run this update: on insert it fills the remaining columns of the row
            // VtDorlezaId just created, and on update it writes the changed values.
            sSqlSorgu = tKaydi.GetUpdate();
            VtIslem.ExecuteNonQuery(sSqlSorgu);
            // The after-image is taken from the object just written, so the log pairs the old and
            // new states of the same Id.
            sSonrakiDeger = tKaydi.GetLog();

            oLog.TabloKayitId = tKaydi.Id;
            oLog.Islem = (VtIslemTur)iKayitIslemi;
            oLog.VeriOncekiKayit = sOncekiDeger;
            oLog.VeriSonrakiKayit = sSonrakiDeger;
            // The log is written only after ExecuteNonQuery returns; if the update throws, no log
            // entry is made and the exception reaches the caller.
            oLog.LogYaz();



            return tKaydi;

        }



    //---------------------------------------------------------------- 
        public string Iptal(long pId, ServisIstek paramIstek)
        {
            string sSqlString = "";
            string sSqlSorgu = "";
            string sOncekiDeger = "";
            string sSonrakiDeger = "";

            SbtYonSemaCL tKaydi = new SbtYonSemaCL();

            // An id of zero or less skips everything and returns the empty string.
            if (pId > 0)
            {
                tKaydi = OkuId(pId);
                // The before-image is taken only when the row exists; the delete is still
                // attempted when it does not, and the log is then written with an empty
                // before-value.
                if (tKaydi.KayitVarmi == true)
                    sOncekiDeger = tKaydi.GetLog();

                try
                {
                    // The ID > 0 condition repeats the guard above inside the statement itself.
                    sSqlSorgu = "Delete FROM SBTYONSEMA WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(pId);

                    VtIslem.ExecuteNonQuery(sSqlSorgu);

                }
                catch (Oracle.DataAccess.Client.OracleException ex)
                {
                    // An Oracle error number is mapped to a message through KentHata.GetHata, with
                    // a fixed fallback text when no mapping exists; the method returns at once, so
                    // a failed delete writes no log.
                    sSqlString = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                    return sSqlString;
                }


                Log oLog;
                oLog = new Log();
                oLog.KentNesneId = paramIstek.KentNesneId;
                oLog.KullaniciId = paramIstek.KullaniciId;
                oLog.LinkId = paramIstek.LinkNo;
                oLog.Tablo = tKaydi.TabloAdi;

                oLog.TabloKayitId = tKaydi.Id;
                // Logged with operation code 3; sSonrakiDeger stays empty because a deleted row
                // has no after-image.
                oLog.Islem = (VtIslemTur)3;
                oLog.VeriOncekiKayit = sOncekiDeger;
                oLog.VeriSonrakiKayit = sSonrakiDeger;
                oLog.LogYaz();
            }

            // An empty string therefore means either a successful delete or a non-positive id; a
            // non-empty string carries the error message.
            return sSqlString;

        }

        //---------------------------------------------------------------- 
        public string IptalTable(SbtYonSemaCL pIslem, ServisIstek paramIstek)
        {
            string sSqlSorgu = "";
            string sSqlString = "";

            // If SeviyeKodu is not between 1 and 9, nothing is selected or deleted.
            if (ObjeDonustur.KentInt(pIslem.SeviyeKodu) < 1 || ObjeDonustur.KentInt(pIslem.SeviyeKodu) > 9)
                return sSqlString;
            // Base query over the view; each level branch below appends conditions to it, and at
            // most one branch can match because SeviyeKodu is a single value.
            sSqlSorgu = "select  Id   FROM  V_SBTYONSEMA WHERE Id > 0  ";

            // Each level n selects rows with SEVIYEKODU >= n whose KODU1 to KODUn equal the
            // caller's codes. For example, level 2 with Kodu1 = 3 and Kodu2 = 5 picks the level-2
            // row with codes 3/5 and every deeper row sharing those two codes.
            if (ObjeDonustur.KentInt(pIslem.SeviyeKodu) == 1)//SEVıyeKODU 1
            {
                sSqlSorgu = sSqlSorgu + " AND SEVIYEKODU >= 1    AND KODU1 =  "
                    + ObjeDonustur.KentInt(pIslem.Kodu1);
            }
            if (ObjeDonustur.KentInt(pIslem.SeviyeKodu) == 2)//SEVıyeKODU 2
            {
                sSqlSorgu = sSqlSorgu + " AND SEVIYEKODU >= 2    AND KODU1 =   " + ObjeDonustur.KentInt(pIslem.Kodu1)
                                                                 + "AND KODU2 =   " + ObjeDonustur.KentInt(pIslem.Kodu2);
            }

            if (ObjeDonustur.KentInt(pIslem.SeviyeKodu) == 3)//SEVıyeKODU 3
            {
                sSqlSorgu = sSqlSorgu + " AND SEVIYEKODU >= 3   AND KODU1 =   " + ObjeDonustur.KentInt(pIslem.Kodu1)
                                                                + "AND KODU2 =   " + ObjeDonustur.KentInt(pIslem.Kodu2)
                                                                + "AND KODU3 =   " + ObjeDonustur.KentInt(pIslem.Kodu3);
            }
            if (ObjeDonustur.KentInt(pIslem.SeviyeKodu) == 4)//SEVıyeKODU 4
            {
                sSqlSorgu = sSqlSorgu + " AND SEVIYEKODU >= 4   AND KODU1 =   " + ObjeDonustur.KentInt(pIslem.Kodu1)
                                                                + "AND KODU2 =   " + ObjeDonustur.KentInt(pIslem.Kodu2)
                                                                + "AND KODU3 =   " + ObjeDonustur.KentInt(pIslem.Kodu3)
                                                                + "AND KODU4 =   " + ObjeDonustur.KentInt(pIslem.Kodu4);
            }
            if (ObjeDonustur.KentInt(pIslem.SeviyeKodu) == 5)//SEVıyeKODU 5
            {

                sSqlSorgu = sSqlSorgu + " AND SEVIYEKODU >= 5    AND KODU1 =   " + ObjeDonustur.KentInt(pIslem.Kodu1)
                                                                + "AND KODU2 =   " + ObjeDonustur.KentInt(pIslem.Kodu2)
                                                                + "AND KODU3 =   " + ObjeDonustur.KentInt(pIslem.Kodu3)
                                                                + "AND KODU4 =   " + ObjeDonustur.KentInt(pIslem.Kodu4)
                                                                + "AND KODU5 =   " + ObjeDonustur.KentInt(pIslem.Kodu5);
            }
            if (ObjeDonustur.KentInt(pIslem.SeviyeKodu) == 6)//SEVıyeKODU 6
            {
                sSqlSorgu = sSqlSorgu + " AND SEVIYEKODU >= 6    AND KODU1 =   " + ObjeDonustur.KentInt(pIslem.Kodu1)
                                                                + "AND KODU2 =   " + ObjeDonustur.KentInt(pIslem.Kodu2)
                                                                + "AND KODU3 =   " + ObjeDonustur.KentInt(pIslem.Kodu3)
                                                                + "AND KODU4 =   " + ObjeDonustur.KentInt(pIslem.Kodu4)
                                                                + "AND KODU5 =   " + ObjeDonustur.KentInt(pIslem.Kodu5)
                                                                + "AND KODU6 =   " + ObjeDonustur.KentInt(pIslem.Kodu6);
            }
            if (ObjeDonustur.KentInt(pIslem.SeviyeKodu) == 7)//SEVıyeKODU 7
            {
                sSqlSorgu = sSqlSorgu + " AND SEVIYEKODU >= 7    AND KODU1 =   " + ObjeDonustur.KentInt(pIslem.Kodu1)
                                                                + "AND KODU2 =   " + ObjeDonustur.KentInt(pIslem.Kodu2)
                                                                + "AND KODU3 =   " + ObjeDonustur.KentInt(pIslem.Kodu3)
                                                                + "AND KODU4 =   " + ObjeDonustur.KentInt(pIslem.Kodu4)
                                                                + "AND KODU5 =   " + ObjeDonustur.KentInt(pIslem.Kodu5)
                                                                + "AND KODU6 =   " + ObjeDonustur.KentInt(pIslem.Kodu6)
                                                                + "AND KODU7 =   " + ObjeDonustur.KentInt(pIslem.Kodu7);
            }
            if (ObjeDonustur.KentInt(pIslem.SeviyeKodu) == 8)//SEVıyeKODU 8
            {
                sSqlSorgu = sSqlSorgu + " AND SEVIYEKODU >= 8    AND KODU1 =   " + ObjeDonustur.KentInt(pIslem.Kodu1)
                                                                + "AND KODU2 =   " + ObjeDonustur.KentInt(pIslem.Kodu2)
                                                                + "AND KODU3 =   " + ObjeDonustur.KentInt(pIslem.Kodu3)
                                                                + "AND KODU4 =   " + ObjeDonustur.KentInt(pIslem.Kodu4)
                                                                + "AND KODU5 =   " + ObjeDonustur.KentInt(pIslem.Kodu5)
                                                                + "AND KODU6 =   " + ObjeDonustur.KentInt(pIslem.Kodu6)
                                                                + "AND KODU7 =   " + ObjeDonustur.KentInt(pIslem.Kodu7)
                                                                + "AND KODU8 =   " + ObjeDonustur.KentInt(pIslem.Kodu8);
            }
            if (ObjeDonustur.KentInt(pIslem.SeviyeKodu) == 9)//SEVıyeKODU 9
            {
                sSqlSorgu = sSqlSorgu + " AND SEVIYEKODU >= 9    AND KODU1 =   " + ObjeDonustur.KentInt(pIslem.Kodu1)
                                                                + "AND KODU2 =   " + ObjeDonustur.KentInt(pIslem.Kodu2)
                                                                + "AND KODU3 =   " + ObjeDonustur.KentInt(pIslem.Kodu3)
                                                                + "AND KODU4 =   " + ObjeDonustur.KentInt(pIslem.Kodu4)
                                                                + "AND KODU5 =   " + ObjeDonustur.KentInt(pIslem.Kodu5)
                                                                + "AND KODU6=    " + ObjeDonustur.KentInt(pIslem.Kodu6)
                                                                + "AND KODU7 =   " + ObjeDonustur.KentInt(pIslem.Kodu7)
                                                                + "AND KODU8 =   " + ObjeDonustur.KentInt(pIslem.Kodu8)
                                                                + "AND KODU9 =   " + ObjeDonustur.KentInt(pIslem.Kodu9);
            }

            // The ids come back in whatever order the view returns them, because the query has no
            // ORDER BY.
            DataTable dt = VtIslem.ExecuteReader(sSqlSorgu);
            // Sets the table name to IPTALTABLE; the other table methods set their own names the
            // same way.
            dt.TableName = "IPTALTABLE";

            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    var pId = ObjeDonustur.KentLong(dr["ID"]);

                    // Each id is deleted through Iptal, which logs it separately; a failure on one
                    // id does not stop the loop, and its message is appended to the result.
                    var sonuc = Iptal(pId, paramIstek);
                    sSqlString += sonuc;
                }
            }
            // Returns the concatenated error messages, so an empty string means every selected row
            // was deleted or nothing was selected.
            return sSqlString;
        }
        //---------------------------------------------------------------- 
        public DataTable YonSemaTable(SbtYonSemaCL pIslem)
        {
            int iAdiUzunluk = 0;
            string sSqlSorgu = "";

            // Selects the listing columns from the view and keeps only active rows, because
            // NVL(PASIF,0) = 0 treats a NULL PASIF as active.
            sSqlSorgu = " SELECT ID, ADI, TURU , KURUMSALKODU  , HABERLESMENO , FONKSIYONELKODU  , TAMKODU, UZUNADI   ";
            sSqlSorgu = sSqlSorgu + "  FROM V_SBTYONSEMA " +
                                    "    WHERE ID >0" +
                                    "  AND  NVL(PASIF,0) =0   ";

            // A Turu of zero or less adds no type filter, so every type is listed.
            if (pIslem.Turu > 0)
            {
                sSqlSorgu = sSqlSorgu + " AND TURU = " + SqlVtIslem.SqlKolonEkle(pIslem.Turu);
            }

            // Adi must not be null, since its Length is read directly; an empty Adi adds no name
            // filter.
            iAdiUzunluk = pIslem.Adi.Length;
            if (iAdiUzunluk > 0)
            {
                // Matches names that start with Adi: with Adi "Mal", the condition is SUBSTR(ADI,
                // 0, 3) = 'Mal', and Oracle treats start position 0 as 1.
                sSqlSorgu = sSqlSorgu + " AND SUBSTR (" +
                                                        "  ADI    " +
                                                        ", 0, " + SqlVtIslem.SqlKolonEkle(iAdiUzunluk) + ")" +
                                                        " = " + SqlVtIslem.SqlKolonEkle(pIslem.Adi);
            }

            // Results are sorted by TURU and then by ID.
            sSqlSorgu = sSqlSorgu + "  ORDER BY TURU,  ID   ";


            DataTable dt = VtIslem.ExecuteReader(sSqlSorgu);
            // Sets the table name to YONSEMATABLE.
            dt.TableName = "YONSEMATABLE";
            return dt;
        }

        //---------------------------------------------------------------- 
        public DataTable BirimTable()
        {
            string sSqlSorgu = "";

            // Returns active rows whose TURU is 6, sorted by ID, with the columns needed for this
            // list including BIRIMKDVKULLANMAZ; it takes no parameters and adds no further
            // filters.
            sSqlSorgu = " SELECT  ID, ADI, KURUMSALKODU, FONKSIYONELKODU , BIRIMKDVKULLANMAZ  from V_SBTYONSEMA where TURU = 6 AND NVL(PASIF,0) = 0  ORDER BY ID";

            DataTable dt = VtIslem.ExecuteReader(sSqlSorgu);
            // Sets the table name to BIRIMTABLE.
            dt.TableName = "BIRIMTABLE";
            return dt;
        }

        //---------------------------------------------------------------- 
    }
}
