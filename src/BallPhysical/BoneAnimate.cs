using System;
using UnityEngine;

namespace BallPhysical
{
    /// <summary>
    /// Verlet-style tip simulation: the tip keeps last frame's velocity, is pushed by stiffness,
    /// spring force and gravity, is held at rest length and pushed out of sphere colliders.
    /// BoneManager drives it by calling UpdateBone.
    /// </summary>
    public class BoneAnimate : MonoBehaviour
    {
        private Transform selfTransform; //物体自己

        private BoneManager springManager; //煮龙珠管理器
        private const int MaxCollidersCount = 6; //最大Collider数量
        public Transform m_tranChild; //孩子物体
        public Transform m_tranChildLeft; //为了更柔和碰撞的左孩子物体(通过偏移位置保证龙珠末端不陷入碰撞体内)//注：可以引入一个父节点，将该孩子设置为父节点的子节点以此左移动
        public Transform m_tranChildRight; //为了更柔和碰撞的右孩子物体

        public Vector3 m_vec3BoneAxis = new Vector3(-1.0f, 0.0f, 0.0f); //物体的本地朝向（一般头朝向,由于模型问题，这里写-1） 认为是先应用角色身上本地的旋转，此角度是本地坐标体系下彭的朝向

        /// <summary>
        /// RandomWind, when present, overwrites this every frame.
        /// </summary>
        public Vector3 m_vec3SpringForce = new Vector3(0.0f, -0.0001f, 0.0f); //物体的弹性的方向和力度（因为模型问题，这里设置为负数）//力量的方向，让龙珠从一个方向弹开

        //注意这个弹力，会给所有的龙珠一个统一的方向且自带一个向下的重力力度方向
        public float m_fRadius = 0.05f; //半径
        /// <summary>
        /// BoneManager may overwrite this on Start from its curve unless
        /// m_bUseEachBoneForceSettings is set.
        /// </summary>
        public float m_fStiffnessForce = 0.01f; //硬度/刚性值 //动画幅度的控制
        public float m_fG; //全局重力影响
        public float m_fDragForce = 0.4f; //阻力 //衰减系数/阻尼系数
        /// <summary>
        /// Compared against the manager's m_fDynamicRatio, not against any motion of this bone.
        /// </summary>
        public float m_fThreshold = 0.01f; //最小动力阈值，当动力比m_fThreshold小的时候将不再进行动画

        /// <summary>
        /// Multiplies the wind from RandomWind, so -1 pushes this bone the opposite way.
        /// </summary>
        public float m_fDir = 1; // 方向 1/ -1

        private Vector3 currentTipPosWS; //当前的目标位置
        private Vector3 previousTipPosWS; // 前一帧的目标位置
        /// <summary>
        /// 0 tests at the side child, 1 at the tip, 0.5 halfway between.
        /// </summary>
        [Range(0.0f, 1)] public float m_fOffset = 0.5f; //两边孩子的偏移参数

        public bool m_bDebug = true; //DEBUG开关
        private Vector3[] previousCollidersPosWS;
        /// <summary>
        /// Measured once in Init, so later changes to the child's distance are ignored.
        /// </summary>
        private float springLength; //物体和孩子物体的距离长度
        private Quaternion selfOriginalLocalRotation; //物体的原始旋转

        public bool m_bUseEachBoneForceSettings; //使用每个骨骼配置的参数
        public BoneCollider[] m_arrayColliders; //碰撞体
        public string[] m_arrayCollidersName; //碰撞体名字
        private float moveSpeed = 1; //移动速度

        /// <summary>
        /// 唤醒时
        /// </summary>
        private void Awake()
        {
            selfTransform = transform;
            // UpdateBone reads m_fG and m_fDynamicRatio from this, so a BoneManager must exist on
            // this object or an ancestor.
            springManager = GetParentSpringManager(transform);
            //孩子为空的时候自动添加第一个孩子物体
            if (!m_tranChild)
            {
                // Needs at least one child when m_tranChild is not assigned.
                m_tranChild = transform.GetChild(0);
            }

            Init();
        }

