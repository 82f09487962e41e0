/*
 * Takes the object list prepared by TakbisV1.WS.CVt.VtOlustur, passes each one to
 * VtIslem.VtObjeOlustur, then runs the module insert SQL, all between opening and closing a
 * VtBaglan.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;

namespace TakbisV2.WS.CVt
{
    /// <summary>
    /// Creates the module's tables, which are those of version 1, then registers module 912.
    /// </summary>
    public class VtOlustur : IVtOlustur
    {
        public List<VtObje> GetVtHazirla
        {
            get { return new TakbisV1.WS.CVt.VtOlustur().GetVtHazirla; }
        }

        public string GetVtOlustur()
        {
            // metin starts as null, but string += treats null as empty, so the result is simply
            // each step's returned text joined in order.
            string metin = null;
            var lVtBaglan = new VtBaglan();
            lVtBaglan.Open();
            var lVtIslem = new VtIslem();
            foreach (var item in GetVtHazirla)
            {
                metin += lVtIslem.VtObjeOlustur(item);
            }
            metin += VtIslem.ExecuteNonQueryWithException(new ModulObje.ModObje().SqlInsert);
            lVtBaglan.Close();
            return metin;
        }
    }
}
