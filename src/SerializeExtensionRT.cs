/*
 * Thin extension wrappers over Unity's JsonUtility for converting objects to and from JSON.
 */
using UnityEngine;

public static class SerializeExtensionRT
{
    public static string ToJsonRT(this object data, bool prettyPrint = true)
    {
        return JsonUtility.ToJson(data, prettyPrint);
    }

    public static T FromJsonRT<T>(this string json)
    {
        return JsonUtility.FromJson<T>(json);
    }

    /// <summary>
    /// Fills fields of the existing object rather than creating a new one.
    /// </summary>
    public static void FromJsonOverrideRT<T>(this string json, T objectToOverwrite)
    {
        JsonUtility.FromJsonOverwrite(json, objectToOverwrite);
    }
}
