/*
 * Gathers this module's four database object descriptions and passes each to
 * VtIslem.VtObjeOlustur, appending the results into one string. It then runs ModObje's SqlInsert
 * and appends that result too.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using static Ctv.WS.CVt.ModulObje;
using System.Collections.Generic;

namespace Ctv.WS.CVt
{
    public class VtOlustur : IVtOlustur
    {
        public List<VtObje> GetVtHazirla
        {
            get
            {
                // Builds a new list on every read. The view comes last because its Sql selects
                // from BVKBEYANDETAYCTV.
                List<VtObje> _vtler = new List<VtObje>
                {
                    new VtCtvParametre().DorlezaVtObje(),
                    new VtBvkBeyanDetayCtv().DorlezaVtObje(),
                    new VtCtvYetki().DorlezaVtObje(),
                    new VtV_CtvBeyan().DorlezaVtObje(),
                };
                return _vtler;
            }
        }
        public string GetVtOlustur()
        {
            // Starts as null. C# concatenation treats null as empty, so the first += yields just
            // the first result.
            string sql = null;
            VtIslem vtIsl = new VtIslem();

            foreach (VtObje vtObje in GetVtHazirla)
            {
                sql += vtIsl.VtObjeOlustur(vtObje);
            }

            ModObje modObje = new ModObje();
            sql += VtIslem.ExecuteNonQueryWithException(modObje.SqlInsert);
            return sql;
        }
    }
}
