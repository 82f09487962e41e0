/*
 * Gathers the table, function and view descriptions of the module into one ordered list. On
 * request it opens a connection, has VtIslem create each object in list order, runs the insert
 * text of ModObje, closes the connection and returns all outputs joined into one string.
 */
using System.Collections.Generic;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using static Tecil.WS.CVt.ModulObje;

namespace Tecil.WS.CVt
{
    public class VtOlustur : IVtOlustur
    {

        public List<VtObje> GetVtHazirla
        {
            get
            {
                // A new list is built on each read of this property. Tables come first, then
                // functions, then views, so the header and detail tables that a view joins on are
                // handed over before that view.
                List<VtObje> VtListe = new List<VtObje>();
                VtListe.Add(new VtTecilParametre().DorlezaVtObje());
                VtListe.Add(new VtBvkTahakkukTecilBaslik().DorlezaVtObje());
                VtListe.Add(new VtBvkTahakkukTecilDetay().DorlezaVtObje());
                VtListe.Add(new VtBvkTahakkukTecilTaksitDetay().DorlezaVtObje());
                VtListe.Add(new VtBvkTahakkukTecilTeminat().DorlezaVtObje());
                VtListe.Add(new VtTecilOranlari().DorlezaVtObje());
                VtListe.Add(new VtEMobBasvuru7326().DorlezaVtObje());

                //FONKSIYONLAR
                VtListe.Add(new VtFn_TecilTaksitDetayKontrol().DorlezaVtObje());
                VtListe.Add(new VtFn_TecilTaksitSiraKontrol().DorlezaVtObje());
                VtListe.Add(new VtFn_TecilParcaliOdemeKontrol().DorlezaVtObje());
                VtListe.Add(new VtFn_TecilTipiAdi().DorlezaVtObje());

                //VIEWLER
                VtListe.Add(new VtV_Tecil().DorlezaVtObje());
                VtListe.Add(new VtV_TecilEskiBorc().DorlezaVtObje());
                VtListe.Add(new VtV_TecilYeniBorc().DorlezaVtObje());

                return VtListe;
            }
        }

        public string GetVtOlustur()
        {
            // Starts as null, and += with a string treats null as empty, so the result holds only
            // the appended outputs.
            string _VtCreate = null;

            VtBaglan _VtBaglan = new VtBaglan();
            _VtBaglan.Open();

            VtIslem _VtIs = new VtIslem();

            foreach (var _VtObje in GetVtHazirla)
            {
                _VtCreate += _VtIs.VtObjeOlustur(_VtObje);
            }

#pragma warning disable
            var modObje = new ModObje();
#pragma warning restore
            _VtCreate += VtIslem.ExecuteNonQueryWithException(modObje.SqlInsert);

            _VtBaglan.Close();

            return _VtCreate;
        }
    }
}
