/*
 * Declares a WCF contract of two operations that both send and return BvkThkTahMakbuzType.
 */
using System.ServiceModel;

namespace BireyKurum.Lib.CInterface
{
    [ServiceContract]
    public interface IBvkThkTahMakbuzSV
    {
        [OperationContract]
        BvkThkTahMakbuzType MakbuzDetayOku(BvkThkTahMakbuzType pType);

        [OperationContract]
        BvkThkTahMakbuzType MakbuzDetayoOmisOku(BvkThkTahMakbuzType pType);
    }
}
