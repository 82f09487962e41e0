using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace BelmeRo.WS.CIslem
{
    /// <summary>
    /// Serviste mesaj yazacak her type nesnesi için bu sınıfı kullanarak mesaj yazabilirsiniz.
    ///  Örn;
    /// ServisMesajCI.MesajYaz(_fileName, "Modül Adı: " + modulName);
    /// ServisMesajCI.MesajYaz(_fileName,item);
    /// </summary>
    public static class ServisMesajCI
    {
        /// <summary>
        /// Shared by every call to MesajYaz; access is serialized through _kilit.
        /// </summary>
        private static FileStream _fileStream;

        private static readonly object _kilit = new object();

        private static string SerializeObjecttoXml(object item)
        {
            Type type = item.GetType();
            XmlSerializer xmlSerializer = new XmlSerializer(type);
            var memoryStream = new MemoryStream();
            //settings and options
            var xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8)
            {
                Formatting = Formatting.Indented
            };

            try
            {
                xmlSerializer.Serialize(xmlTextWriter, item);
                //cast the Base Stream to a memory stream with your xml from the Serialize
                memoryStream = (MemoryStream)xmlTextWriter.BaseStream;
                // Decoding the whole buffer keeps the UTF-8 byte order mark the writer emits, so
                // the text starts with U+FEFF.
                string mesaj = new UTF8Encoding().GetString(memoryStream.ToArray());
                memoryStream.Dispose();
                return mesaj;
            }
            finally
            {
                xmlTextWriter?.Dispose();
            }
        }
        /// <summary>
        /// metin yazmasý için gerekli yöntem sanýrým buysa kullanabilirsin
        /// </summary>
        /// <param name="fileName">yazýlacak olan dosyayý belirtir</param>
        /// <param name="item">nesnenin objesi</param>
        public static void MesajYaz(string fileName, object item)
        {
            string mesaj = SerializeObjecttoXml(item);

            MesajYaz(fileName, mesaj);

        }

        /// <summary>
        /// metin yazmasý için gerekli yöntem sanýrým buysa kullanabilirsin
        /// </summary>
        /// <param name="fileName">yazýlacak olan dosyayý belirtir</param>
        /// <param name="message">metin</param>

        public static void MesajYaz(string fileName, string message)
        {
            lock (_kilit)
            {
                // OpenOrCreate does not truncate, so together with the seek below every message is
                // appended to what is already there.
                _fileStream = new FileStream(fileName, FileMode.OpenOrCreate);

                _fileStream.Seek(0, SeekOrigin.End);

                // Each entry is framed by a timestamped header line and a dashed footer line, both
                // written as UTF-8.
                Log(Environment.NewLine + "--" + DateTime.Now + "--------" + Environment.NewLine);

                Log(message);

                Log(Environment.NewLine + "-----------------------------" + Environment.NewLine);

                // If a write throws, this close is skipped and the file stays open until the stream is
                // collected.
                _fileStream.Close();
            }
        }

        private static void Log(string message)
        {
            char[] charArray = message.ToCharArray();

            // Flushing after each piece pushes the header, body and footer to disk separately.
            byte[] buffer = Encoding.UTF8.GetBytes(charArray);

            _fileStream.Write(buffer, 0, buffer.Length);

            _fileStream.Flush();
        }

    }
}
