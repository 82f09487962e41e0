/*
 * Supports copying street price rows from one street to another, along with the lookups a client
 * uses to pick them. Kayit reads the source rows and rebuilds them under the new street id. It
 * then saves them all in one SbtMahalleCsbmFiyatlariCI.Kayit call, which carries the caller's
 * ServisKontrol and a tick-based log number.
 */
namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    #region Using Directives

    using SabitTanitimlar.Lib.CInterface;
    using System.Data;

    #endregion

    public class SbtSokakFiyatKopyalamaSV : ISbtSokakFiyatKopyalamaSV
    {
        public SokakFiyatKopyaType Kayit(SokakFiyatKopyaType pType)
        {
            string paramLogNo = Kent.Common.ObjeDonustur.KentString(System.DateTime.Now.Ticks);

            SokakFiyatKopyaType carimDonus = new SokakFiyatKopyaType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Reads every price row stored for the source id pType.eskiId, across all years.
            string sorgu = "SELECT * FROM SBTMAHALLECSBMFIYATLARI WHERE NUMCSBMID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.eskiId);
            DataTable dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sorgu);

            SbtMahalleCsbmFiyatlariType SbtMahalleCsbmFiyatlari = new SbtMahalleCsbmFiyatlariType();
            SbtMahalleCsbmFiyatlari.ServisKontrol = pType.ServisKontrol;
            SbtMahalleCsbmFiyatlari.LogIslemNo = paramLogNo;

            foreach (DataRow dr in dt.Rows)
            {
                SbtMahalleCsbmFiyatlariTablo sbtMahalleCsbmFiyatlariTablo = new SbtMahalleCsbmFiyatlariTablo();
                // Each copy gets Id 0, the target id from pType.yeniId, and the source row's YILI
                // and FIYATI. Two source rows therefore produce two new rows that differ from the
                // originals only in Id and CsbmId.
                sbtMahalleCsbmFiyatlariTablo.Id = 0;
                sbtMahalleCsbmFiyatlariTablo.CsbmId = Kent.Common.ObjeDonustur.KentLong(pType.yeniId);
                sbtMahalleCsbmFiyatlariTablo.Yili = Kent.Common.ObjeDonustur.KentDbInt(dr["YILI"]);
                sbtMahalleCsbmFiyatlariTablo.Fiyati = Kent.Common.ObjeDonustur.KentDbDecimal(dr["FIYATI"]);

                SbtMahalleCsbmFiyatlari.Tablo.Add(sbtMahalleCsbmFiyatlariTablo);

            }

            // All copies are saved in a single call. When the source has no rows, this call still
            // runs with an empty Tablo.
            new WS.CIslem.SbtMahalleCsbmFiyatlariCI().Kayit(SbtMahalleCsbmFiyatlari);

            return carimDonus;
        }

        public SokakFiyatKopyaType SabitYukleme(SokakFiyatKopyaType pType)
        {
            SokakFiyatKopyaType carimDonus = new SokakFiyatKopyaType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // NUMKOYID is read from the NUMGENELPARAMETRE row with ID 1, and the neighbourhood
            // table is filled for that value.
            string sorgu = "Select NUMKOYID FROM NUMGENELPARAMETRE WHERE ID > 0 AND ID = 1";
            long numkoyid = Kent.Common.ObjeDonustur.KentLong(BelmeRo.WS.Vt.VtIslem.ExecuteScalar(sorgu));
            DataTable dtBilgiler = new WS.CIslem.SbtMahalleCsbmFiyatlariCI().MahalleDoldur(numkoyid);

            dtBilgiler.TableName = "MAHALLEBILGILERI";
            carimDonus.Data.Tables.Add(dtBilgiler);

            return carimDonus;
        }

        public SokakFiyatKopyaType CsbmDoldur(SokakFiyatKopyaType pType)
        {
            SokakFiyatKopyaType carimDonus = new SokakFiyatKopyaType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The table from CsbmDoldur is added under whatever name the helper gave it, unlike
            // SabitYukleme, which renames its table.
            carimDonus.Data.Tables.Add(new WS.CIslem.SbtMahalleCsbmFiyatlariCI().CsbmDoldur(pType.Id));

            return carimDonus;
        }
    }
}
