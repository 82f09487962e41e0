// Stand-in for the e-signature library (namespaces tr.gov.tubitak.uekae.esya.*), which no package
// registry serves. Plain stand-in with only what the code calls: the digest algorithms that the
// signature settings offer (SHA-1, SHA-224, SHA-256, SHA-384, SHA-512), each known by its name.
using System;

namespace tr.gov.tubitak.uekae.esya.api.crypto.alg
{
    [Serializable]
    public class DigestAlg
    {
        public static readonly DigestAlg SHA1 = new DigestAlg("SHA-1");
        public static readonly DigestAlg SHA224 = new DigestAlg("SHA-224");
        public static readonly DigestAlg SHA256 = new DigestAlg("SHA-256");
        public static readonly DigestAlg SHA384 = new DigestAlg("SHA-384");
        public static readonly DigestAlg SHA512 = new DigestAlg("SHA-512");

        private readonly string _adi;

        private DigestAlg(string adi)
        {
            _adi = adi;
        }

        public override string ToString()
        {
            return _adi;
        }
    }
}
