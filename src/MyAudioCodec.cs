/*
 * Packs 16-bit PCM samples into two bytes each, in the machine's byte order, using BitConverter,
 * and unpacks them the same way, ignoring the band mode. Example: sample 258 becomes bytes 2, 1 on
 * a little-endian device.
 */
using MoPhoGames.USpeak.Codec;
using System;
using UnityEngine;
/// <summary>
/// 编码方式
/// </summary>
public class MyAudioCodec : ICodec
{
    /// <summary>
    /// 编码
    /// </summary>
    /// <param name="data"></param>
    /// <param name="mode"></param>
    /// <returns></returns>
    public byte[] Encode(short[] data, BandMode mode)
    {
        if (data == null || data.Length == 0)
        {
            // Null or empty input yields two zero bytes, which decode to one silent sample.
            return new byte[2];
        }
        byte[] temp = new byte[data.Length * 2];
        for (int i = 0; i < data.Length; i++)
        {
            byte[] bytes = BitConverter.GetBytes(data[i]);
            temp[i * 2] = bytes[0];
            temp[i * 2 + 1] = bytes[1];
        }
        return temp;
    }

    /// <summary>
    /// 解码
    /// </summary>
    /// <param name="data"></param>
    /// <param name="mode"></param>
    /// <returns></returns>
    public short[] Decode(byte[] data, BandMode mode)
    {
        // An odd byte count cannot split into samples, so it yields one zero sample.
        if (data.Length % 2 != 0)
        {
            return new short[1];
        }
        int sampleCount = data.Length / 2;
        short[] samples = new short[sampleCount];
        for (int i = 0; i < sampleCount; i++)
        {
            byte[] temp = new byte[] { data[i * 2], data[i * 2 + 1] };
            samples[i] = BitConverter.ToInt16(temp, 0);
        }

        return samples;
    }
}
