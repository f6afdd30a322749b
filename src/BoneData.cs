/*
 * Records how far a bone's local position, scale and rotation differ from a target transform, then
 * reapplies those differences to the bone. SetTarget measures the differences in either direction.
 * BindRootChild stores the female and high-bone flags that GetOffset reads, and can write the
 * values once onto a child found under a root. LateUpdate adds the offset and multiplies in the
 * scale and rotation, each only when the bone's value differs from what it last wrote, so the
 * adjustments do not pile up frame after frame. ResetInit clears that guard.
 */
using System;
using UnityEngine;

/// <summary>
/// 骨骼编辑器数据
/// </summary>
[Serializable]
public class BoneData
{
  public Transform BoneTrans; //绑点
  public Vector3 Offset; //相对偏移
  public Vector3 WorldOffset; //世界偏移
  public Vector3 Scale = Vector3.one; //缩放大小
  public Quaternion Rotation = Quaternion.identity; //旋转
  /// <summary>
  /// The Female fields are added to, or multiplied into, the base values only when the female flag
  /// is set.
  /// </summary>
  public Vector3 FemaleOffset; //相对偏移
  public Vector3 FemaleWorldOffset; //世界偏移
  public Vector3 FemaleScale = Vector3.one; //缩放大小
  public Quaternion FemaleRotation = Quaternion.identity; //旋转

  private bool IsHighBone; //是否是ROOT下骨骼
  /// <summary>
  /// Set by BindRootChild and read only by GetOffset; LateUpdate takes its own isFemale argument.
  /// </summary>
  private bool IsFemale;

  /// <summary>
  /// 设置自身目标，得到偏移值
  /// 由于采用的是浮动偏移值，故当自身绑点移动时，Root需要重新设置目标
  /// </summary>
  /// <param name="sourceToTarget"> target到自身</param>
  public void SetTarget(Transform target, bool sourceToTarget)
  {
    // True gives target minus bone, and false gives bone minus target; for scale, a target x of 2
    // over a bone x of 4 gives Scale.x 0.5.
    if (sourceToTarget)
    {
      Offset = target.localPosition - BoneTrans.localPosition;
      WorldOffset = target.position - BoneTrans.position;
      // A zero divisor leaves that Scale component unchanged, at 1 by default.
      if (BoneTrans.localScale.x != 0)
      {
        Scale.x = target.localScale.x / BoneTrans.localScale.x;
      }

      if (BoneTrans.localScale.y != 0)
      {
        Scale.y = target.localScale.y / BoneTrans.localScale.y;
      }

      if (BoneTrans.localScale.z != 0)
      {
        Scale.z = target.localScale.z / BoneTrans.localScale.z;
      }

      // Chosen so that BoneTrans.localRotation * Rotation equals target.localRotation.
      Rotation = Quaternion.Inverse(BoneTrans.localRotation) * target.localRotation;
    }
    else
    {
      Offset = BoneTrans.localPosition - target.localPosition;
      WorldOffset = BoneTrans.position - target.position;
      if (target.localScale.x != 0)
      {
        Scale.x = BoneTrans.localScale.x / target.localScale.x;
      }

      if (target.localScale.y != 0)
      {
        Scale.y = BoneTrans.localScale.y / target.localScale.y;
      }

      if (target.localScale.z != 0)
      {
        Scale.z = BoneTrans.localScale.z / target.localScale.z;
      }

      Rotation = Quaternion.Inverse(target.localRotation) * BoneTrans.localRotation;
    }
  }


  /// <summary>
  /// 绑定Root子物体，并设置偏移值
  /// </summary>
  public void BindRootChild(Transform root, string childPath, bool isOnce, Vector3 pExOffset, bool isFemale,
    bool isHighBone)
  {
    IsHighBone = isHighBone;
    IsFemale = isFemale;
    var child = root.Find(childPath);
    // The flags above are stored even when the child is missing or isOnce is false, and nothing
    // else is written in that case.
    if (child != null && isOnce)
    {
      Vector3 worldOffset;
      if (isHighBone)
      {
        // High bones drop the base WorldOffset and keep only the female one.
        worldOffset = isFemale ? FemaleWorldOffset : Vector3.zero;
      }
      else
      {
        worldOffset = isFemale ? WorldOffset + FemaleWorldOffset : WorldOffset;
      }

      // The sum replaces the child's localPosition instead of being added to it.
      child.localPosition = worldOffset + pExOffset;
      child.localScale = Vector3.Scale(child.localScale, Scale);
      if (isFemale)
      {
        BoneTrans.localScale = Vector3.Scale(BoneTrans.localScale, FemaleScale);
      }

      child.localRotation *= Rotation;
      if (isFemale)
      {
        BoneTrans.localRotation *= FemaleRotation;
      }
    }
  }

  public Vector3 GetOffset()
  {
    // Follows the same selection as LateUpdate; before BindRootChild runs, both flags are false,
    // so it returns Offset.
    if (IsHighBone)
    {
      return IsFemale ? FemaleOffset : Vector3.zero;
    }
    else
    {
      return IsFemale ? Offset + FemaleOffset : Offset;
    }
  }

  /// <summary>
  /// Each last value holds what this object last wrote, and each init flag forces the first
  /// application.
  /// </summary>
  private Vector3 lastPos;
  private bool initPos = false;
  private Vector3 lastScale;
  private bool initScale = false;
  private Quaternion lastRot;
  private bool initRot = false;

  /// <summary>
  /// 控制每帧骨骼变化
  /// </summary>
  public void LateUpdate(bool isFemale, bool isPlayHighAni)
  {
    if (BoneTrans == null)
    {
      return;
    }

    Vector3 offset;
    // isPlayHighAni mirrors the high-bone case: the base Offset is left out.
    if (isPlayHighAni)
    {
      offset = isFemale ? FemaleOffset : Vector3.zero;
    }
    else
    {
      offset = isFemale ? Offset + FemaleOffset : Offset;
    }

    // Reapplies only when something else has rewritten localPosition; for example, (0,1,0) plus an
    // Offset of (0,0.1,0) stores (0,1.1,0), the next frames skip, and an animation reset to
    // (0,1,0) triggers it again.
    if (lastPos != BoneTrans.localPosition || !initPos)
    {
      BoneTrans.localPosition += offset;
      lastPos = BoneTrans.localPosition;
      initPos = true;
    }

    if (lastScale != BoneTrans.localScale || !initScale)
    {
      // Component-wise multiply, with the female scale layered on afterwards.
      BoneTrans.localScale = Vector3.Scale(BoneTrans.localScale, Scale);
      if (isFemale)
      {
        BoneTrans.localScale = Vector3.Scale(BoneTrans.localScale, FemaleScale);
      }

      lastScale = BoneTrans.localScale;
      initScale = true;
    }

    if (lastRot != BoneTrans.localRotation || !initRot)
    {
      // Rotation is applied on the right, so it acts in the bone's local frame.
      BoneTrans.localRotation *= Rotation;
      if (isFemale)
      {
        BoneTrans.localRotation *= FemaleRotation;
      }

      lastRot = BoneTrans.localRotation;
      initRot = true;
    }
  }

  /// <summary>
  /// The next LateUpdate then reapplies all three on top of whatever values the bone currently has.
  /// </summary>
  public void ResetInit()
  {
    initPos = false;
    initRot = false;
    initScale = false;
  }
}
