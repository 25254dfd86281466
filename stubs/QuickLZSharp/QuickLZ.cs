// Stand-in for the QuickLZ library (no package registry serves it). It is a small LZ77-style
// compressor of its own and NOT format-compatible with QuickLZ: data compressed by the real
// library cannot be decompressed here, nor the other way round.
//
// Format: the uncompressed length (4 bytes, little-endian), then tokens. A token byte below 0x80
// is followed by (token + 1) literal bytes; a token byte of 0x80 or above is a match of
// (token - 0x80 + MIN_MATCH) bytes, copied from the 2-byte little-endian distance that follows.
using System;
using System.Collections.Generic;

namespace QuickLZSharp
{
    public static class QuickLZ
    {
        private const int MIN_MATCH = 3;
        private const int MAX_MATCH = 0x7F + MIN_MATCH;
        private const int MAX_LITERALS = 0x80;
        private const int MAX_DISTANCE = 0xFFFF;
        private const int HASH_SIZE = 1 << 14;

        /// <summary>
        /// Compresses data. This stand-in has a single level, so level is accepted and not used.
        /// </summary>
        public static byte[] compress(byte[] data, int level)
        {
            List<byte> output = new List<byte>(data.Length / 2 + 16);
            output.AddRange(BitConverter.GetBytes(data.Length));

            int[] last_pos = new int[HASH_SIZE];
            for (int i = 0; i < HASH_SIZE; i++)
            {
                last_pos[i] = -1;
            }

            int literal_start = 0;
            int pos = 0;
            while (pos + MIN_MATCH <= data.Length)
            {
                int hash = ((data[pos] << 8) ^ (data[pos + 1] << 4) ^ data[pos + 2]) & (HASH_SIZE - 1);
                int candidate = last_pos[hash];
                last_pos[hash] = pos;

                int length = 0;
                if (candidate >= 0 && pos - candidate <= MAX_DISTANCE)
                {
                    while (length < MAX_MATCH && pos + length < data.Length && data[candidate + length] == data[pos + length])
                    {
                        length++;
                    }
                }

                if (length < MIN_MATCH)
                {
                    pos++;
                    continue;
                }

                write_literals(output, data, literal_start, pos);
                int distance = pos - candidate;
                output.Add((byte)(0x80 + length - MIN_MATCH));
                output.Add((byte)(distance & 0xFF));
                output.Add((byte)(distance >> 8));
                pos += length;
                literal_start = pos;
            }
            write_literals(output, data, literal_start, data.Length);

            return output.ToArray();
        }

        public static byte[] decompress(byte[] source)
        {
            byte[] output = new byte[BitConverter.ToInt32(source, 0)];
            int src = 4;
            int dst = 0;
            while (dst < output.Length)
            {
                int token = source[src++];
                if (token < 0x80)
                {
                    Array.Copy(source, src, output, dst, token + 1);
                    src += token + 1;
                    dst += token + 1;
                }
                else
                {
                    int length = token - 0x80 + MIN_MATCH;
                    int from = dst - (source[src] | (source[src + 1] << 8));
                    src += 2;
                    // Byte by byte, as a match may overlap the bytes it produces.
                    for (int i = 0; i < length; i++)
                    {
                        output[dst++] = output[from + i];
                    }
                }
            }
            return output;
        }

        private static void write_literals(List<byte> output, byte[] data, int start, int end)
        {
            while (start < end)
            {
                int count = Math.Min(MAX_LITERALS, end - start);
                output.Add((byte)(count - 1));
                for (int i = 0; i < count; i++)
                {
                    output.Add(data[start + i]);
                }
                start += count;
            }
        }
    }
}
