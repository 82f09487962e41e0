/*
 * Gathers every table and function definition of the tebligat module and creates them in one pass.
 * GetVtHazirla lists the VtObje definitions, with the table definitions first and functions such
 * as FN_HACIZVARMI last. GetVtOlustur walks that list, hands each item to VtIslem.VtObjeOlustur in
 * order, then runs the SqlInsert statement of ModObje. It returns all the results joined into one
 * string.
 */
namespace Tebligat.WS.CVt
{
    using System.Collections.Generic;

    using BelmeRo.Lib.Vt;
    using BelmeRo.WS.Vt;

    using static ModulObje;

    public class VtOlustur : IVtOlustur
    {
        /// <summary>
        /// Each read builds a new list and new definition objects; GetVtOlustur reads it once per
        /// call.
        /// </summary>
        public List<VtObje> GetVtHazirla
        {
            get
            {
                var vtObjeler = new List<VtObje>();

                vtObjeler.Add(new VtBvkTebligSekli().DorlezaVtObje());
                vtObjeler.Add(new VtBvkTebIhbarnameBaslik().DorlezaVtObje());
                vtObjeler.Add(new VtBvkTebIhbarnameDetay().DorlezaVtObje());
                vtObjeler.Add(new VtBvkTebOdemeBaslik().DorlezaVtObje());
                vtObjeler.Add(new VtBvkTebOdemeDetay().DorlezaVtObje());
                vtObjeler.Add(new VtBvkTebOdeme().DorlezaVtObje());
                vtObjeler.Add(new VtBvkTebOdemeyeCagri().DorlezaVtObje());
                vtObjeler.Add(new VtBvkTebHacizBaslik().DorlezaVtObje());
                vtObjeler.Add(new VtBvkTebHacizDetay().DorlezaVtObje());
                vtObjeler.Add(new VtBvkTebHaciz().DorlezaVtObje());
                vtObjeler.Add(new VtBvkTebHacizBaslikGayrimenkul().DorlezaVtObje());
                vtObjeler.Add(new VtBvkTebHacizBaslikArac().DorlezaVtObje());
                vtObjeler.Add(new VtBvkTebHacizBaslikBanka().DorlezaVtObje());
                vtObjeler.Add(new VtBvkTebligatParametre().DorlezaVtObje());
                vtObjeler.Add(new VtBvkTebligatIdariParaYazi().DorlezaVtObje());
                vtObjeler.Add(new VtBvkTebligatKullaniciParametre().DorlezaVtObje());
                vtObjeler.Add(new VtBvkTebOdemeyeCagriBaslik().DorlezaVtObje());
                vtObjeler.Add(new VtBvkTebOdemeyeCagriDetay().DorlezaVtObje());
                vtObjeler.Add(new VtBvkTebligatGenelParametre().DorlezaVtObje());
                vtObjeler.Add(new VtBvkTebligatOdemeEmriParametre().DorlezaVtObje());
                vtObjeler.Add(new VtBvkTebligatVergiIhbarnamesiParametre().DorlezaVtObje());
                vtObjeler.Add(new VtBvkTebBeyanaCagriBaslik().DorlezaVtObje());
                vtObjeler.Add(new VtBvkTebBeyanaCagriDetay().DorlezaVtObje());
                vtObjeler.Add(new VtBvkTebligatBeyanaCagriParametre().DorlezaVtObje());
                vtObjeler.Add(new VtBvkTebligatOdemeyeCagriParametre().DorlezaVtObje());
                vtObjeler.Add(new VtBvkTebligatHacizVarakasiParametre().DorlezaVtObje());
                vtObjeler.Add(new VtBvkTebHacizKurum().DorlezaVtObje());
                vtObjeler.Add(new VtTopluHacizBildirisiBaslik().DorlezaVtObje());
                vtObjeler.Add(new VtTopluHacizBildirisiDetay().DorlezaVtObje());
                vtObjeler.Add(new VtBvkTebHacizBildiriBaslik().DorlezaVtObje());
                vtObjeler.Add(new VtBvkTebHacizBildiriDetay().DorlezaVtObje());

                // Function definitions follow all table entries; the functions defined in this
                // module query the haciz header, detail and parameter tables when they run.
                vtObjeler.Add(new VtFn_HacizVarMi().DorlezaVtObje());
                vtObjeler.Add(new VtFn_BvkTebligatMahalle().DorlezaVtObje());
                vtObjeler.Add(new VtFn_BvkTebligatSokak().DorlezaVtObje());
                vtObjeler.Add(new VtFn_HacizVarakasiYilNo().DorlezaVtObje());
                vtObjeler.Add(new VtFn_HacizTahsilatKontrol().DorlezaVtObje());
                vtObjeler.Add(new VtFn_TebligatTecilTahsilati().DorlezaVtObje());
                vtObjeler.Add(new VtFn_SontebliTarih().DorlezaVtObje());
                vtObjeler.Add(new VtFn_TebligZamanasim().DorlezaVtObje());

                return vtObjeler;
            }
        }

        public string GetVtOlustur()
        {
            // The value starts as null, but C# string concatenation treats null as empty. After
            // the first append it is therefore a non-null string, even when every call returns
            // null.
            string hataKodu = null;

            var vtIslem = new VtIslem();

            foreach (var item in this.GetVtHazirla)
            {
                // Results are appended without a separator, so the returned text is the per-object
                // results run together in list order.
                hataKodu += vtIslem.VtObjeOlustur(item);
            }

            // The ModObje insert runs only after the loop has handled every definition, and its
            // result is appended last.
            hataKodu += VtIslem.ExecuteNonQueryWithException(new ModObje().SqlInsert);

            return hataKodu;
        }
    }
}
