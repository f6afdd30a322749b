/*
 * ScriptableObject asset that copies BoneData entries into serializable BoneOffsetData records,
 * keyed by bone name.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 骨骼编辑数据
/// </summary>
public class BoneEditorData : ScriptableObject
{
  public bool IsMale;

  public List<BoneOffsetData> BoneDatas = new List<BoneOffsetData>();

  /// <summary>
  /// 保存每个骨骼数据
  /// </summary>
  public void Save(List<BoneData> datas)
  {
    // Appends without clearing, so saving twice duplicates entries; the female fields are not
    // copied, and each BoneTrans must be assigned because its name is read.
    foreach (var boneData in datas)
    {
      var boneOffsetData = new BoneOffsetData();
      boneOffsetData.BoneName = boneData.BoneTrans.name;
      boneOffsetData.Offset = boneData.Offset;
      boneOffsetData.WorldOffset = boneData.WorldOffset;
      boneOffsetData.Scale = boneData.Scale;
      boneOffsetData.Rotation = boneData.Rotation;
      BoneDatas.Add(boneOffsetData);
    }
  }
}
