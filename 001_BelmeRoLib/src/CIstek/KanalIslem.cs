using System.ServiceModel;

namespace BelmeRo.Lib.CIstek
{
    /// <summary>
    /// Closes what a call to an outside service opened: the proxy and its factory, each closed,
    /// or aborted when it has faulted or cannot be closed. One never opened is left as it is.
    /// </summary>
    public static class KanalIslem
    {
        public static void KanalKapat(object proxy, ICommunicationObject factory)
        {
            foreach (ICommunicationObject nesne in new ICommunicationObject[] { proxy as ICommunicationObject, factory })
            {
                if (nesne == null || nesne.State == CommunicationState.Created)
                {
                    continue;
                }
                try
                {
                    if (nesne.State == CommunicationState.Faulted)
                    {
                        nesne.Abort();
                    }
                    else
                    {
                        nesne.Close();
                    }
                }
                catch (CommunicationException)
                {
                    nesne.Abort();
                }
                catch (System.TimeoutException)
                {
                    nesne.Abort();
                }
            }
        }
    }
}
