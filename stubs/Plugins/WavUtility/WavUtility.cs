// Stand-in for WavUtility (WAV files to and from audio clips; not its code). There is no audio
// device: a clip keeps its samples, and a WAV is 16-bit PCM.
using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Writes a 44-byte header, then each sample clamped to [-1, 1] and scaled by short.MaxValue;
/// reading takes its fields from those fixed offsets and skips offsetSamples values.
/// </summary>
public static class WavUtility
{
    public static byte[] FromAudioClip(AudioClip clip)
    {
        MemoryStream wav = new MemoryStream();
        BinaryWriter writer = new BinaryWriter(wav);
        int dataLength = clip.samples.Length * 2;
        writer.Write("RIFF".ToCharArray());
        writer.Write(36 + dataLength);
        writer.Write("WAVEfmt ".ToCharArray());
        writer.Write(16);
        writer.Write((short)1);
        writer.Write((short)clip.channels);
        writer.Write(clip.frequency);
        writer.Write(clip.frequency * clip.channels * 2);
        writer.Write((short)(clip.channels * 2));
        writer.Write((short)16);
        writer.Write("data".ToCharArray());
        writer.Write(dataLength);
        foreach (float sample in clip.samples)
            writer.Write((short)(Math.Max(-1f, Math.Min(1f, sample)) * short.MaxValue));
        return wav.ToArray();
    }

    public static AudioClip ToAudioClip(byte[] fileBytes, int offsetSamples, string name)
    {
        int channels = BitConverter.ToInt16(fileBytes, 22);
        int frequency = BitConverter.ToInt32(fileBytes, 24);
        int dataLength = BitConverter.ToInt32(fileBytes, 40);
        float[] samples = new float[dataLength / 2 - offsetSamples];
        for (int i = 0; i < samples.Length; i++)
            samples[i] = BitConverter.ToInt16(fileBytes, 44 + (i + offsetSamples) * 2) / (float)short.MaxValue;
        return AudioClip.Create(name, samples, channels, frequency);
    }
}
