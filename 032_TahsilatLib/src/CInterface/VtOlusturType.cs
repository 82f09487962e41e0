using BelmeRo.Lib.CIstek;

namespace Tahsilat.Lib.CInterface
{
    /// <summary>
    /// Veritabanı oluşturma isteği; yalnızca servis isteğini taşır.
    /// </summary>
    public class VtOlusturType
    {
        public ServisIstek ServisKontrol = new ServisIstek();

        public VtOlusturType()
        {
            ServisKontrol = new ServisIstek();
        }
    }
}
