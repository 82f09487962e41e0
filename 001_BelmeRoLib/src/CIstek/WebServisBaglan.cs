using System;
using System.Linq;
using System.ServiceModel;

namespace BelmeRo.Lib.CIstek
{
    /// <summary>
    /// <= WebServisBağlan sınıfı Web Servisine bağlan sınıfıdı.
    /// </summary>
    /// <typeparam name="T">WebServisin interface tipi </typeparam>
    public class WebServisBaglan<T> where T : class
    {
        /// <summary>
        /// <= _rolfactory Web Servis bağlantı aracı
        /// </summary>
        private ChannelFactory<T> _rolfactory = null;

        /// <summary>
        /// <= Web servisine bağlanmayı sağlayan interface
        /// </summary>
        private T _srvRol = default(T);        

        /// <summary>
        /// <= WebServisBaglan
        /// Web servisine bağlanmayı sağlayan sınıf
        /// </summary>
        /// <param name="adress"> Web servisinin uygulama ismi </param>
        public WebServisBaglan(string adress)
        {
            // No separator is inserted between the configured root and the given name, so the
            // slash must come from one of them.
            adress = ConfigWebCL.WebServisRootUrl + adress;
            _rolfactory = new ChannelFactory<T>(ConfigWebCL.Binding, new EndpointAddress(adress));
            // The channel is created once here, and every call through WebServis shares it for
            // this object's lifetime.
            _srvRol = _rolfactory.CreateChannel();
        }

        /// <summary>
        /// <= WebServis
        /// Web servisine bağlanmayı sağlayan 
        /// </summary>
        public T WebServis
        {
            // Returns null once Dispose has run.
            get { return _srvRol; }
        }

        /// <summary>
        /// Web servisine bağlantıyı sonlandıran fonksiyon
        /// </summary>
        public void Close()
        {
            // Closing the factory also closes the channel it created, so WebServis cannot be used
            // for calls afterwards.
            _rolfactory.Close();
        }

        // Do not make this method virtual.
        // A derived class should not be able to override this method.
        public void Dispose()
        {
            Dispose(true);
            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        // Use C# destructor syntax for finalization code.
        // This destructor will run only if the Dispose method
        // does not get called.
        // It gives your base class the opportunity to finalize.
        // Do not provide destructors in types derived from this class.
        ~WebServisBaglan()
        {
            // Do not re-create Dispose clean-up code here.
            // Calling Dispose(false) is optimal in terms of
            // readability and maintainability.
            Dispose(false);
        }

        // Dispose(bool disposing) executes in two distinct scenarios.
        // If disposing equals true, the method has been called directly
        // or indirectly by a user's code. Managed and unmanaged resources
        // can be disposed.
        // If disposing equals false, the method has been called by the
        // runtime from inside the finalizer and you should not reference
        // other objects. Only unmanaged resources can be disposed.
        private bool disposed = false;
        /// <summary>
        /// The finalizer passes false, so nothing is released on that path.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this.disposed)
            {
                // Cleanup
                if (disposing)
                {
                    // The factory, and with it the channel, is closed here, or aborted if it
                    // cannot be closed, before the references are dropped.
                    if (_rolfactory != null)
                    {
                        try
                        {
                            _rolfactory.Close();
                        }
                        catch (Exception)
                        {
                            _rolfactory.Abort();
                        }
                    }
                    _rolfactory = null;
                    _srvRol = null;
                }
            }
            // A repeated Dispose finds this already true and does nothing more.
            disposed = true;
        }

    }
}
