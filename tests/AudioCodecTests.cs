/*
 * Checks three things about the codec: that a frame of samples round-trips to each sample's 16-bit
 * quantized value, that an empty frame decodes to one zero sample, and that an odd byte count
 * decodes to one zero sample.
 */
using System.Linq;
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
        public void FrameRoundTripsAndAnEmptyOneGivesOneSilentSample()
        {
            AudioDecoder codec = AudioDecoder.Create(false);
            // Compared with Quantized rather than with Samples, since the cast truncates: for
            // example, 0.5f gives (short)16383.5 = 16383, which reads back as 16383/32767.
            Assert.Equal(Samples.Select(Quantized), codec.DecompressAudioData(codec.CompressAudioData(Samples)));
            Assert.Equal(new float[1], codec.DecompressAudioData(codec.CompressAudioData(new float[0])));
        }

        [Fact]
        public void OddByteCountDecodesToOneSilentSample()
        {
            Assert.Equal(new short[1], new MyAudioCodec().Decode(new byte[] { 1, 2, 3 }, BandMode.Narrow));
        }
    }
}
