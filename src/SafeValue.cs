/*
 * Keeps floats in memory in disguised form: SafeSingle stores whole thousandths in an int with its
 * 16-bit halves swapped and XORed with a random mask, and reverses this on each read.
 * SafeValueManager is a singleton holding such values in properties, an array and an int-keyed
 * dictionary.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public struct SafeSingle
{
    public static SafeSingle operator ++(SafeSingle si)
    {
        // Goes through float and back, so each step also draws a new mask.
        si = si + 1;
        return si;
    }
    public static SafeSingle operator --(SafeSingle si)
    {
        si = si - 1;
        return si;
    }
    public static implicit operator float(SafeSingle si)
    {
        int temp = si.m_iValue ^ si.Mask;
        temp = temp << 0x10 | (int)(((uint)temp) >> 16);
        return (temp) * 0.001f;
    }
    int m_iValue;
    int Mask;

    public float RealValue
    {
        get
        {
            int temp = m_iValue ^ Mask;
            temp = temp << 0x10 | (int)(((uint)temp) >> 16);
            return (temp) * 0.001f;
        }
    }
    public static implicit operator SafeSingle(float f)
    {
        SafeSingle m = new SafeSingle();
        m.Mask = UnityEngine.Random.Range(10, 1000);
        // Truncates toward zero: 1.2345f becomes 1234, read back as 1.234; a default struct reads
        // as 0.
        int t = (int)(f * 1000);
        t = t << 0x10 | (int)(((uint)t) >> 16);
        m.m_iValue = t ^ m.Mask;
        return m;
    }
    public override string ToString()
    {
        return ((float)this).ToString();
    }
}
public class SafeValueManager : Singleton<SafeValueManager>
{
    public SafeSingle CaDis { get; set; }
    public SafeSingle CaODis { get; set; }
    // A plain float: SafeSingle keeps only whole thousandths, too coarse for so small a factor.
    public float Deg2Rad { get; set; }
    public SafeSingle[] Arrary;
    Dictionary<int, SafeSingle> safeSingleDic;
    int caODisSeed = 123178;
    int deg2RadSeed = 234238;
    public SafeValueManager()
    {
        
        safeSingleDic = new Dictionary<int, SafeSingle>();
        CaODis = (caODisSeed ^ 9873) * 0.00036f;
        Deg2Rad = (deg2RadSeed ^ 234543) * 0.00001f;
        Arrary = new SafeSingle[6];
    }
    public void SetSafeValue(int key, float v)
    {
        // Replaces any earlier value for the key, with a fresh mask.
        safeSingleDic[key] = v;
    }
    public float GetSafeValue(int key)
    {
        SafeSingle v;
        if (safeSingleDic.TryGetValue(key, out v))
        {
            return v.RealValue;
        }
        // A key never set reads as 0, the same as a stored 0.
        return 0;
    }
}