        /// <summary>
        /// 得到父层弹动管理器
        /// </summary>
        private BoneManager GetParentSpringManager(Transform tran)
        {
            if (tran == null)
            {
                return null;
            }

            BoneManager manager = tran.GetComponent<BoneManager>();
            if (manager != null)
            {
                return manager;
            }

            // The search checks this object itself first, then each parent up to the root.
            return GetParentSpringManager(tran.parent);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            selfOriginalLocalRotation = transform.localRotation; //保存自己原始的本地旋转

            //计算物体和孩子物体的距离长度
            springLength = Vector3.Distance(selfTransform.position, m_tranChild.position); //计算距离

            moveSpeed = 1; //移动速度

            currentTipPosWS = m_tranChild.position; //当前的目标位置
            previousTipPosWS = m_tranChild.position; //前一帧的目标位置

            //碰撞体数量不为空的时候,初始化碰撞体动画历史方位

            if (m_arrayColliders != null)
            {
                //分配动态数组
                previousCollidersPosWS = new Vector3[Mathf.Max(MaxCollidersCount, m_arrayColliders.Length)];

                // The history array has a slot for every collider, and at least MaxCollidersCount.
                for (int i = 0; i < m_arrayColliders.Length; i++)
                {
                    // Null entries are skipped here but end the collision loop early.
                    if (m_arrayColliders[i])
                        previousCollidersPosWS[i] = m_arrayColliders[i].GetPosition();
                }
            }
        }

        /// <summary>
        /// 更新骨骼
        /// </summary>
        public void UpdateBone(float objectScale = 1)
        {
            if (selfTransform == null)
                return;
            // A disabled bone keeps whatever pose the animation gave it this frame.
            if (!enabled)
                return;

            //保存父层原始旋转
            var animatedRotation = selfTransform.rotation;

            //还原自身旋转
            selfTransform.localRotation = selfOriginalLocalRotation;

            //保存记录上一帧的当前最终位置坐标
            var vec3LastTipPosWS = currentTipPosWS;

            //计算移动向量
            //计算物理控制参数,根据不同参数得到不同的最终方位坐标
            // This is computed after resetting to the rest local rotation, so stiffness pulls
            // along the rest axis under the parent's current pose. The push per update ignores
            // frame time, so a paused frame (delta 0) still gives a finite step. Example: stiffness
            // 0.01, spring (0,-0.0001,0) and m_fG 0.02 give rest-axis*0.01 plus (0,-0.0201,0).
            var vec3Move = selfTransform.rotation * (m_vec3BoneAxis * m_fStiffnessForce) + m_vec3SpringForce - new Vector3(0.0f, springManager.m_fG, 0.0f); //计算移动向量
            //计算当前的目标位置
            // The tip keeps last update's velocity, damped by m_fDragForce (1 or more keeps none).
            currentTipPosWS = (currentTipPosWS - previousTipPosWS) * Mathf.Clamp01(1.0f - m_fDragForce) + currentTipPosWS + vec3Move * moveSpeed * objectScale; //以上一帧的目标位置为基础，加上最新移动向量
            previousTipPosWS = vec3LastTipPosWS;

            //得到自身目标位置的朝向 
            var vec3CuToTarget = (currentTipPosWS - selfTransform.position).normalized; //获取方位
            //得到最终目标位置
            currentTipPosWS = selfTransform.position + vec3CuToTarget * springLength; //计算当前马上需要到达的位置

            //接下来的几个方法，控制的是动画参数，服从于最终位置的计算,而不会控制最终的位置结果

            // 更新碰撞体参数 //=========主要是为了服从碰撞体调整最终位置
            var vec3TempMove = currentTipPosWS; //碰撞体当前移动的位置
            // On a hit, UpdateCollider has already projected the tip to springLength from the bone
            // origin. Only the no-hit path needs the projection below.
            if (UpdateCollider(ref vec3TempMove))
            {
                currentTipPosWS = vec3TempMove;
            }
            else
            {
                // Holding the tip at rest length makes the chain inextensible.
                currentTipPosWS = (currentTipPosWS - selfTransform.position).normalized * springLength + selfTransform.position; //让方位移动到最终距离
            }

            //应用最终计算旋转
            var vec3LocalDir = selfTransform.TransformDirection(m_vec3BoneAxis); //获取自己当前坐标的朝向:坐标的指定方位
            var toTip = currentTipPosWS - selfTransform.position;
            // This turns the current bone axis onto the tip direction, on top of the rest
            // rotation.
            var targetRotation = Quaternion.FromToRotation(vec3LocalDir, toTip.normalized) * selfTransform.rotation; //计算目标方位到当前方位的变化量得出欧拉角
            // animatedRotation is the animated pose captured before the reset. A ratio of 0 keeps
            // the animation, 1 gives the full simulation, and 0.5 blends halfway.
            selfTransform.rotation = Quaternion.Lerp(animatedRotation, targetRotation, springManager.m_fDynamicRatio);
        }

