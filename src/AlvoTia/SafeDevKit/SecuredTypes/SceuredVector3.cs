/*
 * Stores a Unity Vector3 as three float bit patterns, each encoded with SceuredFloat.Encrypt under
 * one shared random key, so memory and Unity serialization hold Vector3U words instead of plain
 * components. The x, y and z properties and the indexer decode or encode one component at a time.
 * GetRealValue decodes all three into a Vector3, and arithmetic, equality, hashing and formatting
 * all run on that result. Converting from Vector3 and the x, y, z constructor each draw a fresh
 * key, while setting a component keeps the current key. Operators between two SceuredVector3
 * values return a newly keyed SceuredVector3; operators with a plain Vector3 or a float return a
 * plain Vector3.
 */
using System;
using UnityEngine;

namespace AlvoTia.SafeDevKit.SecuredTypes
{
    [Serializable]
    public struct SceuredVector3 : IEquatable<SceuredVector3>, IEquatable<Vector3>
    {
        /// <summary>
        /// One key is shared by all three components. A default struct has key 0 and zero words,
        /// and decodes to (0, 0, 0).
        /// </summary>
        [SerializeField] private uint currentKey;
        [SerializeField] private Vector3U hiddenValue;

        private SceuredVector3(Vector3 value)
        {
            // Draws from the same range as SceuredFloat, 0x66666666..0x7FFFFFFE.
            currentKey = (uint)RandomGenerator.NextInt(0x66666666, int.MaxValue);
            hiddenValue = Encrypt(value, currentKey);
        }

        /// <summary>
        /// Encodes the three floats directly under a newly drawn key, without building a Vector3
        /// first.
        /// </summary>
        public SceuredVector3(float x, float y, float z)
        {
            currentKey = (uint)RandomGenerator.NextInt(0x66666666, int.MaxValue);

            hiddenValue = Encrypt(x, y, z, currentKey);
        }

        public float x
        {
            get => SceuredFloat.Decrypt(hiddenValue.x, currentKey);
            // Re-encodes only this component under the existing key. Any copy of the struct held
            // elsewhere keeps its old words.
            set => hiddenValue.x = SceuredFloat.Encrypt(value, currentKey);
        }

        public float y
        {
            get => SceuredFloat.Decrypt(hiddenValue.y, currentKey);
            set => hiddenValue.y = SceuredFloat.Encrypt(value, currentKey);
        }

        public float z
        {
            get => SceuredFloat.Decrypt(hiddenValue.z, currentKey);
            set => hiddenValue.z = SceuredFloat.Encrypt(value, currentKey);
        }

        /// <summary>
        /// Get/set private variables and works like standard vector3
        /// </summary>
        /// <param name="index"></param>
        public float this[int index]
        {
            // Index 0 maps to x, 1 to y and 2 to z; any other index throws
            // IndexOutOfRangeException, on both read and write.
            get
            {
                switch (index)
                {
                    case 0:
                        return x;
                    case 1:
                        return y;
                    case 2:
                        return z;
                    default:
                        throw new IndexOutOfRangeException("Invalid SceuredVector3 index!");
                }
            }
            set
            {
                switch (index)
                {
                    case 0:
                        x = value;
                        break;
                    case 1:
                        y = value;
                        break;
                    case 2:
                        z = value;
                        break;
                    default:
                        throw new IndexOutOfRangeException("Invalid SceuredVector3 index!");
                }
            }
        }

        private static Vector3U Encrypt(Vector3 value, uint key)
        {
            return Encrypt(value.x, value.y, value.z, key);
        }

        /// <summary>
        /// Components are encoded independently, so equal floats in two components produce the same
        /// word under the shared key.
        /// </summary>
        private static Vector3U Encrypt(float x, float y, float z, uint key)
        {
            return new Vector3U
            {
                x = SceuredFloat.Encrypt(x, key),
                y = SceuredFloat.Encrypt(y, key),
                z = SceuredFloat.Encrypt(z, key),
            };
        }

