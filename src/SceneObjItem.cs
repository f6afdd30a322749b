using UnityEngine;

/// <summary>
/// 场景物件
/// </summary>
public class SceneObjItem : MonoBehaviour
{
    /// <summary>
    /// 编辑器场景对象Item的Id
    /// </summary>
    public uint scendId;

    /// <summary>
    /// 自身引用
    /// </summary>
    public GameObject SelfGo { get; private set; }

    /// <summary>
    /// 自身Transform引用
    /// </summary>
    public Transform SelfTrans { get; private set; }
    #region 构造函数

    /// <summary>
    /// Caches the references in Awake, so other components can use them from their own Start.
    /// </summary>
    void Awake()
    {
        this.SelfGo = gameObject;
        this.SelfTrans = this.SelfGo.transform;
    }

    #endregion
}
