/// <summary>
/// Plain data record for one lightmapping group: texel resolution per unit, ID, integer render,
/// direction and atlas-packer modes, subsurface scattering colour and sample settings, shadow bias,
/// and a parent group name.
/// </summary>
public struct BakeryLightmapGroupPlain
{
    public string name; // lightmapping group
    public int resolution; // lightmap group texel resolution (per unit)
    public int id; // lightmap group ID
    public int renderMode;
    public int renderDirMode;
    public int atlasPacker;
    public bool vertexBake;
    public bool containsTerrains;
    public bool probes;
    public bool isImplicit;
    public bool computeSSS;
    public int sssSamples;
    public float sssDensity;
    public float sssR, sssG, sssB;
    public float fakeShadowBias;

    public bool transparentSelfShadow;
    public bool flipNormal;

    public string parentName;
}
