/*
 * Carries the general collection parameters over WCF, one record in GenelParametre and the full
 * set in GenelParametreListe, with ServisKontrol beside them. As a plain public class without
 * serialization attributes, its public fields make up the message. WCF does not run the
 * constructor when it deserializes the class.
 */
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib.CIstek;
using Tahsilat.Lib.CLib;

namespace Tahsilat.Lib.CInterface
{
    /// <summary>
    /// Tahsilat genel parametrelerini (tek kayıt ve tüm liste) servis ile istemci arasında taşır.
    /// </summary>
    public class TahsilatGenelParametreType
    {
        public TahsilatGenelParametreCL GenelParametre = new TahsilatGenelParametreCL();
        public List<TahsilatGenelParametreCL> GenelParametreListe = new List<TahsilatGenelParametreCL>();
        public DataSet Data = new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek();

        public TahsilatGenelParametreType()
        {
            GenelParametre = new TahsilatGenelParametreCL();
            GenelParametreListe = new List<TahsilatGenelParametreCL>();
            ServisKontrol = new ServisIstek();
        }
    }
}