        private static Vector3 Decrypt(Vector3U value, uint key)
        {
            return new Vector3
            {
                x = SceuredFloat.Decrypt(value.x, key),
                y = SceuredFloat.Decrypt(value.y, key),
                z = SceuredFloat.Decrypt(value.z, key),
            };
        }

        private Vector3 GetRealValue()
        {
            return Decrypt(hiddenValue, currentKey);
        }

        public bool Equals(SceuredVector3 other)
        {
            // Uses Unity's Vector3 ==, which treats vectors that differ by a very small amount as
            // equal instead of requiring exact bits.
            return GetRealValue() == other.GetRealValue();
        }

        public bool Equals(Vector3 other)
        {
            return GetRealValue() == other;
        }

        public static implicit operator SceuredVector3(Vector3 value)
        {
            return new SceuredVector3(value);
        }

        public static implicit operator Vector3(SceuredVector3 value)
        {
            return value.GetRealValue();
        }

        public static SceuredVector3 operator +(SceuredVector3 a, SceuredVector3 b)
        {
            // The cast runs the implicit conversion, so the sum is stored under a newly drawn key
            // rather than under either operand's key.
            return (SceuredVector3)(a.GetRealValue() + b.GetRealValue());
        }

        /// <summary>
        /// When one operand is a plain Vector3, the result is a plain Vector3 and is not encoded.
        /// </summary>
        public static Vector3 operator +(Vector3 a, SceuredVector3 b)
        {
            return a + b.GetRealValue();                     
        }

        public static Vector3 operator +(SceuredVector3 a, Vector3 b)
        {
            return a.GetRealValue() + b;
        }

        public static SceuredVector3 operator -(SceuredVector3 a, SceuredVector3 b)
        {
            return (SceuredVector3)(a.GetRealValue() - b.GetRealValue());
        }

        public static Vector3 operator -(Vector3 a, SceuredVector3 b)
        {
            return a - b.GetRealValue();
        }

        public static Vector3 operator -(SceuredVector3 a, Vector3 b)
        {
            return a.GetRealValue() - b;
        }

        public static Vector3 operator *(float a, SceuredVector3 b)
        {
            return a * b.GetRealValue();
        }

        public static Vector3 operator *(SceuredVector3 a, float b)
        {
            return a.GetRealValue() * b;
        }

        /// <summary>
        /// Divides each decoded component by b; with b = 0 the components become infinite or NaN,
        /// as in float division.
        /// </summary>
        public static Vector3 operator /(SceuredVector3 a, float b)
        {
            return a.GetRealValue() / b;
        }

        public static bool operator ==(SceuredVector3 a, SceuredVector3 b)
        {
            return a.GetRealValue() == b.GetRealValue();
        }

        public static bool operator ==(Vector3 a, SceuredVector3 b)
        {
            return a == b.GetRealValue();
        }

        public static bool operator ==(SceuredVector3 a, Vector3 b)
        {
            return a.GetRealValue() == b;
        }

        public static bool operator !=(SceuredVector3 a, SceuredVector3 b)
        {
            return a.GetRealValue() != b.GetRealValue();
        }

        public static bool operator !=(Vector3 a, SceuredVector3 b)
        {
            return a != b.GetRealValue();
        }

        public static bool operator !=(SceuredVector3 a, Vector3 b)
        {
            return a.GetRealValue() != b;
        }

        public override bool Equals(object other)
        {
            // A SceuredVector3 is compared by its decoded value; anything else goes to
            // Vector3.Equals(object).
            if (other is SceuredVector3 sObj) return Equals(sObj);
            return GetRealValue().Equals(other);
        }

        public override int GetHashCode()
        {
            // Hashes the decoded Vector3, so the hash does not depend on the key.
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

        /// <summary>
        /// Holds the encoded bit patterns of x, y and z as serializable uints. They decode
        /// correctly only together with the enclosing struct's currentKey.
        /// </summary>
        [Serializable]
        public struct Vector3U
        {
            public uint x;
            public uint y;
            public uint z;
        }
    }
}
