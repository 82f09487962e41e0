/*
 * Request and response object for IReklamVergiKalemiListeSV.Liste: aramaAdi starts as an empty
 * string and GridListe as an empty DataSet, so both are non-null on construction.
 */
using BelmeRo.Lib.CIstek;
using System.Data;

namespace Reklam.Lib.CInterface
{
    public class ReklamVergiKalemiListeType
    {
        public ReklamVergiKalemiListeType()
        {
            GridListe = new DataSet();
            ServisKontrol = new ServisIstek();
        }

        public string aramaAdi = "";
        public DataSet GridListe = new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek();

    }
}
