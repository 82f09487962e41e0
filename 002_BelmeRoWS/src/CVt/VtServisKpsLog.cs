/*
 * Builds a VtTable description of SERVISKPSLOG in the schema named by the UserLog setting, using
 * DORLEZALOG when that setting yields an empty string. The columns hold user id, code and name,
 * the KIMLIKNO, LINKNO and KENTNESNEID numbers, IPADRES and MACID text, the queried service name
 * with SORGUGTYPE and SORGUCTYPE, a SISTEMTARIHI date, and separate SAAT, DAKIKA and SANIYE
 * numbers. No column sets NotNull, and no index or foreign key is added.
 */
using BelmeRo.Lib.Vt;
using Kent.Common;
using System.Configuration;

namespace BelmeRo.WS.CVt
{
    public class VtServisKpsLog : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // When KentString of the setting has length 0, the table falls back to the DORLEZALOG
            // schema, the same rule as in SERVISISTEK.
            string str = ConfigurationSettings.AppSettings["UserLog"];
            if (ObjeDonustur.KentString(str).Length <= 0)
                str = "DORLEZALOG";
            VtTable vtTable = new VtTable()
            {
                SchemaAd = str,
                ObjeAd = "SERVISKPSLOG"
            };
            // Scale = 0 is set only on this column; the other number columns leave Scale unset.
            VtKolonNumber kolonKullaniciId = new VtKolonNumber()
            {
                ColumnName = "KULLANICIID",
                Precision = 18,
                Scale = 0
            };
            vtTable.Kolonlar.Add(kolonKullaniciId);
            // This column is built with separate property assignments instead of an initializer,
            // which gives the same object state.
            VtKolonVarChar2 kolonKullaniciKodu = new VtKolonVarChar2();
            kolonKullaniciKodu.ColumnName = "KULLANICIKODU";
            kolonKullaniciKodu.Size = 50;
            vtTable.Kolonlar.Add(kolonKullaniciKodu);
            vtTable.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "KULLANICIADI",
                Size = 100
            });
            vtTable.Kolonlar.Add(new VtKolonNumber()
            {
                ColumnName = "KIMLIKNO",
                Precision = 18
            });
            vtTable.Kolonlar.Add(new VtKolonNumber()
            {
                ColumnName = "LINKNO",
                Precision = 18
            });
            vtTable.Kolonlar.Add(new VtKolonNumber()
            {
                ColumnName = "KENTNESNEID",
                Precision = 18
            });
            vtTable.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "IPADRES",
                Size = 50
            });
            vtTable.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "MACID",
                Size = 50
            });
            vtTable.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "SORGULANANSERVISADI",
                Size = 100
            });
            vtTable.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "SORGUGTYPE",
                Size = 100
            });
            // SORGUCTYPE allows 4000 characters, far wider than any other text column in this
            // table.
            vtTable.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "SORGUCTYPE",
                Size = 4000
            });
            // The variable is typed as the base VtKolon because it is only added to Kolonlar.
            VtKolon kolonSistemTarihi = new VtKolonDate()
            {
                ColumnName = "SISTEMTARIHI"
            };
            vtTable.Kolonlar.Add(kolonSistemTarihi);
            // SAAT, DAKIKA and SANIYE each allow up to four digits and are stored apart from the
            // SISTEMTARIHI date column.
            vtTable.Kolonlar.Add(new VtKolonNumber()
            {
                ColumnName = "SAAT",
                Precision = 4
            });
            vtTable.Kolonlar.Add(new VtKolonNumber()
            {
                ColumnName = "DAKIKA",
                Precision = 4
            });
            vtTable.Kolonlar.Add(new VtKolonNumber()
            {
                ColumnName = "SANIYE",
                Precision = 4
            });
            return vtTable;
        }
    }
}
