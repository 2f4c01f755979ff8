using System.Collections.Generic;

namespace IXLELIN.Tests
{
    /// <summary>Builds receiver frames as the receiver sends them.</summary>
    static class Frames
    {
        public static List<byte> Ubx(byte cls, byte id, params byte[] payload)
        {
            List<byte> frame = new List<byte> { 0xB5, 0x62, cls, id, (byte)payload.Length, (byte)(payload.Length >> 8) };
            frame.AddRange(payload);
            byte a = 0, b = 0;
            for (int i = 2; i < frame.Count; i++) { a += frame[i]; b += a; }
            frame.Add(a);
            frame.Add(b);
            return frame;
        }
    }
}
