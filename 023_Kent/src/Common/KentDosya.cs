/*
 * Wraps one FileStream that is opened either for writing or for reading and later closed, and can
 * map Turkish letters to ASCII when writing lines. DosyaYazAc or DosyaOkuAc must be called first.
 * SatirYaz, SatirYazLn, KarakterYaz and FontAyarla need a stream opened for writing. DosyaKapa
 * reads _isCreate, set by the last open call, to choose between closing the writer and the reader.
 * Opening again without closing replaces the fields and leaves the earlier stream open.
 */
namespace Kent.Common
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;

    public class KentDosya
    {
        FileStream fs;
        StreamWriter sw;
        StreamReader sr;
        public bool TurkceKarekterBas = true; //False ile latin içe dönüştürülerek yazılır
        /// <summary>
        /// Set to true by DosyaYazAc and to false by DosyaOkuAc; DosyaKapa reads it to decide
        /// whether to close sw or sr.
        /// </summary>
        bool _isCreate = true;

        /// <summary>
        /// Dosyaya Yazma Modunda Açar. Aynı dosyayla tekrar açarsanız siler diğerini. :)
        /// </summary>
        /// <param name="dosya">dosya tam yolunu belirtiniz</param>
        public void DosyaYazAc(string dosya)
        {
            if (File.Exists(dosya))
                File.Delete(dosya);

            fs = new FileStream(dosya, FileMode.Create);
            sw = new StreamWriter(fs);
            _isCreate = true;
        }

        /// <summary>
        /// Dosyaya Okuma Modunda Dosya Açar
        /// </summary>
        /// <param name="dosya">dosya tam yolunu belirtiniz</param>
        public void DosyaOkuAc(string dosya)
        {
            // FileMode.Open throws when the file does not exist.
            fs = new FileStream(dosya, FileMode.Open);
            sr = new StreamReader(fs);
            _isCreate = false;
        }

        /// <summary>
        /// Açık Dosyayı Kapatır
        /// </summary>
        public void DosyaKapa()
        {
            if (_isCreate)
                sw.Close();
            else
                sr.Close();

            if (fs != null)
                fs.Close();
        }

        /// <summary>
        /// Dosya Açık ise açılan satırda yazan yazar.
        /// </summary>
        /// <param name="s"></param>
        public void SatirYaz(string s)
        {
            if (!TurkceKarekterBas)
            {
                s = karakterCevir(s);
            }
            // Flushing after every call pushes the text to the file at once, so nothing waits in
            // the writer's buffer until DosyaKapa.
            sw.Write(s);
            sw.Flush();
        }

        /// <summary>
        /// Dosya Açık ise Satır başına gider.Yazdırır.
        /// </summary>
        /// <param name="s"></param>
        public void SatirYazLn(string s)
        {
            if (!TurkceKarekterBas)
            {
                s = karakterCevir(s);
            }

            sw.WriteLine(s);
            sw.Flush();
        }

        public void KarakterYaz(short s)
        {
            // A fresh StreamWriter over the same fs writes one character whose numeric value is s.
            // It is flushed but not closed, so fs stays open. Under StreamWriter's UTF-8 default,
            // values above 127 take more than one byte.
            StreamWriter sw = new StreamWriter(fs);
            sw.Write((char)s);
            sw.Flush();
        }
        public void FontAyarla(FontAyar ayar)
        {
            // Makes the same single-character write as KarakterYaz, using ayar's numeric value.
            StreamWriter sw = new StreamWriter(fs);

            sw.Write((char)ayar);
            sw.Flush();
        }

        private string karakterCevir(string gelenMesaj)
        {
            string mesaj = gelenMesaj;
            char[] turkce = new char[] { 'ö', 'Ö', 'ü', 'Ü', 'ç', 'Ç', 'İ', 'ı', 'Ğ', 'ğ', 'Ş', 'ş' };
            char[] latin = new char[] { 'o', 'O', 'u', 'U', 'c', 'C', 'I', 'i', 'G', 'g', 'S', 's' };

            for (int i = 0; i < turkce.Length; i++)
            {
                mesaj = mesaj.Replace(turkce[i], latin[i]);
            }
            return mesaj;
        }

        //----------------------------------Okuma Methodları------------------------

        public void SatirOku<T>(T sinif)
        {
            FieldInfo[] f = typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public);
            foreach (var field in f)
            {
                
            }
        }

        public T SatirOku<T>() where T : new()
        {
            var t = Activator.CreateInstance<T>();
            var f = t.GetType().GetFields();
            foreach (var field in f)
            {

            }  
            return t;
        }
    }
}
