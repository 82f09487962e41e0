/*
 * Collects the schema objects of the numarataj module and creates them in one pass. GetVtHazirla
 * builds a fresh list on every read by calling DorlezaVtObje on each definition class.
 * GetVtOlustur walks that list through a single VtIslem and then runs the module's insert SQL. The
 * list order is the creation order: tables first, then functions, then the views that select from
 * the tables and call the functions.
 */
using System.Collections.Generic;

using BelmeRo.WS.Vt;

using BelmeRo.Lib.Vt;

namespace Numarataj.WS.CVt
{
    public class VtOlustur: IVtOlustur
    {
        public List<VtObje> GetVtHazirla
        {
            get
            {
                // Order matters here. V_NUMADRES joins the NUM tables and calls FN_NUMADRES, so
                // those must exist before its non-FORCE CREATE VIEW runs.
                List<VtObje> vtO = new List<VtObje>();
                
                vtO.Add(new VtNumCadde().DorlezaVtObje());
                vtO.Add(new VtNumIl().DorlezaVtObje());
                vtO.Add(new VtNumIlce().DorlezaVtObje());
                vtO.Add(new VtNumBucak().DorlezaVtObje());
                vtO.Add(new VtNumKoy().DorlezaVtObje());
                vtO.Add(new VtNumMahalle().DorlezaVtObje());
                vtO.Add(new VtNumCsbm().DorlezaVtObje());
                vtO.Add(new VtNumBina().DorlezaVtObje());
                vtO.Add(new VtNumBinaParsel().DorlezaVtObje());
                vtO.Add(new VtNumBagimsizBolum().DorlezaVtObje());
                vtO.Add(new VtNumGenelParametre().DorlezaVtObje());
                vtO.Add(new VtNumCaddeDetay().DorlezaVtObje());
                vtO.Add(new VtEmlakCsbmAdaParsel().DorlezaVtObje());
                vtO.Add(new VtHzmKayit().DorlezaVtObje());

                // Functions are created after the tables and before V_NUMADRES, whose SQL calls
                // FN_NUMADRES.
                vtO.Add(new VtFn_NumAdres().DorlezaVtObje());
                vtO.Add(new VtFn_NumBinaAdres().DorlezaVtObje());
                vtO.Add(new VtFn_NumBagimsizBolumDurum().DorlezaVtObje());
                vtO.Add(new VtFn_NumBagimsizBolumKulAmac().DorlezaVtObje());
                vtO.Add(new VtFn_NumBinaDurum().DorlezaVtObje());
                vtO.Add(new VtFn_NumBinaNumaratajTipi().DorlezaVtObje());
                vtO.Add(new VtFn_NumBinaYapiTipi().DorlezaVtObje());

                vtO.Add(new VtV_NumAdres().DorlezaVtObje());

                vtO.Add(new VtV_NumBina().DorlezaVtObje());
                vtO.Add(new VtV_NumBagimsiz().DorlezaVtObje());

                // The MAKS tables that the MAKS views and MaksHaritaSV read.
                vtO.Add(new VtMaksMahalle().DorlezaVtObje());
                vtO.Add(new VtMaksYol().DorlezaVtObje());
                vtO.Add(new VtMaksYolOrtaHat().DorlezaVtObje());
                vtO.Add(new VtMaksYolOrtaHatYon().DorlezaVtObje());
                vtO.Add(new VtMaksNumarataj().DorlezaVtObje());
                vtO.Add(new VtMaksYapi().DorlezaVtObje());
                vtO.Add(new VtMaksDigeryapi().DorlezaVtObje());
                vtO.Add(new VtMaksBagimsizbolum().DorlezaVtObje());

                // The MAKS views come after the MAKS table definitions above, since their SQL
                // joins those tables.
                vtO.Add(new VtV_MaksMahalle().DorlezaVtObje());
                vtO.Add(new VtV_MaksMahalleSokak().DorlezaVtObje());
                vtO.Add(new VtV_MaksBina().DorlezaVtObje());
                vtO.Add(new VtV_MaksBagimsiz().DorlezaVtObje());                

                return vtO;
            }
        }

        public string GetVtOlustur()
        {
            // hata starts as null, but C# string concatenation treats null as empty. After the
            // loop it is therefore a string, possibly empty, holding whatever each step returned.
            string hata = null;
            VtIslem vt = new VtIslem();
            foreach (VtObje vtObje in GetVtHazirla)
            {
                // Each object's returned text is appended with no separator. As long as
                // VtObjeOlustur reports problems through its return value, the loop carries on to
                // the next object.
                hata += vt.VtObjeOlustur(vtObje);
            }

            // The module's insert runs once, after every object in the list has been processed,
            // and its returned text is appended as well.
            hata += VtIslem.ExecuteNonQueryWithException(new ModulObje.ModObje().SqlInsert);
            return hata;
        }

    }
}
