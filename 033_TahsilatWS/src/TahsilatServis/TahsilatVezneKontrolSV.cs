/*
 * Checks a password given for a vezne. The stored vezne is read by id, and the typed text is
 * passed through the database function FNSIFRELE. The response's IslemSonuc is set to true only
 * when the two values are equal.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using Kent.Common;
using System;
using System.Data;
using Tahsilat.Lib.CInterface;
using Tahsilat.Lib.CLib;
using Tahsilat.WS.CIslem;

namespace Tahsilat.WS.TahsilatServis
{



    public class TahsilatVezneKontrolSV : ITahsilatVezneKontrolSV
    {
        public TahsilatVezneKontrolType Kontrol(TahsilatVezneKontrolType pType)
        {
            TahsilatVezneKontrolType disl = new TahsilatVezneKontrolType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Both an id above zero and a non-empty VezneKontrol are needed. Otherwise the fresh
            // object is returned without IslemSonuc being set.
            if (pType.VezneId > 0 && pType.VezneKontrol.Length>0)
            {

                TahsilatVezneCL vezne = new TahsilatVezneCL();
                vezne = new TahsilatVezneCI().OkuId(pType.VezneId);

                // The typed text is sent through FNSIFRELE so it can be compared in the same form
                // as the stored Sifre.
                String sql = "Select FNSIFRELE(" + SqlVtIslem.SqlKolonEkle(pType.VezneKontrol) + ") AS SIFRE from dual ";
                DataTable dtbl = null;
                String sifre = "";

                dtbl = VtIslem.ExecuteReader(sql);
                if (dtbl.Rows.Count > 0)
                {
                    // If several rows came back, the last one would win. A SELECT from dual
                    // returns one row.
                    for (int i = 0; i < dtbl.Rows.Count; i++)
                    {
                        sifre = ObjeDonustur.KentString(dtbl.Rows[i]["SIFRE"]);
                    }
                }
                // Any mismatch, including an empty sifre when no row came back, falls through to
                // the unset result.
                if (vezne.Sifre == sifre)
                {
                    disl.IslemSonuc = true;
                    return disl;
                }
            }

            return disl;
        }
    }
}
