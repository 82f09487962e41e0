/*
 * Gathers the Kira database objects in creation order, has VtIslem create each one, runs a module
 * insert, and returns the combined messages.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace Kira.WS.CVt
{
    public class VtOlustur : IVtOlustur
    {
        /// <summary>
        /// Each get builds a new list. Tables come before the functions and the view, so
        /// FN_MENKULDURUMU's tables KIRAMENKULTANIMI and BVKBEYANDETAYKIRA are handled first, and
        /// KIRAGRUPTANIMI comes before the table that references it.
        /// </summary>
        public List<VtObje> GetVtHazirla
        {
            get
            {
                List<VtObje> liste = new List<VtObje>();

                liste.Add(new VtKiraParametre().DorlezaVtObje());
                liste.Add(new VtKiraGrupTanimi().DorlezaVtObje());
                liste.Add(new VtKiraMenkulTanimi().DorlezaVtObje());
                liste.Add(new VtKiraFaliyetTuru().DorlezaVtObje());

                liste.Add(new VtBvkBeyanDetayKira().DorlezaVtObje());
                liste.Add(new VtBvkBeyanHesapKira().DorlezaVtObje());

                liste.Add(new VtKiraYetki().DorlezaVtObje());

                liste.Add(new VtFn_YilaGoreMenkulDurumu().DorlezaVtObje());
                liste.Add(new VtFn_MenkulDurumu().DorlezaVtObje());

                liste.Add(new VtFn_KiraSuresi().DorlezaVtObje());
                liste.Add(new VtFn_KiraMenkulSon().DorlezaVtObje());

                liste.Add(new VtV_KiraBeyan().DorlezaVtObje());

                return liste;
            }
        }

        public string GetVtOlustur()
        {
            // Appending to null works because C# string concatenation treats null as empty.
            string sonuc = null;
            BelmeRo.WS.Vt.VtIslem vtIslem = new BelmeRo.WS.Vt.VtIslem() { };

            foreach (var item in GetVtHazirla)
            {
                sonuc += vtIslem.VtObjeOlustur(item);
            }

            // ModObje's SqlInsert runs once, after every object in the list has been processed,
            // and its result is appended.
            sonuc += BelmeRo.WS.Vt.VtIslem.ExecuteNonQueryWithException(new ModulObje.ModObje() { }.SqlInsert);

            return sonuc;
        }
    }
}
