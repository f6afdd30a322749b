/*
 * Every LateUpdate sets the object's world rotation to EulerAngles, so its parent's rotation never
 * reaches it.
 */
using UnityEngine;

/// <summary>
/// 保持自身不随父层级旋转
/// 直接摆正角度
/// </summary>
public class FixedRotate : MonoBehaviour
{
  public Vector3 EulerAngles = Vector3.zero;
  private Transform selfTrans;

  private void Awake()
  {
    selfTrans = transform;
  }

  private void LateUpdate()
  {
    if (selfTrans != null)
    {
      // Setting this in LateUpdate overrides rotation changes made in Update during the same
      // frame.
      selfTrans.eulerAngles = EulerAngles;
    }
  }
}
