/*
 * Drives every BoneAnimate under this object. Start collects the bones and can reshape their
 * stiffness and drag along the chain from two curves. LateUpdate then steps each bone once per
 * frame, after animation has posed the skeleton. Bones read m_fG and m_fDynamicRatio from this
 * manager on every step, so changing these at runtime takes effect immediately.
 */
using System.Reflection;
using UnityEngine;

namespace BallPhysical
{
    // 动画弹动管理器
    public class BoneManager : MonoBehaviour
    {
        public float m_fDynamicRatio = 1;

        public AnimationCurve m_fStiffnessCurve;

        public float m_fStiffnessForce = 0.3f;

        [Range(0.0f, 0.06f)] public float m_fG; // 全局重力影响

        public AnimationCurve m_acDragCurve;
        public float m_fDragForce = 1.9f;

        public BoneAnimate[] m_arraySpringBones;
        public int m_nCountPerFrame = 5;

        private const int UpdateInterval = 1;

        [Range(0.0f, 1f)] public float objectScaleFactor = 1;

        public bool useObjectScale;

        void Start()
        {
            m_arraySpringBones = GetComponentsInChildren<BoneAnimate>(true);

            if (m_arraySpringBones == null) return;
            if (m_arraySpringBones.Length == 0) return;

            UpdateParameters();
        }

        void Update()
        {
        }

        void LateUpdate()
        {
            // With UpdateInterval at 1, every frame passes this check.
            if (Time.frameCount % UpdateInterval != 0) return;
            // A ratio of 0 would blend entirely back to the animated pose, so the simulation is
            // skipped altogether.
            if (m_fDynamicRatio == 0) return;

            for (int ix = 0; ix != m_arraySpringBones.Length; ix++)
            {
                // Each bone's m_fThreshold is compared against the manager-wide ratio, not against
                // any motion of the bone itself.
                if (m_fDynamicRatio > m_arraySpringBones[ix].m_fThreshold)
                {
                    // Example: lossyScale.x of -2 with factor 0.5 gives 1, because Abs drops the
                    // mirroring sign.
                    float objectScale = Mathf.Abs(m_arraySpringBones[ix].transform.lossyScale.x) * objectScaleFactor;
                    m_arraySpringBones[ix].UpdateBone(useObjectScale ? objectScale : 1);
                }
            }
        }

        private void UpdateParameters()
        {
            UpdateParameter("m_fStiffnessForce", m_fStiffnessForce, m_fStiffnessCurve);
            UpdateParameter("m_fDragForce", m_fDragForce, m_acDragCurve);
        }

        private void UpdateParameter(string fieldName, float baseValue, AnimationCurve curve)
        {
            if (curve == null || curve.keys.Length == 0) return;

            float timeStart = curve.keys[0].time;
            float timeEnd = curve.keys[curve.length - 1].time;

            // The field is looked up on the first bone's type and reused for all bones, so it must
            // be a public instance float on BoneAnimate.
            FieldInfo fieldInfo = m_arraySpringBones[0].GetType().GetField(fieldName, BindingFlags.Instance | BindingFlags.Public);

            for (int ix = 0; ix < m_arraySpringBones.Length; ix++)
            {
                if (!m_arraySpringBones[ix].m_bUseEachBoneForceSettings)
                {
                    // Spreads the bones evenly from the first key time to the last, in array
                    // order. With 5 bones and keys at 0 and 1, bone 2 samples 2/4 = 0.5. A single
                    // bone samples the first key, because Max keeps the divisor at 1 or more.
                    float lerpValue = curve.Evaluate(timeStart + (timeEnd - timeStart) * ix / Mathf.Max(1, m_arraySpringBones.Length - 1));
                    fieldInfo.SetValue(m_arraySpringBones[ix], (baseValue * lerpValue));
                }
            }
        }
    }
}
