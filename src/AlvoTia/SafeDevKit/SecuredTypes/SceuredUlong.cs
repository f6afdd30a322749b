/*
 * Wraps a ulong so the struct holds a random 64-bit key and the value XOR-ed with that key and
 * then byte-reversed, and Unity serializes both fields. Converting from ulong draws the key
 * through RandomGenerator.NextLong and encodes the value. GetRealValue reverses both steps for
 * every read, comparison, hash and string. Instances compare and test equal against plain ulongs
 * on either side, and ++ and -- re-encode under the existing key.
 */
using System;
using UnityEngine;

namespace AlvoTia.SafeDevKit.SecuredTypes
{
    [Serializable]
    public struct SceuredUlong : IEquatable<SceuredUlong>, IComparable<SceuredUlong>, IComparable<ulong>, IComparable
    {
        /// <summary>
        /// A default-constructed struct has key 0 and hidden value 0, and decodes to 0.
        /// </summary>
        [SerializeField] private ulong currentKey;
        [SerializeField] private ulong hiddenValue;

        private SceuredUlong(ulong value)
        {
            // The key comes from 0x6666666666666666 up to, but not including, long.MaxValue.
            currentKey = (ulong)RandomGenerator.NextLong(
                0x6666666666666666,
                long.MaxValue);
            hiddenValue = Encrypt(value, currentKey);
        }

        /// <summary>
        /// Reverses all eight bytes, so 0x0102030405060708 becomes 0x0807060504030201. Each mask
        /// isolates one byte before it is shifted, and applying the method twice restores the
        /// input.
        /// </summary>
        private static ulong swap(ulong value)
        {
            var a = (value & 0x00000000000000FF) << 56;
            var b = (value & 0x000000000000FF00) << 40;
            var c = (value & 0x0000000000FF0000) << 24;
            var d = (value & 0x00000000FF000000) << 8;
            var e = (value & 0x000000FF00000000) >> 8;
            var f = (value & 0x0000FF0000000000) >> 24;
            var g = (value & 0x00FF000000000000) >> 40;
            var h = (value & 0xFF00000000000000) >> 56;

            return a | b | c | d | e | f | g | h;
        }

        public static ulong Decrypt(ulong value, ulong key)
        {
            // Steps run in reverse of Encrypt: the byte order is restored before the key is XOR-ed
            // off.
            return swap(value) ^ key;
        }

        public static ulong Encrypt(ulong value, ulong key)
        {
            // The XOR comes before the swap, so Decrypt must swap first to reach the key-masked
            // value.
            return swap(value ^ key);
        }

        private ulong GetRealValue()
        {
            return Decrypt(hiddenValue, currentKey);
        }

        public int CompareTo(SceuredUlong other)
        {
            return GetRealValue().CompareTo(other.GetRealValue());
        }

        public int CompareTo(ulong other)
        {
            return GetRealValue().CompareTo(other);
        }

        public int CompareTo(object obj)
        {
            // Null sorts before any instance; a non-null argument that is neither ulong nor
            // SceuredUlong throws.
            if (obj == null) return 1;
            if (obj is ulong) return CompareTo((ulong)obj);
            if (obj is SceuredUlong) return CompareTo((SceuredUlong)obj);
            throw new ArgumentException("Argument not ulong");
        }

        public override bool Equals(object obj)
        {
            switch (obj)
            {
                case SceuredUlong ulObj:
                    return Equals(ulObj);
                case ulong ulObj:
                    return Equals(ulObj);
                default:
                    return false;
            }
        }

        public bool Equals(SceuredUlong other)
        {
            // With equal keys the encoded words are compared without decoding; with different keys
            // both values are decoded.
            if (currentKey == other.currentKey) return hiddenValue.Equals(other.hiddenValue);
            return GetRealValue().Equals(other.GetRealValue());
        }

        public bool Equals(ulong other)
        {
            return GetRealValue().Equals(other);
        }

        public static implicit operator SceuredUlong(ulong value)
        {
            return new SceuredUlong(value);
        }

        public static implicit operator ulong(SceuredUlong value)
        {
            return value.GetRealValue();
        }

        public static bool operator ==(SceuredUlong left, SceuredUlong right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(SceuredUlong left, SceuredUlong right)
        {
            return !left.Equals(right);
        }

        public static bool operator ==(ulong left, SceuredUlong right)
        {
            return right.Equals(left);
        }

        public static bool operator !=(ulong left, SceuredUlong right)
        {
            return !right.Equals(left);
        }

        public static bool operator ==(SceuredUlong left, ulong right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(SceuredUlong left, ulong right)
        {
            return !left.Equals(right);
        }

        public static SceuredUlong operator ++(SceuredUlong input)
        {
            // Works on a copy of the operand. ++ at ulong.MaxValue wraps to 0 unless checked
            // arithmetic is on.
            input.hiddenValue = Encrypt(input.GetRealValue() + 1, input.currentKey);
            return input;
        }

        public static SceuredUlong operator --(SceuredUlong input)
        {
            input.hiddenValue = Encrypt(input.GetRealValue() - 1, input.currentKey);
            return input;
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
