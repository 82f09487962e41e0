/*
 * Builds the EBYSDJAEVRAKUSTVERI table definition at run time from metadata rows read through
 * EbysUstVeriCI, turning each row's KOLONADI and TIP into a column. The table's shape therefore
 * depends on the metadata present whenever DorlezaVtObje is called. When rows exist, it adds
 * EBYSDJAEVRAKID first, then one column per recognised row in row order, then the two user-column
 * keys and a key to EBYSDJAEVRAK.ID. With no rows, only the named table is returned.
 */
using Ebys.WS.CIslem;
using BelmeRo.Lib.Vt;
using System.Data;

namespace Ebys.WS.CVt
{
    public class VtEbysDjaEvrakUstVeri : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            EbysUstVeriCI _ebysUstVeriCI = new EbysUstVeriCI();
            // Only the first table of the returned DataSet is read.
            DataTable dtUstVeri = _ebysUstVeriCI.gridDoldur(0, 0, "").Tables[0];

            VtTable VtTable = new VtTable
            {
                ObjeAd = "EBYSDJAEVRAKUSTVERI"
            };

            // With zero metadata rows nothing inside this block runs, so no EBYSDJAEVRAKID column
            // and no foreign keys are added.
            if (dtUstVeri.Rows.Count > 0)
            {
                VtKolonNumber VtKolonEbysDjaEvrakId = new VtKolonNumber
                {
                    ColumnName = "EBYSDJAEVRAKID",
                    Precision = 18,
                    NotNull = true
                };
                VtTable.Kolonlar.Add(VtKolonEbysDjaEvrakId);

                // Each TIP is checked separately against the values 1 to 5. A row whose TIP
                // matches none of them adds no column and is skipped silently.
                for (int i = 0; i < dtUstVeri.Rows.Count; i++)
                {
                    // TIP 1 gives VARCHAR2(250) and TIP 5 gives VARCHAR2(3000). For example, a row
                    // with TIP 5 and KOLONADI ACIKLAMA becomes an ACIKLAMA column of
                    // VARCHAR2(3000).
                    if (Kent.Common.ObjeDonustur.KentLong(dtUstVeri.Rows[i]["TIP"]) == 1)
                    {
                        VtTable.Kolonlar.Add(new VtKolonVarChar2()
                        {
                            ColumnName = Kent.Common.ObjeDonustur.KentString(dtUstVeri.Rows[i]["KOLONADI"]),
                            Size = 250
                        });
                    }
                    if (Kent.Common.ObjeDonustur.KentLong(dtUstVeri.Rows[i]["TIP"]) == 5)
                    {
                        VtTable.Kolonlar.Add(new VtKolonVarChar2()
                        {
                            ColumnName = Kent.Common.ObjeDonustur.KentString(dtUstVeri.Rows[i]["KOLONADI"]),
                            Size = 3000
                        });
                    }
                    // TIP 2 maps to NUMBER(18) and TIP 4 to NUMBER(2), which holds at most two
                    // digits.
                    if (Kent.Common.ObjeDonustur.KentLong(dtUstVeri.Rows[i]["TIP"]) == 2)
                    {
                        VtTable.Kolonlar.Add(new VtKolonNumber()
                        {
                            ColumnName = Kent.Common.ObjeDonustur.KentString(dtUstVeri.Rows[i]["KOLONADI"]),
                            Precision = 18
                        });
                    }
                    if (Kent.Common.ObjeDonustur.KentLong(dtUstVeri.Rows[i]["TIP"]) == 4)
                    {
                        VtTable.Kolonlar.Add(new VtKolonNumber()
                        {
                            ColumnName = Kent.Common.ObjeDonustur.KentString(dtUstVeri.Rows[i]["KOLONADI"]),
                            Precision = 2
                        });
                    }
                    // TIP 3 maps to a DATE column.
                    if (Kent.Common.ObjeDonustur.KentLong(dtUstVeri.Rows[i]["TIP"]) == 3)
                    {
                        VtTable.Kolonlar.Add(new VtKolonDate()
                        {
                            ColumnName = Kent.Common.ObjeDonustur.KentString(dtUstVeri.Rows[i]["KOLONADI"])
                        });
                    }

                }

                //FOREIGN KEYS
                VtKisitlamaForeignKey VtKisitlamaIlkId = new VtKisitlamaForeignKey
                {
                    Sira = 1,
                    TabloKolon = VtTable.IlkKayitKullaniciId,
                    RefTablo = "SERVISKULLANICI",
                    RefKolon = "ID"
                };
                VtTable.Kisitlamalar.Add(VtKisitlamaIlkId);

                VtKisitlamaForeignKey VtKisitlamaSonId = new VtKisitlamaForeignKey
                {
                    Sira = 2,
                    TabloKolon = VtTable.SonKayitKullaniciId,
                    RefTablo = "SERVISKULLANICI",
                    RefKolon = "ID"
                };
                VtTable.Kisitlamalar.Add(VtKisitlamaSonId);

                // Uses the same EBYSDJAEVRAKID column object created above, so this key exists
                // only when that column was added.
                VtKisitlamaForeignKey VtKisitlamaNotYazarKodu = new VtKisitlamaForeignKey
                {
                    Sira = 3,
                    TabloKolon = VtKolonEbysDjaEvrakId,
                    RefTablo = "EBYSDJAEVRAK",
                    RefKolon = "ID"
                };
                VtTable.Kisitlamalar.Add(VtKisitlamaNotYazarKodu);
            }


            return VtTable;
        }
    }
}
