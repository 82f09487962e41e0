/*
 * WCF contract with one operation, YeniDetayOku, which takes and returns PesinOdemeyeCevirmeType.
 */
using System.ServiceModel;
using BelmeRo.Lib.CLib;
using BireyKurum.Lib.CLib;

namespace Tecil.Lib.CInterface
{
    [ServiceContract]
    public interface ITecilPesinOdemeyeCevirmeSV
    {
        [OperationContract]
        PesinOdemeyeCevirmeType YeniDetayOku(PesinOdemeyeCevirmeType pType);
    }
}
