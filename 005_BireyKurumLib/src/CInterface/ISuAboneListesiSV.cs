/*
 * Declares a WCF contract with one operation, AboneListe, which sends and returns a
 * RaporBvkAboneType.
 */
using System.ServiceModel;
using BireyKurum.Lib.CLib;

namespace BireyKurum.Lib.CInterface
{
    /// <summary>
    /// Abone listeleme işlemleri   
    /// </summary>
    [ServiceContract]
    public interface ISuAboneListesiSV
    {
        [OperationContract]
        RaporBvkAboneType AboneListe(RaporBvkAboneType paramIslem);
    }
}
