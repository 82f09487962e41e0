/*
 * WCF contract for desk collection work. Most operations send and return a TahsilatIslemiType.
 * MakbuzOku uses TahsilatMakbuzBasimiType, and KurumRaporOku uses TahsilatMakbuzIslemiType with
 * the same signature that ITahsilatMakbuzIslemiSV declares.
 */
using System;
using System.ServiceModel;
using Tahsilat.Lib.CLib;

namespace Tahsilat.Lib.CInterface
{
    /// <summary>
    /// Collection desk operations: debt reading, receipt summaries and saving a collection.
    /// </summary>
    [ServiceContract]
    public interface ITahsilatIslemiSV
    {
        [OperationContract]
        TahsilatIslemiType SabitYukleme(TahsilatIslemiType pType);

        [OperationContract]
        TahsilatIslemiType VezneOkuKey(TahsilatIslemiType pType);

        [OperationContract]
        TahsilatIslemiType PlakaOku(TahsilatIslemiType pType);

        [OperationContract]
        TahsilatIslemiType BorcOku(TahsilatIslemiType pType);

        [OperationContract]
        TahsilatIslemiType VezneMakbuzIcmal(TahsilatIslemiType pType);

        [OperationContract]
        TahsilatIslemiType VezneMakbuzVergiTuruIcmal(TahsilatIslemiType pType);

        [OperationContract]
        TahsilatIslemiType TahsilatKayit(TahsilatIslemiType pType);

        /// <summary>
        /// Declaration order has no effect in WCF; each operation is called on its own, whatever
        /// its position here.
        /// </summary>
        [OperationContract]
        TahsilatIslemiType VezneMakbuzVergiTuruKasaIcmal(TahsilatIslemiType pType);

        [OperationContract]
        TahsilatMakbuzBasimiType MakbuzOku(TahsilatMakbuzBasimiType pType);

        [OperationContract]
        TahsilatMakbuzIslemiType KurumRaporOku(TahsilatMakbuzIslemiType pType);
    }
}
