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
                // Objects are created in list order, so a view must come after every table and
                // function it reads.
                List<VtObje> vtO = new List<VtObje>();
                
                vtO.Add(new VtNumCadde().BelsoftVtObje());
                vtO.Add(new VtNumIl().BelsoftVtObje());
                vtO.Add(new VtNumIlce().BelsoftVtObje());
                vtO.Add(new VtNumBucak().BelsoftVtObje());
                vtO.Add(new VtNumKoy().BelsoftVtObje());
                vtO.Add(new VtNumMahalle().BelsoftVtObje());
                vtO.Add(new VtNumCsbm().BelsoftVtObje());
                vtO.Add(new VtNumBina().BelsoftVtObje());
                vtO.Add(new VtNumBinaParsel().BelsoftVtObje());
                vtO.Add(new VtNumBagimsizBolum().BelsoftVtObje());
                vtO.Add(new VtNumGenelParametre().BelsoftVtObje());
                vtO.Add(new VtNumCaddeDetay().BelsoftVtObje());
                vtO.Add(new VtEmlakCsbmAdaParsel().BelsoftVtObje());

                // These functions come after the tables; V_NUMADRES calls FN_NUMADRES, so this one
                // must stay ahead of the views.
                vtO.Add(new VtFn_NumAdres().BelsoftVtObje());
                vtO.Add(new VtFn_NumBinaAdres().BelsoftVtObje());
                vtO.Add(new VtFn_NumBagimsizBolumDurum().BelsoftVtObje());
                vtO.Add(new VtFn_NumBagimsizBolumKulAmac().BelsoftVtObje());
                vtO.Add(new VtFn_NumBinaDurum().BelsoftVtObje());
                vtO.Add(new VtFn_NumBinaNumaratajTipi().BelsoftVtObje());
                vtO.Add(new VtFn_NumBinaYapiTipi().BelsoftVtObje());

                vtO.Add(new VtV_NumAdres().BelsoftVtObje());

                vtO.Add(new VtV_NumBina().BelsoftVtObje());
                vtO.Add(new VtV_NumBagimsiz().BelsoftVtObje());

                vtO.Add(new VtV_MaksMahalle().BelsoftVtObje());
                vtO.Add(new VtV_MaksMahalleSokak().BelsoftVtObje());
                vtO.Add(new VtV_MaksBina().BelsoftVtObje());
                vtO.Add(new VtV_MaksBagimsiz().BelsoftVtObje());                

                return vtO;
            }
        }

        public string GetVtOlustur()
        {
            // Starts null; appending a null or empty result keeps it null, so null means every
            // step returned no message.
            string hata = null;
            VtIslem vt = new VtIslem();
            foreach (VtObje vtObje in GetVtHazirla)
            {
                // Each creation's message is appended and the loop goes on, so one failing object
                // does not stop the rest.
                hata += vt.VtObjeOlustur(vtObje);
            }

            // The module record is inserted only after every object has been attempted, whatever
            // messages came back.
            hata += VtIslem.ExecuteNonQueryWithException(new ModulObje.ModObje().SqlInsert);
            return hata;
        }

    }
}
