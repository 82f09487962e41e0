/*
 * Exposes nine WCF operations that all take and return BeyanNumaratajListeleriType, so its arama
 * fields, Data set and IslemSonuc pair travel as one object through each call.
 */
using System.ServiceModel;

namespace Emlak.Lib.CInterface
{
    [ServiceContract]
    public interface IRapBeyanNumaratajListesiSV
    {
        [OperationContract]
        BeyanNumaratajListeleriType GenelParametreOkuId(BeyanNumaratajListeleriType pType);

        /// <summary>
        /// The Il, Ilce, Bucak, Koy, Mahalle, Csbm and Bina listings share one signature. Since WCF
        /// returns a new instance, a caller chaining them must pass on each returned object, not
        /// its original argument, to keep earlier results.
        /// </summary>
        [OperationContract]
        BeyanNumaratajListeleriType IlListe(BeyanNumaratajListeleriType paramIslem);

        [OperationContract]
        BeyanNumaratajListeleriType IlceListe(BeyanNumaratajListeleriType paramIslem);

        [OperationContract]
        BeyanNumaratajListeleriType BucakListe(BeyanNumaratajListeleriType paramIslem);

        [OperationContract]
        BeyanNumaratajListeleriType KoyListe(BeyanNumaratajListeleriType paramIslem);

        [OperationContract]
        BeyanNumaratajListeleriType MahalleListe(BeyanNumaratajListeleriType paramIslem);

        [OperationContract]
        BeyanNumaratajListeleriType CsbmListe(BeyanNumaratajListeleriType paramIslem);

        [OperationContract]
        BeyanNumaratajListeleriType BinaListe(BeyanNumaratajListeleriType paramIslem);

        [OperationContract]
        BeyanNumaratajListeleriType BeyanListesi(BeyanNumaratajListeleriType paramIslem);
    }
}
