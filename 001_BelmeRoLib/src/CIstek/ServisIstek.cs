/*
 * Builds request objects whose HashCode is a Base64 SHA-1 digest of the link number, user id, user
 * code, password, a random Guid and a license string. YeniServisIstek copies the context into a
 * fresh instance with a new Guid, hashes it and then blanks the license. GetKentHashCode hashes
 * the current instance in place.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace BelmeRo.Lib.CIstek
{
    public class ServisIstek
    {
        private long _linkNo;
        private long _kullaniciId;
        private string _kullaniciKod = "";
        private string _kullaniciSifre = "";
        /// <summary>
        /// Each new instance starts with its own Guid, so two requests built from the same fields
        /// still hash differently.
        /// </summary>
        private Guid _rnd = System.Guid.NewGuid();
        private string _kurumLisans;
        private string _hashCode = "";
        private long _kentNesneId;
        private DateTime? _tarih;
        private DateTime? _sistemTarih;
        private string _ipNo;
        private string _macId;

        #region property

        public long LinkNo { get => _linkNo; set => _linkNo = value; }
        public long KullaniciId { get => _kullaniciId; set => _kullaniciId = value; }
        public string KullaniciKod { get => _kullaniciKod; set => _kullaniciKod = value; }
        public string KullaniciSifre { get => _kullaniciSifre; set => _kullaniciSifre = value; }
        public Guid Rnd { get => _rnd; set => _rnd = value; }
        public string KurumLisans { get => _kurumLisans; set => _kurumLisans = value; }
        public string HashCode { get => _hashCode; set => _hashCode = value; }
        public long KentNesneId { get => _kentNesneId; set => _kentNesneId = value; }
        public DateTime? Tarih { get => _tarih; set => _tarih = value; }
        public DateTime? SistemTarih { get => _sistemTarih; set => _sistemTarih = value; }
        public string IpNo { get => _ipNo; set => _ipNo = value; }
        public string MacId { get => _macId; set => _macId = value; }
        #endregion

        private void CodeUret()
        {
            // Parts are joined with no separator, so LinkNo 12 with KullaniciId 3 gives the same
            // text, 123, as LinkNo 1 with KullaniciId 23. A null KurumLisans adds nothing to the
            // text.
            string iletisim = _linkNo.ToString() + _kullaniciId.ToString() + _kullaniciKod + _kullaniciSifre + _rnd.ToString() + KurumLisans;
            SHA1 sha = SHA1.Create();
            byte[] veri = Encoding.UTF8.GetBytes(iletisim);
            byte[] hash = sha.ComputeHash(veri);
            // SHA-1 yields 20 bytes, which Base64 turns into a 28-character string ending in one
            // '='.
            _hashCode = Convert.ToBase64String(hash);
        }

        public ServisIstek YeniServisIstek()
        {
            ServisIstek r = new ServisIstek()
            {
                LinkNo = LinkNo,
                KullaniciId = KullaniciId,
                KullaniciKod = KullaniciKod,
                KullaniciSifre = KullaniciSifre,
                KurumLisans = KurumLisans,
                KentNesneId = KentNesneId,
                Tarih = Tarih,
                SistemTarih = SistemTarih,
                IpNo = IpNo,
                MacId = MacId,
                Rnd = System.Guid.NewGuid()
            };
            // Hashing must come before the blanking below, or the license would drop out of the
            // digest. Tarih, SistemTarih, IpNo, MacId and KentNesneId are copied but never hashed.
            r.CodeUret();
            r.KurumLisans = "";
            return r;
        }

        /// <summary>
        /// Uses this instance's existing Rnd and keeps KurumLisans, so calling it twice with no
        /// changes in between gives the same HashCode.
        /// </summary>
        public void GetKentHashCode()
        {
            CodeUret();
        }
    }
}
