/*
 * Spins the object about the world up axis by m_rotateSpeed degrees per second.
 */
using UnityEngine;

namespace DynamicShadowProjector.Sample
{
    /// <summary>
    /// 旋转
    /// </summary>
    public class Rotate : MonoBehaviour
    {
        public float m_rotateSpeed = 90f; //旋转速度

        /// <summary>
        /// 更新旋转
        /// </summary>
        private void Update()
        {
            // Multiplying on the left applies the turn in world space, so it is independent of the
            // object's own tilt.
            transform.rotation = Quaternion.AngleAxis(m_rotateSpeed * Time.deltaTime, Vector3.up) * transform.rotation;
        }
    }
}
