/*
 * Wraps an int so the struct holds a random key and the value XOR-ed with that key and then
 * byte-reversed as a uint, and Unity serializes both fields. Converting from int draws the key
 * through RandomGenerator. Reads, comparisons, hashing and formatting all decode through
 * GetRealValue. Instances compare and test equal against plain ints on either side, and ++ and --
 * decode, adjust and re-encode under the same key.
 */
using System;
using UnityEngine;

namespace AlvoTia.SafeDevKit.SecuredTypes
{
    [Serializable]
    public struct SceuredInt : IEquatable<SceuredInt>, IComparable<SceuredInt>, IComparable<int>, IComparable
    {
        [SerializeField] private int currentKey;
        [SerializeField] private uint hiddenValue;

        private SceuredInt(int value)
        {
            // NextInt excludes its upper bound, so the key lies in 0x11111111..int.MaxValue - 1.
            currentKey = RandomGenerator.NextInt(0x11111111, int.MaxValue);
            hiddenValue = Encrypt(value, currentKey);
        }

        /// <summary>
        /// Reverses the four bytes, so 0x11223344 becomes 0x44332211. It is its own inverse.
        /// </summary>
        private static uint swap(uint value)
        {
            var a = (value & 0x000000FF) << 24;
            var b = (value & 0x0000FF00) << 8;
            var c = (value & 0x00FF0000) >> 8;
            var d = (value & 0xFF000000) >> 24;
            return a | b | c | d;
        }

        public static int Decrypt(uint value, int key)
        {
            // Undoes Encrypt in reverse order: swap first, then XOR with the same key. With key 0
            // and hidden 0 the result is 0, so a default struct reads as 0.
            return (int)swap(value) ^ key;
        }

        public static uint Encrypt(int value, int key)
        {
            // The cast to uint keeps the bits of negative values, so a value such as -1 is swapped
            // as a bit pattern and comes back exactly after Decrypt.
            return swap((uint)(value ^ key));
        }

        private int GetRealValue()
        {
            return Decrypt(hiddenValue, currentKey);
        }

        public int CompareTo(SceuredInt other)
        {
            return GetRealValue().CompareTo(other.GetRealValue());
        }

        public override bool Equals(object obj)
        {
            switch (obj)
            {
                case SceuredInt iObj:
                    return Equals(iObj);
                case int iObj:
                    return Equals(iObj);
                default:
                    return false;
            }
        }

        public bool Equals(SceuredInt other)
        {
            // With equal keys the encoded words are compared without decoding; otherwise both
            // sides are decoded.
            if (currentKey == other.currentKey) return hiddenValue.Equals(other.hiddenValue);
            return GetRealValue().Equals(other.GetRealValue());
        }

        public bool Equals(int other)
        {
            return GetRealValue().Equals(other);
        }

        public int CompareTo(int other)
        {
            return GetRealValue().CompareTo(other);
        }

        public int CompareTo(object obj)
        {
            if (obj == null) return 1;
            if (obj is int) return CompareTo((int)obj);
            if (obj is SceuredInt) return CompareTo((SceuredInt)obj);
            // Null sorts before any instance; a non-null argument that is neither int nor
            // SceuredInt throws.
            throw new ArgumentException("Argument not int");
        }

        public static implicit operator SceuredInt(int value)
        {
            return new SceuredInt(value);
        }

        public static implicit operator int(SceuredInt value)
        {
            return value.GetRealValue();
        }

        public static bool operator ==(SceuredInt left, SceuredInt right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(SceuredInt left, SceuredInt right)
        {
            return !left.Equals(right);
        }

        public static bool operator ==(int left, SceuredInt right)
        {
            return right.Equals(left);
        }

        public static bool operator !=(int left, SceuredInt right)
        {
            return !right.Equals(left);
        }

        public static bool operator ==(SceuredInt left, int right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(SceuredInt left, int right)
        {
            return !left.Equals(right);
        }

        public static SceuredInt operator ++(SceuredInt input)
        {
            // At int.MaxValue the +1 wraps to int.MinValue unless checked arithmetic is on; -- at
            // int.MinValue wraps the other way.
            input.hiddenValue = Encrypt(input.GetRealValue() + 1, input.currentKey);
            return input;
        }

        public static SceuredInt operator --(SceuredInt input)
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
