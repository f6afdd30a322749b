// Stand-in for Unity's rendering enums FilterMode, RenderingPath, CameraClearFlags, DepthTextureMode,
// RenderBufferLoadAction and RenderBufferStoreAction (engine stand-in, not Unity's code).
using System;

namespace UnityEngine
{
    public enum FilterMode
    {
        Point = 0,
        Bilinear = 1,
        Trilinear = 2
    }

    public enum RenderingPath
    {
        UsePlayerSettings = -1,
        Forward = 1
    }

    public enum CameraClearFlags
    {
        Skybox = 1,
        SolidColor = 2,
        Depth = 3,
        Nothing = 4
    }

    [Flags]
    public enum DepthTextureMode
    {
        None = 0,
        Depth = 1
    }
}

namespace UnityEngine.Rendering
{
    public enum RenderBufferLoadAction
    {
        Load = 0,
        Clear = 1,
        DontCare = 2
    }

    public enum RenderBufferStoreAction
    {
        Store = 0,
        DontCare = 3
    }
}
