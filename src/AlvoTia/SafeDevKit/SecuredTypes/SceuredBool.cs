/*
 * Wraps a bool so the struct holds a random per-instance byte key and an encoded int instead of
 * the plain value, and Unity serializes both fields in that form. Converting from bool draws a new
 * key through RandomGenerator and encodes the value. Every read, comparison, hash and string goes
 * through GetRealValue, which decodes with the stored key. The operators and IComparable members
 * let it stand in for a bool on either side of == and !=, and in sorting.
 */
using System;
using UnityEngine;

namespace AlvoTia.SafeDevKit.SecuredTypes
{
    [Serializable]
    public struct SceuredBool : IEquatable<SceuredBool>, IComparable<SceuredBool>, IComparable<bool>, IComparable
    {
        /// <summary>
        /// A default-constructed struct has key 0 and hidden value 0, and decodes to false.
        /// </summary>
        [SerializeField] private byte currentKey;
        [SerializeField] private int hiddenValue;

        private SceuredBool(bool value)
        {
            // NextInt excludes its upper bound, so the key lies in 102..254.
            currentKey = (byte)RandomGenerator.NextInt(102, 255);
            hiddenValue = Encrypt(value, currentKey);
        }

        public static bool Decrypt(int value, byte key)
        {
            // Only the exact byte 219 decodes to true; the 36 written for false, and any other
            // stored value, yields false.
            return (byte)(value ^ key) == 219; // 219 = '36' ^ 255 
        }

        public static int Encrypt(bool value, byte key)
        {
            // XOR with a byte key keeps the result within 0..255, and XOR with the same key in
            // Decrypt restores 219 or 36.
            return (value ? 219 : 36) ^ key;
        }

        private bool GetRealValue()
        {
            return Decrypt(hiddenValue, currentKey);
        }

        public int CompareTo(SceuredBool other)
        {
            return GetRealValue().CompareTo(other.GetRealValue());
        }

        public int CompareTo(bool other)
        {
            return GetRealValue().CompareTo(other);
        }

        public int CompareTo(object obj)
        {
            // Null sorts before any instance; an argument that is neither bool nor SceuredBool
            // throws.
            if (obj == null) return 1;
            if (obj is bool) return CompareTo((bool)obj);
            if (obj is SceuredBool) return CompareTo((SceuredBool)obj);
            throw new ArgumentException("Argument not bool");
        }

        public override bool Equals(object obj)
        {
            switch (obj)
            {
                case SceuredBool bObj:
                    return Equals(bObj);
                case bool bObj:
                    return Equals(bObj);
                default:
                    return false;
            }
        }

        public bool Equals(SceuredBool other)
        {
            // With equal keys, equal encodings mean equal values. With different keys, both sides
            // are decoded, because the same bool encodes differently under each key.
            if (currentKey == other.currentKey) return hiddenValue.Equals(other.hiddenValue);
            return GetRealValue().Equals(other.GetRealValue());
        }

        public bool Equals(bool other)
        {
            return GetRealValue().Equals(other);
        }

        public static implicit operator SceuredBool(bool value)
        {
            return new SceuredBool(value);
        }

        public static implicit operator bool(SceuredBool value)
        {
            return value.GetRealValue();
        }

        public static bool operator ==(SceuredBool left, SceuredBool right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(SceuredBool left, SceuredBool right)
        {
            return !left.Equals(right);
        }

        public static bool operator ==(bool left, SceuredBool right)
        {
            return right.Equals(left);
        }

        public static bool operator !=(bool left, SceuredBool right)
        {
            return !right.Equals(left);
        }

        public static bool operator ==(SceuredBool left, bool right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(SceuredBool left, bool right)
        {
            return !left.Equals(right);
        }

        public override int GetHashCode()
        {
            // Hashes the decoded bool, so the same value stored under different keys gets the same
            // hash.
            return GetRealValue().GetHashCode();
        }

        public override string ToString()
        {
            return GetRealValue().ToString();
        }
    }
}
