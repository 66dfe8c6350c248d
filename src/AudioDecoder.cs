/*
 * Converts float audio samples to compressed bytes and back. Compression scales samples to 16-bit
 * integers, encodes them with the chosen codec and band mode, then deflates the result with zlib.
 * Decompression inflates, decodes and rescales. The sender and the receiver must use the same
 * codec and Mode, so both should come from Create with the same flag. The two static lists are
 * shared by every instance and are cleared at the start of each call.
 */
using UnityEngine;
using MoPhoGames.USpeak.Codec;


public class AudioDecoder
{
    public ICodec Codec;
    public BandMode Mode = BandMode.Wide;
    public AudioDecoder()
    {

    }
    static System.Collections.Generic.List<byte> data = new System.Collections.Generic.List<byte>();
    static System.Collections.Generic.List<short> tmp = new System.Collections.Generic.List<short>();

    /// <summary>
    /// True gives the Speex codec in wide band, and false gives the local codec in narrow band, so
    /// the flag sets the codec and the mode together.
    /// </summary>
    public static AudioDecoder Create(bool isNew)
    {
        if (isNew == true)
        {
            return new AudioDecoder() { Codec = new MoPhoGames.USpeak.Codec.SpeexCodec(), Mode = BandMode.Wide };
        }
        else
        {
            AudioDecoder p = new AudioDecoder();
            p.Codec = new MyAudioCodec();
            p.Mode = BandMode.Narrow;
            return p;
        }
    }

    public byte[] CompressAudioData(float[] samples)
    {
        data.Clear();
        short[] frame = FloatsToShorts(samples);
        byte[] temp = Codec.Encode(frame, Mode);
        data.AddRange(temp);
        return zip(data.ToArray());
    }
    public float[] DecompressAudioData(byte[] data)
    {
        // Null or empty input gives a single silent sample instead of an empty array.
        if (data == null || data.Length == 0)
        {
            return new float[1];
        }
        byte[] buffer = unzip(data);
        short[] originalSamples = Codec.Decode(buffer, Mode);
        tmp.Clear();
        tmp.AddRange(originalSamples);
        return ShortsToFloats(tmp.ToArray());
    }

    static byte[] zip(byte[] datas)
    {
        System.IO.MemoryStream ms = new System.IO.MemoryStream();
        zlib.ZOutputStream cs = new zlib.ZOutputStream(ms, zlib.zlibConst.Z_DEFAULT_COMPRESSION);
        cs.Write(datas, 0, datas.Length);
        // finish flushes the remaining deflate output and the trailer before the stream is closed,
        // and ToArray then reads the finished bytes.
        cs.finish();
        cs.Close();
        return ms.ToArray();
    }

    static byte[] unzip(byte[] datas)
    {
        System.IO.MemoryStream ms = new System.IO.MemoryStream(datas);
        zlib.ZInputStream zx = new zlib.ZInputStream(ms);
        System.Collections.Generic.List<byte> readDataList = new System.Collections.Generic.List<byte>();
        byte[] tempReadData = new byte[4096];//一个4Kb的临时缓冲区
        int readCount = 0;
        System.Collections.Generic.List<byte> readData = new System.Collections.Generic.List<byte>();
        // Each pass keeps only the first readCount bytes of the 4 KB buffer, so a short final read
        // adds no stale bytes.
        while ((readCount = zx.read(tempReadData, 0, 4096)) > 0)
        {
            readData.AddRange(tempReadData);
            readDataList.AddRange(readData.GetRange(0, readCount));
            readData.Clear();
        }
        return readDataList.ToArray();
    }
    static short[] FloatsToShorts(float[] samples)
    {
        short[] data = new short[samples.Length];
        for (int i = 0; i < samples.Length; i++)
        {
            // The cast truncates toward zero: 0.5 becomes 16383 (from 16383.5) and -1 becomes
            // -32767.
            data[i] = (short)(samples[i] * 32767.0f);
        }
        return data;
    }
    static float[] ShortsToFloats(short[] data)
    {
        float[] samples = new float[data.Length];
        for (int i = 0; i < samples.Length; i++)
        {
            // The clamp matters only for -32768, which divides to about -1.00003 and is pinned to
            // -1.
            samples[i] = Mathf.Clamp(data[i] / 32767.0f, -1, 1);
        }
        return samples;
    }
}
