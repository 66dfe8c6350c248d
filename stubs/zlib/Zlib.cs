// Replacement for the zlib.NET managed zlib port (namespace zlib), written for this project.
// It writes and reads real zlib streams (RFC 1950: header, deflate data, adler32) through SharpZipLib.
using System.IO;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

namespace zlib
{
    public sealed class zlibConst
    {
        public const int Z_DEFAULT_COMPRESSION = -1;
    }

    /// <summary>Deflating writer: what is written goes compressed into the output stream.</summary>
    public class ZOutputStream
    {
        readonly Stream output;
        readonly DeflaterOutputStream deflater;

        public ZOutputStream(Stream output, int level)
        {
            this.output = output;
            deflater = new DeflaterOutputStream(output, new Deflater(level, false)) { IsStreamOwner = false };
        }

        public void Write(byte[] b, int off, int len)
        {
            deflater.Write(b, off, len);
        }

        /// <summary>Ends the zlib stream (remaining data and the adler32 trailer).</summary>
        public void finish()
        {
            deflater.Finish();
        }

        /// <summary>Finishes the stream and closes the output stream, as zlib.NET does.</summary>
        public void Close()
        {
            deflater.Close();
            output.Close();
        }
    }

    /// <summary>Inflating reader over a zlib stream.</summary>
    public class ZInputStream
    {
        readonly InflaterInputStream inflater;

        public ZInputStream(Stream input)
        {
            inflater = new InflaterInputStream(input, new Inflater(false));
        }

        /// <summary>Returns the number of bytes inflated into b, 0 at the end of the stream.</summary>
        public int read(byte[] b, int off, int len)
        {
            return inflater.Read(b, off, len);
        }
    }
}
