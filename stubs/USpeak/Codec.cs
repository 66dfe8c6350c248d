// Stand-in for the USpeak voice plug-in's codec types (MoPhoGames.USpeak.Codec), written for this project.
// SpeexCodec here is NOT Speex: it is a plain lossy codec that keeps the high byte of each 16-bit sample,
// so one byte per sample goes on the wire and decoding gives every sample back within 256 of the input.
namespace MoPhoGames.USpeak.Codec
{
    public enum BandMode
    {
        Narrow,
        Wide,
    }

    public interface ICodec
    {
        byte[] Encode(short[] data, BandMode mode);
        short[] Decode(byte[] data, BandMode mode);
    }

    /// <summary>Plain 8-bit stand-in codec; the band mode does not change the format.</summary>
    public class SpeexCodec : ICodec
    {
        public byte[] Encode(short[] data, BandMode mode)
        {
            // Empty input gives one zero byte, which decodes to one silent sample.
            if (data == null || data.Length == 0)
                return new byte[1];
            byte[] result = new byte[data.Length];
            for (int i = 0; i < data.Length; i++)
                result[i] = (byte)(data[i] >> 8);
            return result;
        }

        public short[] Decode(byte[] data, BandMode mode)
        {
            if (data == null || data.Length == 0)
                return new short[1];
            short[] result = new short[data.Length];
            for (int i = 0; i < data.Length; i++)
                result[i] = (short)((sbyte)data[i] << 8);
            return result;
        }
    }
}
