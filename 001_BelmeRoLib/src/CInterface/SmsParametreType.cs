/*
 * SMS parameter record with its request context, read and written through ISrvSmsParametreSV,
 * which returns the same type.
 */
using System.ServiceModel;
using BelmeRo.Lib.CLib;
using BelmeRo.Lib.CIstek;

namespace BelmeRo.Lib.CInterface
{
    public class SmsParametreType
    {
        public SmsParametreCL SmsParametre = new SmsParametreCL();
        public ServisIstek ServisKontrol = new ServisIstek();

        /// <summary>
        /// Replaces the instances made by the field initializers; either way both members are
        /// non-null.
        /// </summary>
        public SmsParametreType()
        {
            this.SmsParametre = new SmsParametreCL();
            this.ServisKontrol = new ServisIstek();
        }
    }

    [ServiceContract()]
    public interface ISrvSmsParametreSV
    {
        [OperationContract()]
        SmsParametreType KayitYaz(SmsParametreType pType);
        [OperationContract()]
        SmsParametreType KayitOku(SmsParametreType pType);
    }
}
