/*
 * Declares a WCF contract with four operations: a DataSet list driven by TebligatSorguKriteri, two
 * DataSet lists taking NumIlType and NumIlceType, and a VergiKalemiOkuKey lookup returning
 * SbtVergiKalemiCL.
 */
using BelmeRo.Lib.CInterface;
using BireyKurum.Lib.CInterface;
using Numarataj.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.Lib.CInterface;
using System.Data;
using System.ServiceModel;
using System.Xml.Serialization;
using Tebligat.Lib.CInterface;

namespace Tebligat.Lib.CInterface
{
    [ServiceContract]
    public interface IBvkTebligatSV
    {
        [OperationContract]
        DataSet TebligatSicilGridListe(TebligatSorguKriteri kriter);

        [OperationContract]
        DataSet IlListe(NumIlType pType);

        [OperationContract]
        DataSet IlceListe(NumIlceType pType);

        [OperationContract]
        SbtVergiKalemiCL VergiKalemiOkuKey(SbtVergiKalemiType kriter);
    }
}
