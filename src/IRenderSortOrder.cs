/*
 * Lets objects expose their position and receive an integer sort order.
 */
using UnityEngine;

public interface IRenderSortOrder
{
    float GetPositionY();
    float GetPositionZ();
    Vector3 GetPosition();
    void SetSortOrder(int order);
}
