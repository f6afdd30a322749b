/*
 * Exercises gameplay components by building small scenes in code, stepping frames with
 * EngineLoop.Tick or Frames, and checking transforms, fields, shader globals and render commands
 * afterwards. The base class gives each test a fresh scene and data folders. The tests cover the
 * Sceured value types and RandomGenerator, spring bone chains with curves, colliders and wind,
 * BoneData fitting, tween wait instructions, shader global publishers, event hubs, the per-object
 * shadow agent and rect helpers. Most expected numbers come from the scene set up in the same
 * test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AlvoTia.SafeDevKit.SecuredTypes;
using BallPhysical;
using DG.Tweening;
using DynamicShadowProjector.Sample;
using EventG;
using UnityEngine;
using UnityEngine.Rendering;
using Xunit;
using static DG.Tweening.DOTweenCYInstruction;

public class GameplayTests : EngineTest
{
    /// <summary>
    /// The shadow tests change these process-wide flags, so their values are captured when each
    /// test is constructed and put back in Dispose.
    /// </summary>
    readonly bool reversedZ = SystemInfo.usesReversedZBuffer, mobile = Application.isMobilePlatform;

    public override void Dispose()
    {
        // The flags are restored before base.Dispose resets the loop, so the next test starts from
        // the values that were in place before this one.
        SystemInfo.usesReversedZBuffer = reversedZ;
        Application.isMobilePlatform = mobile;
        base.Dispose();
    }

    /// <summary>
    /// Compares with the type's own == operator, not Assert.Equal, and puts both values in the
    /// failure message.
    /// </summary>
    static void Eq(Vector3 expected, Vector3 actual) => Assert.True(expected == actual, $"expected {expected}, got {actual}");
    static void Eq(Vector4 expected, Vector4 actual) => Assert.True(expected == actual, $"expected {expected}, got {actual}");

    /// <summary>
    /// Checks that equality, ordering and hashing agree: typed and boxed Equals, CompareTo of zero
    /// and equal hashes for `same`, and strict ordering against `larger` in both directions, so
    /// `larger` must really be greater than `a`.
    /// </summary>
    static void Agree<T>(T a, T same, T larger) where T : IEquatable<T>, IComparable<T>
    {
        Assert.True(a.Equals(same) && a.Equals((object)same));
        Assert.Equal(0, a.CompareTo(same));
        Assert.Equal(a.GetHashCode(), same.GetHashCode());
        Assert.False(a.Equals(larger));
        Assert.True(a.CompareTo(larger) < 0 && larger.CompareTo(a) > 0);
    }

    // Values stepped with ++ keep their key, so Sort compares them under one key.
    static void SortsByValue<T>(T first, Func<T, T> next) where T : IComparable<T>
    {
        // Builds 256 values, each made by applying `next` to the one before, so they rise strictly
        // from `first`.
        var steps = new List<T> { first };
        for (int i = 1; i < 256; i++) steps.Add(next(steps[i - 1]));
        var sorted = steps.ToList();
        sorted.Sort();
        // Sorting a copy must leave the rising order unchanged, which only holds if CompareTo
        // orders by the stored value.
        Assert.Equal(steps, sorted);
    }

    [Fact]
    public void SecuredValuesUnderOneKeySortByValue()
    {
        // The lambda increments its own copy of the struct and returns it; 0 to 255 fits every
        // type here, and floats hold those whole numbers exactly.
        SortsByValue<SceuredInt>(0, x => ++x);
        SortsByValue<SceuredUint>(0u, x => ++x);
        SortsByValue<SceuredUlong>(0u, x => ++x);
        SortsByValue<SceuredFloat>(0f, x => ++x);
    }

    [Fact]
    public void SecuredVectorEqualsABoxedSecuredVectorByValue()
    {
        // Equals(object) is checked with a boxed copy of itself, a boxed equal SceuredVector3 and
        // a boxed plain Vector3, all equal by components.
        var v = new SceuredVector3(1, 2, 3);
        Assert.True(v.Equals((object)v) && v.Equals((object)new SceuredVector3(1, 2, 3)) && v.Equals((object)new Vector3(1, 2, 3)));
        // A change in one component is enough to make the boxed comparison false.
        Assert.False(v.Equals((object)new SceuredVector3(1, 2, 4)));
    }

    /// <summary>
    /// The wrapper is [Serializable] with a public field, so JsonUtility writes and reads the
    /// value.
    /// </summary>
    [Serializable]
    public class SavedUlong
    {
        public SceuredUlong value;
    }

    [Fact]
    public void SecuredValuesRoundTripStepAndCompareAcrossKeys()
    {
        // -123456 + 1 + 1 - 1 gives -123455.
        SceuredInt i = -123456;
        i++; i++; i--;
        Assert.Equal(-123455, (int)i);
        // Stepping down from uint.MaxValue must give MaxValue - 1 with no sign trouble.
        SceuredUint u = uint.MaxValue;
        u--;
        Assert.Equal(uint.MaxValue - 1, (uint)u);
        // 4000000000 is above int.MaxValue, so the increment has to work in the full unsigned
        // range to give 4000000001.
        SceuredUlong ul = 4000000000u;
        ul++;
        Assert.Equal(4000000001UL, (ulong)ul);
        // A value next to ulong.MaxValue must come back unchanged from a JSON round trip.
        var saved = JsonUtility.FromJson<SavedUlong>(JsonUtility.ToJson(new SavedUlong { value = ulong.MaxValue - 1 }));
        Assert.Equal(ulong.MaxValue - 1, (ulong)saved.value);
        // 2.5 + 1 - 1 - 1 gives exactly 1.5.
        SceuredFloat f = 2.5f;
        f++; f--; f--;
        Assert.Equal(1.5f, (float)f);
        SceuredBool yes = true, no = false;
        Assert.True(yes);
        Assert.False(no);

        // Each larger value tests the harder case: 3000000000u is above int.MaxValue, -0.5 against
        // 0.25 crosses zero, and false must order before true.
        Agree<SceuredInt>(-7, -7, 9);
        Agree<SceuredUint>(7u, 7u, 3000000000u);
        Agree<SceuredUlong>(7u, 7u, 9u);
        Agree<SceuredFloat>(-0.5f, -0.5f, 0.25f);
        Agree<SceuredBool>(false, false, true);
        // Mixed operands with a plain int on either side also compare by value.
        Assert.True((SceuredInt)5 == (SceuredInt)5 && (SceuredInt)5 != 6 && 5 == (SceuredInt)5);
        Assert.True((SceuredFloat)1.5f == (SceuredFloat)1.5f && (SceuredBool)true != (SceuredBool)false);
        // CompareTo(object) given a string throws ArgumentException.
        Assert.Throws<ArgumentException>(() => ((SceuredInt)1).CompareTo("1"));

        // Components can be set by name or by index 0 to 2; (1, 2, 3) becomes (1, 5, 6).
        var v = new SceuredVector3(1, 2, 3);
        v.y = 5;
        v[2] = 6;
        Assert.Equal(1f, v.x);
        Assert.Equal(5f, v[1]);
        Eq(new Vector3(1, 5, 6), v);
        // Indexes outside 0 to 2 throw on both read and write; the write goes through a local
        // copy.
        Assert.Throws<IndexOutOfRangeException>(() => v[3]);
        Assert.Throws<IndexOutOfRangeException>(() => { var w = v; w[-1] = 0; });
        SceuredVector3 one = Vector3.one;
        // With v = (1, 5, 6): v + one = (2, 6, 7), v - one = (0, 4, 5), and v / 2 = (0.5, 2.5, 3);
        // addition also works with a Vector3 on the left.
        Eq(new Vector3(2, 6, 7), v + one);
        Eq(new Vector3(0, 4, 5), v - one);
        Eq(new Vector3(2, 6, 7), new Vector3(1, 1, 1) + v);
        Eq(new Vector3(2, 2, 2), 2f * one);
        Eq(new Vector3(0.5f, 2.5f, 3f), v / 2f);
        // Equal values must give equal hashes, including a value built separately by conversion
        // from Vector3.
        Assert.True(v == (SceuredVector3)new Vector3(1, 5, 6) && v != one && v == new Vector3(1, 5, 6));
        Assert.Equal(((SceuredVector3)new Vector3(1, 5, 6)).GetHashCode(), v.GetHashCode());

        // 2000 draws per range show that NextLong returns values from min up to max - 1, with max
        // excluded. The ranges cover a high positive start, a small range, one that crosses zero
        // and one above 32 bits.
        for (int n = 0; n < 2000; n++)
        {
            long key = RandomGenerator.NextLong(0x6666666666666666, long.MaxValue);
            Assert.InRange(key, 0x6666666666666666, long.MaxValue - 1);
            Assert.InRange(RandomGenerator.NextLong(10, 20), 10, 19);
            Assert.InRange(RandomGenerator.NextLong(-10, 10), -10, 9);
            Assert.InRange(RandomGenerator.NextLong(0x170000000, 0x210000000), 0x170000000, 0x20FFFFFFF);
        }
    }

    // A chain root -> b0 -> b1 ... with each child one unit along the bones' axis (-1, 0, 0).
    static Transform[] Chain(Transform root, int bones, Action<BoneAnimate, int> setup = null)
    {
        // The array holds bones + 1 transforms; the last one is the tip and gets no BoneAnimate.
        var t = new Transform[bones + 1];
        Transform parent = root;
        for (int i = 0; i <= bones; i++)
        {
            t[i] = new GameObject("b" + i).transform;
            // Parenting with worldPositionStays false places b0 at the root's origin; each later
            // transform sits (-1, 0, 0) from its parent, so every bone is one unit long.
            t[i].SetParent(parent, false);
            if (i > 0) t[i].localPosition = new Vector3(-1, 0, 0);
            parent = t[i];
        }
        for (int i = 0; i < bones; i++)
        {
            // The component is added while the object is inactive, so `setup` sets its fields
            // before SetActive(true) starts it up.
            t[i].gameObject.SetActive(false);
            var bone = t[i].gameObject.AddComponent<BoneAnimate>();
            setup?.Invoke(bone, i);
            t[i].gameObject.SetActive(true);
        }
        return t;
    }

    [Fact]
    public void SpringChainBendsTowardGravityAndKeepsItsLengths()
    {
        var root = new GameObject("hair");
        // m_fG is set on the manager, and the bones below it pick it up.
        root.AddComponent<BoneManager>().m_fG = 0.02f;
        var t = Chain(root.transform, 3);
        var still = new GameObject("still");
        still.transform.position = new Vector3(0, 0, 5);
        // With m_fDynamicRatio 0 this second chain must stay at rest: root at (0, 0, 5), tip two
        // units along -x at (-2, 0, 5).
        still.AddComponent<BoneManager>().m_fDynamicRatio = 0;
        var s = Chain(still.transform, 2);

        float lastY = 0;
        for (int f = 0; f < 20; f++)
        {
            EngineLoop.Tick(0.1f);
            // The tip must drop on every one of the 20 frames, while each bone stays one unit long
            // to 4 decimals.
            Assert.True(t[3].position.y < lastY, $"frame {f}: tip at {t[3].position}");
            lastY = t[3].position.y;
            for (int i = 0; i < 3; i++) Assert.Equal(1f, Vector3.Distance(t[i].position, t[i + 1].position), 4);
        }
        Assert.True(lastY < -0.3f);
        // Without curves on the manager, the bone keeps its stiffness of 0.01.
        Assert.Equal(0.01f, t[1].GetComponent<BoneAnimate>().m_fStiffnessForce);
        Eq(new Vector3(-2, 0, 5), s[2].position);
    }

    [Fact]
    public void SpringTipKeepsMomentumUnlessDraggedAndHoldsThroughAPausedFrame()
    {
        var root = new GameObject("tassel");
        root.AddComponent<BoneManager>().m_fG = 0.02f;
        // Both one-bone chains share one root and differ only in drag: 0 for the free tip, 1 for
        // the held one.
        var free = Chain(root.transform, 1, (b, i) => b.m_fDragForce = 0);
        var held = Chain(root.transform, 1, (b, i) => b.m_fDragForce = 1);
        Frames(5, 1 / 30f);
        // After five frames at 1/30 s the free tip has to hang more than 0.05 lower than the held
        // tip.
        Assert.True(free[1].position.y < held[1].position.y - 0.05f, $"free {free[1].position}, held {held[1].position}");

        // A paused frame (delta 0) moves the held tip one small push, not back to rest.
        var before = held[1].position;
        // A delta of zero is passed on purpose to check the paused-frame case.
        EngineLoop.Tick(0);
        Assert.True(Vector3.Distance(before, held[1].position) < 0.05f, $"from {before} to {held[1].position}");
    }

    [Fact]
    public void SpringCurvesSetEachBoneOnStartUnlessItUsesItsOwn()
    {
        var root = new GameObject("tail");
        var m = root.AddComponent<BoneManager>();
        // The stiffness curve starts at 0 and ends at 1; the drag curve falls from 1 to 0.5 over 0
        // to 2.
        m.m_fStiffnessCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 1));
        m.m_acDragCurve = new AnimationCurve(new Keyframe(0, 1), new Keyframe(2, 0.5f));
        // Only bone 2 sets m_bUseEachBoneForceSettings, so the curves must not overwrite it.
        var t = Chain(root.transform, 3, (b, i) => b.m_bUseEachBoneForceSettings = i == 2);
        var bones = t.Take(3).Select(x => x.GetComponent<BoneAnimate>()).ToArray();
        // Before the first frame the bones still hold 0.01, so the curves are applied on start and
        // not when the component is added.
        Assert.Equal(0.01f, bones[0].m_fStiffnessForce);

        EngineLoop.Tick(0.1f);

        // After one frame bone 0 takes 0 where the stiffness curve starts, bone 1 takes 0.15, and
        // bone 2 keeps its own 0.01.
        Assert.Equal(new[] { 0f, 0.15f, 0.01f }, bones.Select(b => b.m_fStiffnessForce), new FloatNear());
        // Drag follows the same rule: bones 0 and 1 get 1.9 and 1.425 from the curve, and bone 2
        // keeps its own 0.4.
        Assert.Equal(new[] { 1.9f, 1.425f, 0.4f }, bones.Select(b => b.m_fDragForce), new FloatNear());
    }

    /// <summary>
    /// Compares floats with an absolute tolerance of 1e-5, because values read from curves carry
    /// rounding error.
    /// </summary>
    sealed class FloatNear : IEqualityComparer<float>
    {
        public bool Equals(float a, float b) => Math.Abs(a - b) < 1e-5f;
        /// <summary>
        /// A constant hash keeps the comparer consistent with its tolerant Equals, since nearly
        /// equal floats would otherwise hash apart.
        /// </summary>
        public int GetHashCode(float f) => 0;
    }

    static Vector3 TipAfterFrames(Vector3? collider)
    {
        // The helper runs twice in one test, so it resets the loop to start each run from an empty
        // scene.
        EngineLoop.Reset();
        var root = new GameObject("whisker");
        root.AddComponent<BoneManager>().m_fG = 0.02f;
        BoneCollider c = null;
        if (collider.HasValue)
        {
            // The collider sits on its own object and is placed by m_Offset with a radius of 0.7.
            c = new GameObject("cheek").AddComponent<BoneCollider>();
            c.m_Offset = collider.Value;
            c.m_fRadius = 0.7f;
        }
        // Unity's bool conversion on `c` hands the bone a null array when there is no collider.
        var t = Chain(root.transform, 1, (b, i) => b.m_arrayColliders = c ? new[] { c } : null);
        Frames(10);
        return t[1].position;
    }

    [Fact]
    public void SpringColliderInTheWayMovesTheTip()
    {
        var centre = new Vector3(-0.5f, -0.5f, 0);
        // With no collider the tip settles within 0.6 of (-0.5, -0.5, 0), the point the collider
        // then occupies.
        Assert.True(Vector3.Distance(TipAfterFrames(null), centre) < 0.6f);
        Vector3 tip = TipAfterFrames(centre);
        // With the collider in place the tip must end outside its 0.7 radius and still one unit
        // from the root at the origin.
        Assert.True(Vector3.Distance(tip, centre) > 0.7f, $"tip at {tip}");
        Assert.Equal(1f, tip.magnitude, 4);
    }

    [Fact]
    public void RaisedSpringChainFallsWithoutFlippingAndKeepsOutOfTheCollider()
    {
        var root = new GameObject("plume");
        root.AddComponent<BoneManager>().m_fG = 0.02f;
        // The -45 degree turn about z points the chain up and to the left: bone direction (-0.707,
        // 0.707, 0), tip starting near (-2.12, 2.12, 0).
        root.transform.rotation = Quaternion.Euler(0, 0, -45);
        var c = new GameObject("ear").AddComponent<BoneCollider>();
        // This point is about 1.004 from the origin, so it lies almost on the circle b1 sweeps as
        // the chain falls; the small 0.15 radius tests the collision along the way.
        c.m_Offset = new Vector3(-0.97f, 0.26f, 0);
        c.m_fRadius = 0.15f;
        var t = Chain(root.transform, 3, (b, i) => b.m_arrayColliders = new[] { c });
        // Returns the bone's world vector, which is unit length while bone lengths hold.
        Vector3 Dir(int i) => t[i + 1].position - t[i].position;
        var last = Enumerable.Range(0, 3).Select(Dir).ToArray();
        for (int f = 0; f < 30; f++)
        {
            EngineLoop.Tick(1 / 30f);
            for (int i = 0; i < 3; i++)
            {
                // cos 5 degrees: no bone turns further in one frame.
                Assert.True(Vector3.Dot(last[i], Dir(i)) > 0.996f, $"frame {f}: bone {i} from {last[i]} to {Dir(i)}");
                last[i] = Dir(i);
            }
            // b1 must never enter the collider's radius on any frame.
            Assert.True(Vector3.Distance(t[1].position, c.GetPosition()) >= 0.15f, $"frame {f}: tip at {t[1].position}");
        }
        // The tip has dropped below its starting height of about 2.12, and b1 ends resting against
        // the collider, within 0.21 of its centre.
        Assert.True(t[3].position.y < 1.9f && Vector3.Distance(t[1].position, c.GetPosition()) < 0.21f);
    }

    [Fact]
    public void RandomWindSetsEverySpringForce()
    {
        var root = new GameObject("mane");
        root.AddComponent<BoneManager>();
        var wind = root.AddComponent<RandomWind>();
        wind.windDirection = new Vector3(1, 0, 0);
        // m_fDir of 1 and -1 lets one gust push the two bones in opposite directions.
        var t = Chain(root.transform, 2, (b, i) => b.m_fDir = i == 0 ? 1 : -1);
        var a = t[0].GetComponent<BoneAnimate>();
        var b = t[1].GetComponent<BoneAnimate>();

        EngineLoop.Tick(0.1f);

        // After one 0.1 s frame, the expected force is Perlin noise sampled at (0.1, 0.1), times
        // 0.035, along the x wind direction.
        var gust = new Vector3(Mathf.PerlinNoise(0.1f, 0.1f) * 0.035f, 0, 0);
        // A noise value of zero would make the sign checks pass trivially, so it is ruled out
        // first.
        Assert.NotEqual(0f, gust.x);
        Eq(gust, a.m_vec3SpringForce);
        Eq(-gust, b.m_vec3SpringForce);
        // Turning the wind off must clear every spring force on the next frame, not leave the last
        // gust in place.
        wind.windActive = false;
        EngineLoop.Tick(0.1f);
        Eq(Vector3.zero, a.m_vec3SpringForce);
        Eq(Vector3.zero, b.m_vec3SpringForce);
    }

    [Fact]
    public void BoneSetTargetTakesOffsetsBothWaysAndSaveKeepsThemByName()
    {
        var parent = new GameObject("pelvis").transform;
        parent.position = new Vector3(10, 0, 0);
        var bone = new GameObject("Bip01 Head").transform;
        bone.SetParent(parent, false);
        bone.localPosition = new Vector3(1, 2, 3);
        // The zero y scale on the bone tests the division case below.
        bone.localScale = new Vector3(0.5f, 0, 2);
        bone.localRotation = Quaternion.Euler(0, 30, 0);
        var target = new GameObject("target").transform;
        target.localPosition = new Vector3(2, 2, 5);
        target.localScale = new Vector3(0, 3, 1);
        target.localRotation = Quaternion.Euler(0, 90, 0);

        var to = new BoneData { BoneTrans = bone };
        // With true the values go from the bone to the target: offset (2, 2, 5) - (1, 2, 3) = (1,
        // 0, 2), and world offset (2, 0, 5) - (11, 2, 3) since the bone's world position includes
        // the parent's x of 10.
        to.SetTarget(target, true);
        Eq(new Vector3(1, 0, 2), to.Offset);
        Eq(new Vector3(-9, 0, 2), to.WorldOffset);
        // Scale is the target's scale divided by the bone's per component: 0 / 0.5 = 0 and 1 / 2 =
        // 0.5, with the zero bone y giving 1. Rotation is y90 relative to y30, so y60.
        Eq(new Vector3(0, 1, 0.5f), to.Scale);
        Assert.True(to.Rotation == Quaternion.Euler(0, 60, 0));

        var from = new BoneData { BoneTrans = bone };
        // With false every value is inverted: negated offsets, scale (0.5 / 0 → 1, 0 / 3, 2 / 1) =
        // (1, 0, 2), and rotation -60.
        from.SetTarget(target, false);
        Eq(new Vector3(-1, 0, -2), from.Offset);
        Eq(new Vector3(9, 0, -2), from.WorldOffset);
        Eq(new Vector3(1, 0, 2), from.Scale);
        Assert.True(from.Rotation == Quaternion.Euler(0, -60, 0));

        var editor = ScriptableObject.CreateInstance<BoneEditorData>();
        // Save keeps each entry's transform name in BoneName along with its values; the second
        // entry has only an Offset set.
        editor.Save(new List<BoneData> { from, new BoneData { BoneTrans = target, Offset = Vector3.up } });
        Assert.Equal(new[] { "Bip01 Head", "target" }, editor.BoneDatas.Select(d => d.BoneName));
        Eq(from.Offset, editor.BoneDatas[0].Offset);
        Eq(from.WorldOffset, editor.BoneDatas[0].WorldOffset);
        Eq(from.Scale, editor.BoneDatas[0].Scale);
        Assert.True(from.Rotation == editor.BoneDatas[0].Rotation);
        Eq(Vector3.up, editor.BoneDatas[1].Offset);
    }

    static BoneData Fitted(Transform bone) => new BoneData
    {
        BoneTrans = bone,
        Offset = new Vector3(0, 0, 1),
        WorldOffset = new Vector3(1, 0, 0),
        Scale = new Vector3(2, 2, 2),
        Rotation = Quaternion.Euler(0, 90, 0),
        FemaleOffset = new Vector3(0, 0, 2),
        FemaleWorldOffset = new Vector3(0, 1, 0),
        FemaleScale = new Vector3(0.5f, 1, 1),
        FemaleRotation = Quaternion.Euler(90, 0, 0),
    };

    static Transform Rig()
    {
        var root = new GameObject("root").transform;
        var spine = new GameObject("spine").transform;
        spine.SetParent(root, false);
        var neck = new GameObject("neck").transform;
        neck.SetParent(spine, false);
        neck.localPosition = new Vector3(5, 5, 5);
        return root;
    }

    [Fact]
    public void BoneBindRootChildByGenderAndHeight()
    {
        var bone = new GameObject("bone").transform;
        var d = Fitted(bone);
        var extra = new Vector3(0, 0, 0.5f);

        var male = Rig();
        // Arguments after the path, as the cases show: whether to move the child, the extra
        // offset, female, and high.
        d.BindRootChild(male, "spine/neck", true, extra, false, false);
        var neck = male.Find("spine/neck");
        // Male case: the neck gets WorldOffset + extra = (1, 0, 0.5) with the male Scale and
        // Rotation, and the bone's own scale stays one.
        Eq(new Vector3(1, 0, 0.5f), neck.localPosition);
        Eq(new Vector3(2, 2, 2), neck.localScale);
        Assert.True(neck.localRotation == Quaternion.Euler(0, 90, 0));
        Eq(Vector3.one, bone.localScale);
        // GetOffset across the four cases fits (high ? zero : Offset) + (female ? FemaleOffset :
        // zero): 1, 1 + 2 = 3, 0 and 2 along z.
        Eq(new Vector3(0, 0, 1), d.GetOffset());

        var female = Rig();
        d.BindRootChild(female, "spine/neck", true, extra, true, false);
        // Female case: FemaleWorldOffset is added as well, (1, 0, 0) + (0, 1, 0) + (0, 0, 0.5).
        // The neck keeps the male scale, while the bone itself takes FemaleScale and
        // FemaleRotation.
        Eq(new Vector3(1, 1, 0.5f), female.Find("spine/neck").localPosition);
        Eq(new Vector3(2, 2, 2), female.Find("spine/neck").localScale);
        Eq(new Vector3(0.5f, 1, 1), bone.localScale);
        Assert.True(bone.localRotation == Quaternion.Euler(90, 0, 0));
        Eq(new Vector3(0, 0, 3), d.GetOffset());

        var high = Rig();
        d.BindRootChild(high, "spine/neck", true, extra, false, true);
        // The high case places the neck at the extra offset alone.
        Eq(extra, high.Find("spine/neck").localPosition);
        Eq(Vector3.zero, d.GetOffset());

        var later = Rig();
        d.BindRootChild(later, "spine/neck", false, extra, true, true);
        // With the move flag false the neck keeps its rig position (5, 5, 5).
        Eq(new Vector3(5, 5, 5), later.Find("spine/neck").localPosition);
        Eq(new Vector3(0, 0, 2), d.GetOffset());
    }

    sealed class BoneFitter : MonoBehaviour
    {
        public BoneData data;
        /// <summary>
        /// Calls the data's LateUpdate with (true, false) on every frame, so repeated frames test
        /// how often it applies.
        /// </summary>
        void LateUpdate() { data.LateUpdate(true, false); }
    }

    [Fact]
    public void BoneLateUpdateAppliesOncePerChangeAndAgainAfterResetInit()
    {
        var bone = new GameObject("bone").transform;
        var d = Fitted(bone);
        new GameObject("fitter").AddComponent<BoneFitter>().data = d;

        Frames(3);
        // Three frames apply the fit once: position gains Offset + FemaleOffset = (0, 0, 3), scale
        // becomes (2, 2, 2) × (0.5, 1, 1) = (1, 2, 2), and rotation becomes y90 × x90.
        Eq(new Vector3(0, 0, 3), bone.localPosition);
        Eq(new Vector3(1, 2, 2), bone.localScale);
        Quaternion once = Quaternion.Euler(0, 90, 0) * Quaternion.Euler(90, 0, 0);
        Assert.True(bone.localRotation == once);

        bone.localPosition = new Vector3(4, 0, 0);
        Frames(2);
        // After the position is changed by hand, the offset is added again to the new value, (4,
        // 0, 0) → (4, 0, 3). Scale and rotation are not applied a second time.
        Eq(new Vector3(4, 0, 3), bone.localPosition);
        Eq(new Vector3(1, 2, 2), bone.localScale);
        Assert.True(bone.localRotation == once);

        // ResetInit allows one more full application on the current values: z 3 → 6, scale doubles
        // again to (1, 4, 4), and the rotation is applied twice.
        d.ResetInit();
        Frames(2);
        Eq(new Vector3(4, 0, 6), bone.localPosition);
        Eq(new Vector3(1, 4, 4), bone.localScale);
        Assert.True(bone.localRotation == once * once);
    }

    [Fact]
    public void TweenWaitsEndWhenTheirTweenGetsThere()
    {
        // A 1 s interval looped 3 times gives a 3 s sequence; at 0.1 s frames, loop ends fall on
        // frames 10, 20 and 30.
        Sequence s = DOTween.Sequence().AppendInterval(1f).SetLoops(3);
        CustomYieldInstruction[] waits =
        {
            new WaitForStart(s), new WaitForPosition(s, 0.45f), new WaitForRewind(s),
            new WaitForElapsedLoops(s, 2), new WaitForCompletion(s), new WaitForKill(s),
        };
        Assert.All(waits, w => Assert.True(w.keepWaiting));
        var ended = new int[waits.Length];
        // Records the first frame on which each wait stops waiting.
        for (int f = 1; f <= 32; f++)
        {
            EngineLoop.Tick(0.1f);
            for (int i = 0; i < waits.Length; i++)
                if (ended[i] == 0 && !waits[i].keepWaiting) ended[i] = f;
        }
        // Start ends on frame 1, position 0.45 on frame 5 (0.5 s), rewind on frame 10 when the
        // first loop wraps, two loops on frame 20, and completion on frame 30. Kill also ends on
        // frame 30, since the sequence is killed when it completes.
        Assert.Equal(new[] { 1, 5, 10, 20, 30, 30 }, ended);

        Sequence endless = DOTween.Sequence().AppendInterval(0.5f).SetLoops(-1);
        waits = new CustomYieldInstruction[]
        {
            new WaitForStart(endless), new WaitForPosition(endless, 99), new WaitForRewind(endless),
            new WaitForElapsedLoops(endless, 99), new WaitForCompletion(endless), new WaitForKill(endless),
        };
        Frames(3);
        // Start has already ended; an endless sequence never reaches position 99, 99 loops or
        // completion in three frames.
        Assert.All(waits.Skip(1), w => Assert.True(w.keepWaiting));
        endless.Kill();
        // Killing the sequence ends every wait, including ones whose condition was never met.
        Assert.All(waits, w => Assert.False(w.keepWaiting));
    }

    [Fact]
    public void DragonShadersPublishLightFogAndRevealEachFrame()
    {
        var reveal = new GameObject("reveal").AddComponent<DragonChangeColor>();
        reveal.transform.position = new Vector3(1, 2, 3);
        reveal.Radius = 4;
        reveal.SmoothEdge = 0.5f;
        var sun = new GameObject("sun");
        sun.AddComponent<Light>();
        sun.transform.rotation = Quaternion.Euler(30, 60, 0);
        var agent = sun.AddComponent<DragonRenderAgent>();
        agent.tintColor = new Color(1, 0.5f, 0.25f, 1);
        agent.Intensity = 2;
        agent.yFogColor = new Color(0.1f, 0.2f, 0.3f, 1);
        agent.yFogStart = -3;
        agent.yFogEnd = 7;
        agent.yFogFactor = 0.4f;
        agent.tintColorDragon = new Color(0, 1, 0, 1);
        agent.IntensityDragon = 1.5f;
        agent.yFogColorDragon = new Color(0, 0, 1, 0.5f);
        agent.yFogStartDragon = -1;
        agent.yFogEndDragon = 2;
        agent.yFogFactorDragon = 0.6f;

        EngineLoop.Tick(0.1f);

        // The reveal publishes its position with w = 0, plus its radius and edge width.
        Eq(new Vector4(1, 2, 3, 0), Shader.GetGlobalVector("_WorldHitPoint"));
        Assert.Equal(4f, Shader.GetGlobalFloat("_Radius"));
        Assert.Equal(0.5f, Shader.GetGlobalFloat("_SmoothEdge"));
        Eq((Vector4)sun.transform.forward, Shader.GetGlobalVector("_G_DirLight_Dir"));
        Eq(new Vector4(1, 0.5f, 0.25f, 1), Shader.GetGlobalVector("_G_DirLight_Color"));
        Assert.Equal(2f, Shader.GetGlobalFloat("_G_DirLight_Intensity"));
        Eq(new Vector4(0.1f, 0.2f, 0.3f, 1), Shader.GetGlobalVector("_G_Fog_Color"));
        // Fog start and end go in x and y and the factor in w, giving (-3, 7, 0, 0.4) from the
        // agent's fields.
        Eq(new Vector4(-3, 7, 0, 0.4f), Shader.GetGlobalVector("_G_FogParams"));
        Eq(new Vector4(0, 1, 0, 1), Shader.GetGlobalVector("_G_DirLight_Color_Dragon"));
        Assert.Equal(1.5f, Shader.GetGlobalFloat("_G_DirLight_Intensity_Dragon"));
        Eq(new Vector4(0, 0, 1, 0.5f), Shader.GetGlobalVector("_G_Fog_Color_Dragon"));
        Eq(new Vector4(-1, 2, 0, 0.6f), Shader.GetGlobalVector("_G_FogParams_Dragon"));

        // setOver and setZero write the radius and edge globals directly; the next frame's reveal
        // puts its own radius of 4 back.
        DragonRenderAgent.setOver();
        Assert.Equal(5f, Shader.GetGlobalFloat("_Radius"));
        Assert.Equal(100f, Shader.GetGlobalFloat("_SmoothEdge"));
        DragonRenderAgent.setZero();
        Assert.Equal(0f, Shader.GetGlobalFloat("_Radius"));
        Assert.Equal(0f, Shader.GetGlobalFloat("_SmoothEdge"));
        EngineLoop.Tick(0.1f);
        Assert.Equal(4f, Shader.GetGlobalFloat("_Radius"));

        // GlobalAccess points to the agent only while it is enabled.
        Assert.Same(agent, DragonRenderAgent.GlobalAccess);
        agent.enabled = false;
        Assert.Null(DragonRenderAgent.GlobalAccess);
        agent.enabled = true;
        Assert.Same(agent, DragonRenderAgent.GlobalAccess);
    }

    [Fact]
    public void RotateTurnsAboutWorldUpAndFixedRotateHoldsItsWorldAngles()
    {
        var turntable = new GameObject("turntable");
        turntable.transform.rotation = Quaternion.Euler(20, 0, 0);
        turntable.AddComponent<Rotate>().m_rotateSpeed = 90;
        var label = new GameObject("label");
        label.transform.SetParent(turntable.transform, false);
        label.AddComponent<FixedRotate>().EulerAngles = new Vector3(10, 20, 30);

        Frames(2, 0.25f);

        // Two 0.25 s frames at 90 degrees per second turn 45 degrees about world up, applied on
        // the world side so the 20 degree tilt is kept.
        Assert.True(turntable.transform.rotation == Quaternion.AngleAxis(45, Vector3.up) * Quaternion.Euler(20, 0, 0));
        // The child keeps its set world angles even though its parent turned.
        Assert.True(label.transform.rotation == Quaternion.Euler(10, 20, 30));
    }

    [Fact]
    public void EventHubsRunHandlersInOrderPerKeyAndHub()
    {
        var log = new List<string>();
        Action<object> a = o => log.Add("a" + o), b = o => log.Add("b" + o);
        // `a` is registered twice and both registrations run, in registration order.
        GlobalEvent.AddListener("gameplay.hit", a);
        GlobalEvent.AddListener("gameplay.hit", b);
        GlobalEvent.AddListener("gameplay.hit", a);
        // The two layout hubs have their own listeners, so the same key sent through them reaches
        // none of GlobalEvent's handlers.
        GlobalLayoutEvent.SendMessage("gameplay.hit", 0);
        GlobalLayoutEventRefresh.SendMessage("gameplay.hit", 0);
        GlobalEvent.SendMessage("gameplay.hit", 1);
        // One removal drops one registration; since message 2 logs a before b, the later duplicate
        // is the one removed.
        GlobalEvent.RemoveListener("gameplay.hit", a);
        GlobalEvent.SendMessage("gameplay.hit", 2);
        GlobalEvent.RemoveListener("gameplay.hit", a);
        GlobalEvent.RemoveListener("gameplay.hit", b);
        GlobalEvent.SendMessage("gameplay.hit", 3);
        Assert.Equal(new[] { "a1", "b1", "a1", "a2", "b2" }, log);

        var sender = new EventSender<string, object>();
        sender.AddListener("k", a);
        sender.AddListener("k", b);
        sender.RemoveListener("k", a);
        // HasListener stays true while any listener remains for the key.
        Assert.True(sender.HasListener("k"));
        sender.RemoveListener("k", b);
        Assert.False(sender.HasListener("k"));

        log.Clear();
        BattleEnumEvent.AddListener(EBoneFitType.NormalToHeigh, a);
        // A key from a different enum type does not reach the listener registered under
        // EBoneFitType.
        BattleEnumEvent.SendMessage(DayOfWeek.Monday, 1);
        BattleEnumEvent.SendMessage(EBoneFitType.NormalToHeigh, 2);
        BattleEnumEvent.RemoveListener(EBoneFitType.NormalToHeigh, a);
        Assert.Equal(new[] { "a2" }, log);

        var strings = new StringKeySender();
        // Clear leaves no underlying sender, so later sends and adds throw NullReferenceException
        // instead of doing nothing.
        strings.Clear();
        Assert.True(strings.SenderIsNull());
        Assert.Throws<NullReferenceException>(() => strings.SendMessage("k", null));
        var enums = new EnumKeySender();
        enums.Clear();
        Assert.Throws<NullReferenceException>(() => enums.AddListener(DayOfWeek.Monday, a));
    }

    static SkinnedMeshRenderer Body(string name, Vector3 position)
    {
        var r = new GameObject(name).AddComponent<SkinnedMeshRenderer>();
        r.transform.position = position;
        r.localBounds = new Bounds(Vector3.zero, new Vector3(1, 2, 1));
        // Only the second material's shader has a ShadowCaster pass, so only submesh 1 should take
        // part in shadows.
        r.sharedMaterials = new[] { new Material(new Shader("Unlit", "Forward")), new Material(new Shader("Lit", "Forward", "ShadowCaster")) };
        return r;
    }

    /// <summary>
    /// Checks whether the last frame issued a SetGlobalVector command for the property, and not
    /// only whether the global holds a value.
    /// </summary>
    static bool SetsVector(string name) => ScriptableRenderContext.lastFrame.commands
        .Any(c => c.kind == CommandBuffer.CommandKind.SetGlobalVector && c.nameID == Shader.PropertyToID(name));

    [Fact]
    public void ShadowAgentDrawsItsRenderersIntoTheShadowTextureEachFrame()
    {
        Application.isMobilePlatform = true;
        SystemInfo.usesReversedZBuffer = false;
        SkinnedMeshRenderer r1 = Body("hero", Vector3.zero), r2 = Body("pet", new Vector3(2, 0, 0));
        Material shared = r1.sharedMaterials[1];
        var sun = new GameObject("sun").AddComponent<Light>();
        sun.transform.rotation = Quaternion.Euler(50, 30, 0);
        var agent = new GameObject("shadows").AddComponent<PerObjectShadowAgent>();
        agent.SetQuality(2);
        agent.SetLight(sun);
        agent.depthBias = 0.02f;
        agent.normalBias = 0.03f;
        agent.shadowStrength = 0.7f;
        agent.SetUpRenders(new[] { r1, r2 });
        // SetUpRenders changes per-renderer material instances: the keyword goes on and
        // ShadowCaster goes off for the shadow material only, and the shared material is left as
        // it was.
        Material m1 = r1.materials[1], m2 = r2.materials[1];
        Assert.True(m1.IsKeywordEnabled("_PER_OBJ_SHADOW") && !m1.GetShaderPassEnabled("ShadowCaster"));
        Assert.False(r1.materials[0].IsKeywordEnabled("_PER_OBJ_SHADOW"));
        Assert.False(shared.IsKeywordEnabled("_PER_OBJ_SHADOW"));

        EngineLoop.Tick(0.1f);

        // At quality 2 on mobile, one temporary 128-pixel texture is held and published as the
        // shadow map.
        RenderTexture rt = Assert.Single(RenderTexture.heldTemporaries);
        Assert.Equal(128, rt.width);
        Assert.Same(rt, Shader.GetGlobalTexture("_PerObjectShadowmapTexture"));
        var draws = ScriptableRenderContext.lastFrame.draws;
        // Each renderer is drawn into that texture with its own material instance, submesh 1, and
        // pass 1, the ShadowCaster entry.
        Assert.Equal(new Renderer[] { r1, r2 }, draws.Select(d => d.renderer));
        Assert.Equal(new[] { m1, m2 }, draws.Select(d => d.material));
        Assert.All(draws, d => Assert.True(d.target == rt && d.submeshIndex == 1 && d.shaderPass == 1));

        // The two boxes span (-0.5..2.5, -1..1, -0.5..0.5): centre (1, 0, 0), the camera sqrt(14) back along the light.
        var centre = new Vector3(1, 0, 0);
        Vector3 right = sun.transform.rotation * Vector3.right;
        Matrix4x4 shadow = Shader.GetGlobalMatrix("_PerObjectWorldToShadow");
        Vector3 mid = shadow.MultiplyPoint(centre);
        Eq(new Vector3(0.5f, 0.5f, mid.z), mid);
        // Half extents (1.5, 1, 0.5) give a bounding radius of sqrt(3.5). The projection maps the
        // centre to uv (0.5, 0.5) and a point one radius along the light's right to u = 1;
        // sqrt(14) is twice that radius.
        Eq(new Vector3(1, 0.5f, mid.z), shadow.MultiplyPoint(centre + right * Mathf.Sqrt(3.5f)));
        Eq(new Vector3(0, 0, -Mathf.Sqrt(14)), draws[0].view.MultiplyPoint(centre));
        // The shadow matrix depth is clip depth remapped from -1..1 to 0..1.
        Assert.Equal(mid.z, 0.5f * (draws[0].projection * draws[0].view).MultiplyPoint(centre).z + 0.5f, 4);
        // Depth and normal bias are stored negated in x and y.
        Eq(new Vector4(-0.02f, -0.03f, 0, 0), Shader.GetGlobalVector("_PerObjectShadowBias"));
        Eq((Vector4)(-sun.transform.forward), Shader.GetGlobalVector("_PerObjectLightDirection"));
        Eq(new Vector4(0.7f, 1, 0, 0), Shader.GetGlobalVector("_PerObjectShadowParams"));
        Eq(new Vector4(1 / 128f, 1 / 128f, 128, 128), Shader.GetGlobalVector("_PerObjShadowmapSize"));
        // Soft-shadow sample offsets are half a texel, 1/256, toward each corner.
        Eq(new Vector4(-1 / 256f, -1 / 256f, 0, 0), Shader.GetGlobalVector("_PerObjShadowOffset0"));
        Eq(new Vector4(1 / 256f, 1 / 256f, 0, 0), Shader.GetGlobalVector("_PerObjShadowOffset3"));

        SystemInfo.usesReversedZBuffer = true;
        agent.isSoftShadow = false;
        EngineLoop.Tick(0.1f);
        // With reversed Z the shadow depth is flipped to 1 - z. With soft shadows off, the size
        // and offset vectors are not sent and the params' y becomes 0.
        Assert.Equal(1 - mid.z, Shader.GetGlobalMatrix("_PerObjectWorldToShadow").MultiplyPoint(centre).z, 4);
        Assert.False(SetsVector("_PerObjShadowmapSize") || SetsVector("_PerObjShadowOffset0"));
        Eq(new Vector4(0.7f, 0, 0, 0), Shader.GetGlobalVector("_PerObjectShadowParams"));

        agent.CleanUpRenders(new[] { r1 });
        // Cleanup undoes SetUpRenders for the listed renderer at once, and the next frame draws
        // only r2.
        Assert.True(!m1.IsKeywordEnabled("_PER_OBJ_SHADOW") && m1.GetShaderPassEnabled("ShadowCaster"));
        EngineLoop.Tick(0.1f);
        Assert.Equal(new Renderer[] { r2 }, ScriptableRenderContext.lastFrame.draws.Select(d => d.renderer));

        // Destroying the agent restores the remaining renderer and releases the texture within one
        // frame; from the frame after, nothing is drawn.
        UnityEngine.Object.Destroy(agent.gameObject);
        EngineLoop.Tick(0.1f);
        Assert.True(!m2.IsKeywordEnabled("_PER_OBJ_SHADOW") && m2.GetShaderPassEnabled("ShadowCaster"));
        Assert.Empty(RenderTexture.heldTemporaries);
        EngineLoop.Tick(0.1f);
        Assert.Empty(ScriptableRenderContext.lastFrame.draws);
    }

    [Fact]
    public void ShadowAgentDrawsAndRestoresEachSubmeshWithAShadowPass()
    {
        var r = Body("hero", Vector3.zero);
        r.sharedMaterials = new[] { new Material(new Shader("Lit", "ShadowCaster")), new Material(new Shader("Lit", "ShadowCaster")) };
        var agent = new GameObject("shadows").AddComponent<PerObjectShadowAgent>();
        agent.SetQuality(2);
        agent.SetLight(new GameObject("sun").AddComponent<Light>());
        agent.SetUpRenders(new[] { r });
        EngineLoop.Tick(0.1f);
        // When every material has a shadow pass, each submesh is drawn, in index order.
        Assert.Equal(new[] { 0, 1 }, ScriptableRenderContext.lastFrame.draws.Select(d => d.submeshIndex));

        agent.CleanUpRenders(new[] { r });
        Assert.All(r.materials, m => Assert.True(m.GetShaderPassEnabled("ShadowCaster")));
    }

    [Fact]
    public void ShadowAgentAtQualityOneRegistersNothing()
    {
        var r = Body("hero", Vector3.zero);
        var agent = new GameObject("shadows").AddComponent<PerObjectShadowAgent>();
        agent.SetLight(new GameObject("sun").AddComponent<Light>());
        agent.SetUpRenders(new[] { r });
        // At the default quality SetUpRenders registers nothing, and raising the quality
        // afterwards does not pick up the renderer.
        EngineLoop.Tick(0.1f);
        agent.SetQuality(2);
        EngineLoop.Tick(0.1f);

        Assert.Empty(ScriptableRenderContext.lastFrame.draws);
        Assert.False(r.sharedMaterials[1].IsKeywordEnabled("_PER_OBJ_SHADOW"));
    }

    [Fact]
    public void WorldRectComesFromPositionPivotAndScaleAndOverlaps()
    {
        var canvas = new GameObject("canvas").transform;
        canvas.localScale = new Vector3(2, 2, 1);
        RectTransform Rect(Vector3 position, Vector2 size, Vector2 pivot, float scaleX = 1)
        {
            var rt = (RectTransform)new GameObject("rect", typeof(RectTransform)).transform;
            rt.SetParent(canvas, false);
            rt.position = position;
            rt.localScale = new Vector3(scaleX, 1, 1);
            rt.sizeDelta = size;
            rt.pivot = pivot;
            return rt;
        }
        var panel = Rect(new Vector3(10, 20, 0), new Vector2(100, 50), new Vector2(0, 1));
        // The canvas scale of 2 doubles the size to 200 × 100; pivot (0, 1) puts the top edge at y
        // 20, so the rect runs from y -80.
        Assert.Equal(new Rect(10, -80, 200, 100), panel.WorldRectEx());
        var near = Rect(new Vector3(150, 0, 0), new Vector2(20, 20), new Vector2(0.5f, 0.5f));
        var far = Rect(new Vector3(300, 0, 0), new Vector2(20, 20), new Vector2(0.5f, 0.5f));
        // near spans x 130..170 and y -20..20, inside the panel's x 10..210 and y -80..20; far
        // starts at x 290.
        Assert.True(panel.OverlapsEx(near));
        Assert.False(panel.OverlapsEx(far));
        var mirrored = Rect(new Vector3(230, 0, 0), new Vector2(20, 20), new Vector2(0, 0.5f), -1);
        // A negative x scale gives width -40, so the rect runs from x 230 down to 190.
        Assert.Equal(-40f, mirrored.WorldRectEx().width);
        // The inverted rect only overlaps when inverse rects are allowed, which normalises it to x
        // 190..230.
        Assert.False(panel.OverlapsEx(mirrored, false));
        Assert.True(panel.OverlapsEx(mirrored, true));
    }

    [Fact]
    public void SceneObjItemKeepsItsObjectAndTransformFromAwake()
    {
        var tree = new GameObject("tree");
        tree.SetActive(false);
        var item = tree.AddComponent<SceneObjItem>();
        // Added while inactive, the item has not run Awake yet, so SelfGo is still null until the
        // object is activated.
        Assert.Null(item.SelfGo);
        tree.SetActive(true);
        Assert.Same(tree, item.SelfGo);
        Assert.Same(tree.transform, item.SelfTrans);
    }
}
