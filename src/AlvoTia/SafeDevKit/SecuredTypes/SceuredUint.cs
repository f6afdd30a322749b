/*
 * Wraps a uint so the struct holds a random key and the value XOR-ed with that key and then
 * byte-reversed, and Unity serializes both fields. Converting from uint draws the key and encodes
 * the value. GetRealValue undoes both steps for every read, comparison, hash and format. Instances
 * compare and test equal against plain uints on either side, and ++ and -- re-encode under the
 * same key.
 */
using System;
using UnityEngine;

namespace AlvoTia.SafeDevKit.SecuredTypes
{
    [Serializable]
    public struct SceuredUint : IEquatable<SceuredUint>, IComparable<SceuredUint>, IComparable<uint>, IComparable
    {
        [SerializeField] private uint currentKey;
        [SerializeField] private uint hiddenValue;

        private SceuredUint(uint value)
        {
            // NextInt returns a non-negative int below int.MaxValue, so after the cast the key
            // lies in 0x11111111..0x7FFFFFFE with its top bit clear.
            currentKey = (uint)RandomGenerator.NextInt(0x11111111, int.MaxValue);
            hiddenValue = Encrypt(value, currentKey);
        }

        /// <summary>
        /// Reverses the four bytes, so 0xAABBCCDD becomes 0xDDCCBBAA. Applying it twice returns the
        /// input.
        /// </summary>
        private static uint swap(uint value)
        {
            var a = (value & 0x000000FF) << 24;
            var b = (value & 0x0000FF00) << 8;
            var c = (value & 0x00FF0000) >> 8;
            var d = (value & 0xFF000000) >> 24;

            return a | b | c | d;
        }

        public static uint Decrypt(uint value, uint key)
        {
            // Swaps back first and then removes the key. A default struct, with key 0 and hidden
            // 0, decodes to 0.
            return swap(value) ^ key;
        }

        public static uint Encrypt(uint value, uint key)
        {
            return swap(value ^ key);
        }

        private uint GetRealValue()
        {
            return Decrypt(hiddenValue, currentKey);
        }

        public int CompareTo(SceuredUint other)
        {
            return GetRealValue().CompareTo(other.GetRealValue());
        }

        public override bool Equals(object obj)
        {
            switch (obj)
            {
                case SceuredUint uObj:
                    return Equals(uObj);
                case uint uObj:
                    return Equals(uObj);
                default:
                    return false;
            }
        }

        public bool Equals(SceuredUint other)
        {
            // With equal keys the encoded words are compared directly; otherwise both sides are
            // decoded first.
            if (currentKey == other.currentKey) return hiddenValue.Equals(other.hiddenValue);
            return GetRealValue().Equals(other.GetRealValue());
        }

        public bool Equals(uint other)
        {
            return GetRealValue().Equals(other);
        }

        public int CompareTo(uint other)
        {
            return GetRealValue().CompareTo(other);
        }

        public int CompareTo(object obj)
        {
            // Null sorts before any instance; other non-matching types throw ArgumentException.
            if (obj == null) return 1;
            if (obj is uint) return CompareTo((uint)obj);
            if (obj is SceuredUint) return CompareTo((SceuredUint)obj);
            throw new ArgumentException("Argument not uint");
        }

        public static implicit operator SceuredUint(uint value)
        {
            return new SceuredUint(value);
        }

        public static implicit operator uint(SceuredUint value)
        {
            return value.GetRealValue();
        }

        public static bool operator ==(SceuredUint left, SceuredUint right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(SceuredUint left, SceuredUint right)
        {
            return !left.Equals(right);
        }

        public static bool operator ==(uint left, SceuredUint right)
        {
            return right.Equals(left);
        }

        public static bool operator !=(uint left, SceuredUint right)
        {
            return !right.Equals(left);
        }

        public static bool operator ==(SceuredUint left, uint right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(SceuredUint left, uint right)
        {
            return !left.Equals(right);
        }

        public static SceuredUint operator ++(SceuredUint input)
        {
            // Without checked arithmetic, ++ at uint.MaxValue wraps to 0 and -- at 0 wraps to
            // uint.MaxValue.
            input.hiddenValue = Encrypt(input.GetRealValue() + 1, input.currentKey);
            return input;
        }

        public static SceuredUint operator --(SceuredUint input)
        {
            input.hiddenValue = Encrypt(input.GetRealValue() - 1, input.currentKey);
            return input;
        }

        public override int GetHashCode()
        {
            // Hashes the decoded uint, so the same value stored under different keys gets the same
            // hash.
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
