// Stand-in for the Java.IO file streams of Xamarin.Android, over System.IO.
using System.IO;

namespace Java.IO
{
    public class FileOutputStream
    {
        readonly FileStream stream;

        public FileOutputStream(string path)
        {
            stream = new FileStream(path, FileMode.Create, FileAccess.Write);
        }

        public void Write(byte[] buffer)
        {
            stream.Write(buffer, 0, buffer.Length);
        }

        public void Flush()
        {
            stream.Flush();
        }

        public void Close()
        {
            stream.Dispose();
        }
    }

    public class FileInputStream
    {
        readonly FileStream stream;

        public FileInputStream(string path)
        {
            // A missing file throws System.IO.FileNotFoundException here, whereas Android throws
            // Java.IO.FileNotFoundException.
            stream = new FileStream(path, FileMode.Open, FileAccess.Read);
        }

        public int Read(byte[] buffer)
        {
            // At the end of the file this returns 0, whereas Java's FileInputStream.read returns
            // -1.
            return stream.Read(buffer, 0, buffer.Length);
        }

        public void Close()
        {
            stream.Dispose();
        }
    }
}
