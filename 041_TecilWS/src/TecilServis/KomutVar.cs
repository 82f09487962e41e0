namespace Tecil.WS.TecilServis
{
    /// <summary>
    /// Codes the instalment service writes into shared columns.
    /// </summary>
    public static class KomutVar
    {
        /// <summary>
        /// BVKBEYAN.BEYANVERILISSEKLI of a declaration the office makes itself; 1, as the other
        /// declarations the system opens on its own are written.
        /// </summary>
        public enum GelirBeyanVerilisSekli
        {
            Vergileme = 1
        }

        /// <summary>
        /// SMSGONDERILENLER.GONDERIMYERIID of a message about an e-municipality application; 2,
        /// as the other e-municipality approval messages are sent.
        /// </summary>
        public enum SmsIslemOnayCesidi
        {
            Login = 2
        }
    }
}
