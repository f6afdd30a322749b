/*
 * Sets every child BoneAnimate's spring force each frame from Perlin noise, producing a gusting
 * push along windDirection.
 */
using UnityEngine;

namespace BallPhysical
{
    public class RandomWind : MonoBehaviour
    {
        private BoneAnimate[] m_arraySpringBones; //弹动物体的数组

        public bool windActive = true; //是否激活风力
        public float windPower = 0.035f; //风力的大小值
        public float windFrequency = 1f; //风力的频率
        public Vector3 windDirection = new Vector3(0, 1, 0); //风力的方向


        /// <summary>
        ///唤醒时 
        /// </summary>
        private void Start()
        {
            m_arraySpringBones = GetComponentsInChildren<BoneAnimate>(true);
        }

        /// <summary>
        /// 连续更新
        /// </summary>
        private void Update()
        {
            if (m_arraySpringBones == null || m_arraySpringBones.Length == 0)
            {
                return;
            }

            Vector3 noise = Vector3.zero;
            if (windActive)
            {
                // Both noise coordinates use the same time value, so noise is sampled along a
                // diagonal. Example: noise 0.5 with power 0.035 gives windDirection * 0.0175.
                noise = windDirection * (Mathf.PerlinNoise(Time.time * windFrequency,
                                             Time.time * windFrequency) * windPower);
            }

            for (int ix = 0; ix < m_arraySpringBones.Length; ix++)
            {
                // This overwrites each bone's inspector spring force every frame, including with
                // zero when the wind is off. m_fDir of -1 reverses the push for that bone.
                m_arraySpringBones[ix].m_vec3SpringForce = noise * m_arraySpringBones[ix].m_fDir;
            }
        }
    }
}
