/*
 * Keeps a fixed static list of error numbers with their Turkish messages. GetHata returns the
 * message for an id, or null when the id is not in the list. Hatalar is shared by all callers and
 * never changed.
 */
namespace Kent.Common
{
    using System.Collections.Generic;
    using System.Linq;

    public class KentHata
    {
        private long _id;
        private string _mesaj;

        public long Id { get => _id; set => _id = value; }
        public string Mesaj { get => _mesaj; set => _mesaj = value; }


        static readonly List<KentHata> Hatalar = new List<KentHata>()
        {
            new KentHata { Id=2292, Mesaj="İptal Edilemez! (Hareket Görmüş)" }
        };

        public static string GetHata(long id)
        {
            return Hatalar.Where(hata => hata.Id == id).Select(hata => hata.Mesaj).FirstOrDefault();
        }
    }
}
