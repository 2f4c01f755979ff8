/*
 * Frames builds receiver messages byte for byte, and Reflect reaches form members that are not
 * public, so cases can call handlers and read controls the way the forms do internally.
 */
using System.Collections.Generic;
using System.Reflection;

namespace IXLELIN.Tests
{
    /// <summary>Builds receiver frames as the receiver sends them.</summary>
    static class Frames
    {
        /// <summary>
        /// Builds header B5 62, class, ID, payload length low byte first, the payload, and then two
        /// running byte sums over class through payload that wrap at 256; for class 06, ID C3 and
        /// no payload, the sums end at C9 and 61.
        /// </summary>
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

    /// <summary>Reaches a form's private members, as its own event handlers do.</summary>
    static class Reflect
    {
        /// <summary>
        /// Finds only non-public instance members; private members declared on a base class are not
        /// found, so names must be declared on the object's own type.
        /// </summary>
        public static object Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);

        /// <summary>
        /// Casts the field's value to T; asking for the wrong type throws InvalidCastException.
        /// </summary>
        public static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }
}
