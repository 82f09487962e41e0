/*
 * Implements IGenThkPazarYeriTanitimiDetaySV with an empty class body, so it adds no operations of
 * its own.
 */
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Transactions;
using GenThk.Lib.CInterface;
using GenThk.WS.CIslem;
using BelmeRo.WS.CIslem;
using BireyKurum.WS.CIslem;
using Numarataj.WS.CIslem;
using SabitTanitimlar.WS.CIslem;
using Kent.Common;


namespace GenThk.WS.GenThkServis
{
    public class GenThkPazarYeriTanitimiDetaySV : IGenThkPazarYeriTanitimiDetaySV
    {
        #region SERVIS YAPISI

        #endregion
    }
}
