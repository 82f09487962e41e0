/*
 * Gathers the module's database object descriptions and creates them in list order, then runs the
 * module tree's SqlInsert text.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;

namespace Emanet.WS.CVt
{
    public class VtOlustur : IVtOlustur
    {
        public List<VtObje> GetVtHazirla
        {
            get
            {
                // The list is rebuilt on each get. Tables come before the function and the view
                // that read them.
                var liste = new List<VtObje> { };
                liste.Add(new VtBvkBeyanDetayEmanet().DorlezaVtObje());
                liste.Add(new VtEmanetParametre().DorlezaVtObje());
                liste.Add(new VtEmanetTahakkukTahsilat().DorlezaVtObje());
                liste.Add(new VtFn_EmanetTahsilatToplami().DorlezaVtObje());
                liste.Add(new VtV_EmanetTahakkuk().DorlezaVtObje());
                return liste;
            }
        }

        public string GetVtOlustur()
        {
            // Starting from null works because C# string concatenation treats null as empty. The
            // result joins the returned text of every step.
            string sSonuc = null;

            var islem = new VtIslem();
            foreach (var vtObje in GetVtHazirla)
                sSonuc += islem.VtObjeOlustur(vtObje);

            sSonuc += VtIslem.ExecuteNonQueryWithException(new ModulObje.ModObje().SqlInsert);

            return sSonuc;
        }
    }
}
