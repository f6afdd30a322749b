/*
 * Wraps a float so the struct holds a random 32-bit key and the float's bit pattern XOR-ed with
 * that key and then byte-reversed, and Unity serializes those two fields. Converting from float
 * draws a key and encodes the value; every read decodes through GetRealValue. SceuredVector3 also
 * calls the public static Encrypt and Decrypt for each of its components, so both types share this
 * bit layout. ++ and -- decode, adjust and re-encode under the same key rather than drawing a new
 * one.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

namespace AlvoTia.SafeDevKit.SecuredTypes
{
    [Serializable]
    public struct SceuredFloat : IEquatable<SceuredFloat>, IComparable<SceuredFloat>, IComparable<float>, IComparable
    {
        [SerializeField] private uint currentKey;
        [SerializeField] private uint hiddenValue;

        /// <summary>
        /// Places a float and a uint at offset 0, so writing one field and reading the other
        /// reinterprets the same 32 bits with no numeric conversion.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        private struct B32Union
        {
            [FieldOffset(0)] public float f;
            [FieldOffset(0)] public uint u;
        }

        private SceuredFloat(float value)
        {
            // The upper bound is exclusive, so the key lies in 0x66666666..0x7FFFFFFE and its top
            // bit is always clear.
            currentKey = (uint)RandomGenerator.NextInt(
                0x66666666,
                int.MaxValue);
            hiddenValue = Encrypt(value, currentKey);
        }

        /// <summary>
        /// Reverses byte order, so 0x11223344 becomes 0x44332211. Applying it twice returns the
        /// input, which is what lets Decrypt undo Encrypt.
        /// </summary>
        private static uint swap(uint value)
        {
            var a = (value & 0x000000FF) << 24;
            var b = (value & 0x0000FF00) << 8;
            var c = (value & 0x00FF0000) >> 8;
            var d = (value & 0xFF000000) >> 24;

            return a | b | c | d;
        }

        public static float Decrypt(uint value, uint key)
        {
            var b32Union = new B32Union();
            // Runs the steps of Encrypt in reverse: byte order is restored first, then the key is
            // XOR-ed off. A default struct, with key 0 and hidden 0, decodes to 0f.
            b32Union.u = swap(value) ^ key;
            return b32Union.f;
        }

        public static uint Encrypt(float value, uint key)
        {
            var b32Union = new B32Union();
            b32Union.f = value;
            // The XOR acts on the raw float bits taken from the union, not on a numeric value, so
            // NaN and negative zero pass through unchanged.
            return swap(b32Union.u ^ key);
        }

        private float GetRealValue()
        {
            return Decrypt(hiddenValue, currentKey);
        }

        public int CompareTo(float other)
        {
            return GetRealValue().CompareTo(other);
        }

        public int CompareTo(SceuredFloat other)
        {
            return GetRealValue().CompareTo(other.GetRealValue());
        }

        public static implicit operator SceuredFloat(float value)
        {
            return new SceuredFloat(value);
        }

        public static implicit operator float(SceuredFloat value)
        {
            return value.GetRealValue();
        }

        public static bool operator ==(SceuredFloat left, SceuredFloat right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(SceuredFloat left, SceuredFloat right)
        {
            return !left.Equals(right);
        }

        public static bool operator ==(float left, SceuredFloat right)
        {
            return right.Equals(left);
        }

        public static bool operator !=(float left, SceuredFloat right)
        {
            return !right.Equals(left);
        }

        public static bool operator ==(SceuredFloat left, float right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(SceuredFloat left, float right)
        {
            return !left.Equals(right);
        }

        public static SceuredFloat operator ++(SceuredFloat input)
        {
            // input is a copy of the operand, so the new encoding is written to that copy and
            // returned, and the key is kept.
            input.hiddenValue = Encrypt(input.GetRealValue() + 1, input.currentKey);
            return input;
        }

        public static SceuredFloat operator --(SceuredFloat input)
        {
            input.hiddenValue = Encrypt(input.GetRealValue() - 1, input.currentKey);
            return input;
        }

        public int CompareTo(object obj)
        {
            if (obj == null) return 1;
            if (obj is float) return CompareTo((float)obj);
            if (obj is SceuredFloat) return CompareTo((SceuredFloat)obj);
            throw new ArgumentException("Argument not float");
        }

        public override bool Equals(object obj)
        {
            switch (obj)
            {
                case SceuredFloat fObj:
                    return Equals(fObj);
                case float fObj:
                    return Equals(fObj);
                default:
                    return false;
            }
        }

        public bool Equals(SceuredFloat other)
        {
            // With equal keys the stored bit patterns are compared; otherwise both floats are
            // decoded and compared with float.Equals.
            if (currentKey == other.currentKey) return hiddenValue.Equals(other.hiddenValue);
            return GetRealValue().Equals(other.GetRealValue());
        }

        public bool Equals(float other)
        {
            return GetRealValue().Equals(other);
        }

        public override int GetHashCode()
        {
            return GetRealValue().GetHashCode();
        }

        public override string ToString()
        {
            return GetRealValue().ToString();
        }

        public string ToString(string format)
        {
            return GetRealValue().ToString(format);
        }
    }
}
