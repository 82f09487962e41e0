/*
 * Sends text and single control characters to the device or file named by DosyaAd, which it opens
 * through the Win32 CreateFile call. Each public write method opens a fresh handle and wraps it in
 * a FileStream and a StreamWriter. It then writes, flushes and closes both, so no handle is kept
 * between calls. SatirYaz and SatirYazLn first pass the text through karakterCevir, which swaps
 * Turkish letters for plain Latin ones.
 */
using System;
using Microsoft.Win32.SafeHandles;
using System.IO;
using System.Runtime.InteropServices;

namespace Kent.Common
{
    public class KentPrinter
    {
        /// <summary>
        /// Path or device name given to CreateFile on every write; set it through the constructor
        /// or DosyaAd before calling any write method.
        /// </summary>
        private string _dosyaAd;
        /// <summary>
        /// Win32 CreateFile, imported so the name can be opened as a SafeFileHandle that FileStream
        /// then wraps.
        /// </summary>
        [DllImport("KERNEL32", SetLastError = true, CharSet = CharSet.Auto, BestFitMapping = false)]
        private static extern SafeFileHandle CreateFile(string fileName,
            [MarshalAs(UnmanagedType.I4)] int desiredAccess,
            System.IO.FileShare shareMode,
            IntPtr securityAttrs,
            System.IO.FileMode
            creationDisposition,
            int flagsAndAttributes, IntPtr
            templateFile);
        public KentPrinter()
        {

        }
        public KentPrinter(string dosyaAd)
        {
            DosyaAd = dosyaAd;
        }
        public string DosyaAd
        {
            get { return _dosyaAd; }
            set { _dosyaAd = value; }
        }
        
        public void FontAyarla(FontAyar ayar)
        {
            FileStream myFileStream = new FileStream(CreateFile(DosyaAd, 3, 
                FileShare.ReadWrite, IntPtr.Zero, FileMode.Create, 0, IntPtr.Zero), FileAccess.ReadWrite);
                StreamWriter myStreamWriter = new StreamWriter(myFileStream);
                // The enum value is written as one char; with StreamWriter's default UTF-8
                // encoding, each FontAyar value is below 0x80 and so goes out as a single byte.
                myStreamWriter.Write((char)((int)ayar));
                myStreamWriter.Flush();
                myStreamWriter.Close();
                myFileStream.Close();
        }
        public void SatirYaz(String mesaj)
        {
            FileStream myFileStream = new FileStream(CreateFile(DosyaAd, 3,
                FileShare.ReadWrite, IntPtr.Zero, FileMode.Create, 0, IntPtr.Zero), FileAccess.ReadWrite);
            StreamWriter myStreamWriter = new StreamWriter(myFileStream);
            myStreamWriter.Write(karakterCevir(mesaj));    
            myStreamWriter.Flush();
            myStreamWriter.Close();
            myFileStream.Close();
        }
        public void SatirYazLn(String mesaj)
        {
            FileStream myFileStream = new FileStream(CreateFile(DosyaAd, 3,
                FileShare.ReadWrite, IntPtr.Zero, FileMode.Create, 0, IntPtr.Zero), FileAccess.ReadWrite);
            StreamWriter myStreamWriter = new StreamWriter(myFileStream);
            // Unlike SatirYaz, WriteLine appends Environment.NewLine after the converted text.
            myStreamWriter.WriteLine(karakterCevir(mesaj));
            myStreamWriter.Flush();
            myStreamWriter.Close();
            myFileStream.Close();
        }
        public void KarakterYaz(short s)
        {
            FileStream myFileStream = new FileStream(CreateFile(DosyaAd, 3,
                FileShare.ReadWrite, IntPtr.Zero, FileMode.Create, 0, IntPtr.Zero), FileAccess.ReadWrite);
            StreamWriter myStreamWriter = new StreamWriter(myFileStream);
            // The short is cast straight to a char, so a negative value wraps; for example, -1
            // becomes U+FFFF.
            myStreamWriter.Write((char)s);
            myStreamWriter.Flush();
            myStreamWriter.Close();
            myFileStream.Close();
        }
        private string karakterCevir(string gelenMesaj)
        {
            string mesaj = gelenMesaj;
            // tr and temiz are paired by index and must keep the same length; for example, "Şöför"
            // becomes "Sofor".
            char[] tr = { 'ö', 'Ö', 'ü', 'Ü', 'ç', 'Ç', 'İ', 'ı', 'Ğ', 'ğ', 'Ş', 'ş' };
            char[] temiz = { 'o', 'O', 'u', 'U', 'c', 'C', 'I', 'i', 'G', 'g', 'S', 's' };
            for (int i = 0; i < tr.Length; i++)
            {
                mesaj = mesaj.Replace(tr[i], temiz[i]);
            }
            return mesaj;
        }
    }

    /// <summary>
    /// Values that FontAyarla casts to int and writes as one character.
    /// </summary>
    public enum FontAyar
    {
        Kucuk = 0x0F,
        Normal = 0x12,
        Buyuk = 0x0E,
    }
}
