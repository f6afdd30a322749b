/*
 * Declares the Condition enum and PropertyMetadata, which holds a member's MemberInfo, a field
 * flag and its Type.
 */
using System;
using System.Reflection;

namespace LitJson {

    internal enum Condition
    {
        InArray,
        InObject,
        NotAProperty,
        Property,
        Value
    }

    internal struct PropertyMetadata
    {
        public MemberInfo Info;
        public bool IsField;
        public Type Type;
    }
}
