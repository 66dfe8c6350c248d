using System.IO;
using System.Linq;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using MoPhoGames.USpeak.Codec;
using Xunit;

namespace Tests
{
    public class AudioCodecTests
    {
        static readonly float[] Samples = { 0f, 0.5f, -0.5f, 0.25f, -0.999f, 1f, -1f, 0.0001f };

        // The 16-bit value AudioDecoder keeps of a sample, back as a float.
        static float Quantized(float x) { return (short)(x * 32767.0f) / 32767.0f; }

        [Fact]
        public void CreatePicksCodecAndBand()
        {
            AudioDecoder old = AudioDecoder.Create(false), neu = AudioDecoder.Create(true);
            Assert.IsType<MyAudioCodec>(old.Codec);
            Assert.Equal(BandMode.Narrow, old.Mode);
            Assert.IsType<SpeexCodec>(neu.Codec);
            Assert.Equal(BandMode.Wide, neu.Mode);
        }

        [Fact]
        public void FrameRoundTripsAndAnEmptyOneGivesOneSilentSample()
        {
            AudioDecoder codec = AudioDecoder.Create(false);
            Assert.Equal(Samples.Select(Quantized), codec.DecompressAudioData(codec.CompressAudioData(Samples)));
            Assert.Equal(new float[1], codec.DecompressAudioData(codec.CompressAudioData(new float[0])));
        }

        [Fact]
        public void OddByteCountDecodesToOneSilentSample()
        {
            Assert.Equal(new short[1], new MyAudioCodec().Decode(new byte[] { 1, 2, 3 }, BandMode.Narrow));
            MemoryStream ms = new MemoryStream();
            zlib.ZOutputStream z = new zlib.ZOutputStream(ms, zlib.zlibConst.Z_DEFAULT_COMPRESSION);
            z.Write(new byte[] { 1, 2, 3 }, 0, 3);
            z.finish();
            z.Close();
            Assert.Equal(new float[1], AudioDecoder.Create(false).DecompressAudioData(ms.ToArray()));
        }

        [Fact]
        public void CompressedFrameIsZlibOfLittleEndianSamples()
        {
            byte[] packed = AudioDecoder.Create(false).CompressAudioData(new[] { 0.5f, -1f });
            MemoryStream raw = new MemoryStream();
            new InflaterInputStream(new MemoryStream(packed)).CopyTo(raw);
            // 16383 = 0x3FFF, -32767 = 0x8001
            Assert.Equal(new byte[] { 0xFF, 0x3F, 0x01, 0x80 }, raw.ToArray());
        }
    }
}
