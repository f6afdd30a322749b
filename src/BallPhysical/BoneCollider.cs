/*
 * Marks a sphere that spring bones collide with, at the transform's position plus m_Offset and
 * radius m_fRadius, and draws it in green in the Scene view.
 */
using UnityEngine;

namespace BallPhysical
{
    /// <summary>
    /// 人物的线球碰撞体(植物大乱斗的所有人物生物)
    /// </summary>
    public class BoneCollider : MonoBehaviour
    {
        private void OnDrawGizmos()
        {
            Gizmos.color = Color.green;
            Gizmos.DrawWireSphere(transform.position + transform.TransformVector(m_Offset), m_fRadius);
        }

        /// <summary>
        /// TransformVector applies the transform's rotation and scale to m_Offset, but m_fRadius
        /// stays in world units and is not scaled.
        /// </summary>
        public Vector3 GetPosition()
        {
            //转换成世界位置
            return transform.position + transform.TransformVector(m_Offset);
        }

        public float m_fRadius = 0.5f;
        public Vector3 m_Offset = Vector3.zero;
    }
}