        /// <summary>
        /// 更新物体碰撞参数
        /// </summary>
        private bool UpdateCollider(ref Vector3 vec3Move)
        {
            // With no colliders the caller falls back to plain length projection.
            if (m_arrayColliders == null)
                return false;
            bool bMove = false;
            vec3Move = currentTipPosWS; //默认的位置为当前目标最终坐标

            // The loop stops at the first null entry, so colliders listed after a null are
            // ignored.
            for (int i = 0; i < m_arrayColliders.Length && m_arrayColliders[i] != null; i++)
            {
                var vec3Center = m_arrayColliders[i].GetPosition(); //碰撞体的位置

                //通过碰撞碰撞体的半径计算球体是否已经碰撞到了碰撞体
                //注意：因为龙珠是圆形的，这里我们将碰撞体半径简化，然后对比龙珠的中心位置到碰撞体的中心位置距离即可
                if (Vector3.Distance(vec3Move, vec3Center) <= m_fRadius + m_arrayColliders[i].m_fRadius) //判断距离是否碰撞
                {
                    //碰撞情况下，球体的最终坐标为:碰撞体的坐标加一个碰撞体龙珠毗邻重叠后球体所在位置的向量
                    var vec3NewCenter = (vec3Move - vec3Center).normalized; //求得向量
                    // Moves the tip out along the centre-to-tip direction until the two spheres
                    // just touch.
                    vec3Move = vec3Center + vec3NewCenter * (m_fRadius + m_arrayColliders[i].m_fRadius); //求得最终坐标
                    // Re-projection can leave slight overlap. Later colliders and the side checks
                    // see this adjusted position.
                    vec3Move = (vec3Move - selfTransform.position).normalized * springLength + selfTransform.position; //计算方位
                    bMove = true;
                }

                //为了让末端龙珠不陷入碰撞体内，原来的做法是简化了龙珠的判定投射需要末端龙珠检测，改为让关键点即末端的最最末端彭进行检测
                //为了避免末端龙珠穿功到另外一方，我们添加了左右偏移量物体来进行双向检测，然在判读距离之前做向量变换就可以了
                if (m_tranChildLeft != null)
                {
                    // Example: with m_fOffset 0.5 the test point is the midpoint between the left
                    // child and the tip.
                    var vec3LeftCenter = m_tranChildLeft.position * (1 - m_fOffset) + vec3Move * m_fOffset;
                    if (Vector3.Distance(vec3LeftCenter, vec3Center) <= m_fRadius + m_arrayColliders[i].m_fRadius)
                    {
                        // The tip keeps its offset from the test point, so the whole segment
                        // shifts out together.
                        var vec3LeftOffsetVec = (vec3Move - vec3LeftCenter); //求得左偏移的3d向量
                        var vec3NewCenter = (vec3LeftCenter - vec3Center).normalized; //求得向量
                        vec3LeftCenter = vec3Center + vec3NewCenter * (m_fRadius + m_arrayColliders[i].m_fRadius);
                        vec3Move = vec3LeftCenter + vec3LeftOffsetVec;
                        vec3Move = (vec3Move - selfTransform.position).normalized * springLength + selfTransform.position; //计算方位
                        bMove = true;
                    }
                }

                if (m_tranChildRight != null)
                {
                    var vec3RightCenter = m_tranChildRight.position * (1 - m_fOffset) + vec3Move * m_fOffset;
                    if (Vector3.Distance(vec3RightCenter, vec3Center) <= m_fRadius + m_arrayColliders[i].m_fRadius)
                    {
                        var vec3RightOffsetVec = (vec3Move - vec3RightCenter); //求得右偏移的3d向量
                        var vec3NewCenter = (vec3RightCenter - vec3Center).normalized; //求得向量
                        vec3RightCenter = vec3Center + vec3NewCenter * (m_fRadius + m_arrayColliders[i].m_fRadius);
                        vec3Move = vec3RightCenter + vec3RightOffsetVec;
                        vec3Move = (vec3Move - selfTransform.position).normalized * springLength + selfTransform.position; //计算方位
                        bMove = true;
                    }
                }
            }

            //记录碰撞体历史值
            for (int j = 0; j < m_arrayColliders.Length; j++)
            {
                if (previousCollidersPosWS == null)
                {
                    Debug.Log("BoneAnimate previousCollidersPosWS==null" + gameObject.name);
                }

                if (m_arrayColliders[j])
                    previousCollidersPosWS[j] = m_arrayColliders[j].GetPosition();
            }

            // True if any collider or side check moved the tip.
            return bMove;
        }

        /// <summary>
        /// 绘制辅助线
        /// </summary>
        [System.Diagnostics.Conditional("UNITY_EDITOR")]
        private void OnDrawGizmos()
        {
            if (m_bDebug)
            {
                Gizmos.color = Color.yellow;
                Gizmos.DrawWireSphere(currentTipPosWS, m_fRadius);
            }
        }
    }
}
