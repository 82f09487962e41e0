using System.Configuration;

namespace ElbeDor.WS.KPSPublic
{
    /// <summary>
    /// The registry sign-in settings: the user name and password sent to the token issuer, and
    /// the registry's address, which the queries go to and the issued token applies to. Read from
    /// appSettings (KpsUsername, KpsPassword, KpsEndPoint) when Instance is first used.
    /// </summary>
    public class KpsConfiguration
    {
        private static KpsConfiguration instance = null;

        private KpsConfiguration()
        {
            Username = ConfigurationSettings.AppSettings["KpsUsername"];
            Password = ConfigurationSettings.AppSettings["KpsPassword"];
            EndPoint = ConfigurationSettings.AppSettings["KpsEndPoint"];
        }

        public static KpsConfiguration Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new KpsConfiguration();
                }
                return instance;
            }
        }

        public string Username { get; private set; }

        public string Password { get; private set; }

        public string EndPoint { get; private set; }
    }
}
