/*
 * Runs in edit mode too, and every frame pushes directional light direction, tint, intensity and
 * height-fog settings as global shader values, with a second set for dragon map materials.
 * OnEnable and OnDisable keep the static GlobalAccess pointing at the enabled instance. setZero
 * and setOver write the same _Radius and _SmoothEdge globals that an active DragonChangeColor
 * rewrites in its own Update.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(Light))]
public class DragonRenderAgent : MonoBehaviour
{
    /// <summary>
    /// The last instance enabled wins, and disabling any instance sets this to null, even if
    /// another one is still enabled.
    /// </summary>
    public static DragonRenderAgent GlobalAccess;

    //Dir Light
    [Header("Basic Setting")]
    public Color tintColor = Color.white;
    [Range(0.01f, 3f)]
    public float Intensity = 1f;

    //Y包雾
    [Header("Y - Fog Settings")]
    [Range(-32f, 32f)]
    public float yFogStart = -32;
    [Range(-32f, 32f)]
    public float yFogEnd = 32;
    public Color yFogColor = Color.white;
    [Range(0f, 1f)]
    public float yFogFactor;

    //Dragon Map Clips
    [Header("DragonMap Setting")]
    public Color tintColorDragon = Color.white;
    [Range(0.01f, 3f)]
    public float IntensityDragon = 1f;

    //Y包雾
    [Header("Y - Fog Settings")]
    [Range(-32f, 32f)]
    public float yFogStartDragon = -32;
    [Range(-32f, 32f)]
    public float yFogEndDragon = 32;
    public Color yFogColorDragon = Color.white;
    [Range(0f, 1f)]
    public float yFogFactorDragon;

    //Private
    private Light _dirLight;

    void Start()
    {
        _dirLight = GetComponent<Light>();
    }

    void OnEnable()
    {
        GlobalAccess = this;
    }

    void OnDisable()
    {
        GlobalAccess = null;
    }

    void Update()
    {
        // Taken from transform.forward, so rotating this object turns the light direction seen by
        // shaders.
        Shader.SetGlobalVector("_G_DirLight_Dir", transform.forward);
        Shader.SetGlobalVector("_G_DirLight_Color", tintColor);
        Shader.SetGlobalFloat("_G_DirLight_Intensity", Intensity);
        Shader.SetGlobalVector("_G_Fog_Color", yFogColor);
        // Packs the fog start into x, the fog end into y, and the factor into w, with z fixed at
        // 0.
        Shader.SetGlobalVector("_G_FogParams", new Vector4(yFogStart, yFogEnd, 0, yFogFactor));

        Shader.SetGlobalVector("_G_DirLight_Color_Dragon", tintColorDragon);
        Shader.SetGlobalFloat("_G_DirLight_Intensity_Dragon", IntensityDragon);
        Shader.SetGlobalVector("_G_Fog_Color_Dragon", yFogColorDragon);
        Shader.SetGlobalVector("_G_FogParams_Dragon", new Vector4(yFogStartDragon, yFogEndDragon, 0, yFogFactorDragon));
    }

    /// <summary>
    /// Sets both globals to 0.
    /// </summary>
    public static void setZero()
    {
        Shader.SetGlobalFloat("_Radius", 0);
        Shader.SetGlobalFloat("_SmoothEdge", 0);
    }

    /// <summary>
    /// Sets fixed values of 5 for the radius and 100 for the edge.
    /// </summary>
    public static void setOver()
    {
        Shader.SetGlobalFloat("_Radius", 5);
        Shader.SetGlobalFloat("_SmoothEdge", 100);
    }
}
