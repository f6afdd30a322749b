/*
 * Serializable per-bone record of offset, world offset, scale and rotation, stored under the
 * bone's name.
 */
using System;
using UnityEngine;

/// <summary>
/// 骨骼偏移数据
/// </summary>
[Serializable]
public class BoneOffsetData
{
  public string BoneName;
  public Vector3 Offset;
  public Vector3 WorldOffset;
  public Vector3 Scale = Vector3.one;
  public Quaternion Rotation = Quaternion.identity;
}
