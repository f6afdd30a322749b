/*
 * Extension methods that build a world-space, axis-aligned Rect for a RectTransform and test two
 * such rects for overlap.
 */
using UnityEngine;
public static class RectTransformEx
    {
    public static float transformScalce = 0.01333333f;
    /// <summary>
    /// Converts both transforms with WorldRectEx and lets Rect.Overlaps do the test, so lossy scale
    /// and pivot are taken into account.
    /// </summary>
    public static bool OverlapsEx(this RectTransform a, RectTransform b)
    {
        return a.WorldRectEx().Overlaps(b.WorldRectEx());
    }

    /// <summary>
    /// allowInverse is passed on to Rect.Overlaps, which then also accepts rects with negative
    /// width or height, as a negative lossy scale produces.
    /// </summary>
    public static bool OverlapsEx(this RectTransform a, RectTransform b, bool allowInverse)
    {
        return a.WorldRectEx().Overlaps(b.WorldRectEx(), allowInverse);
    }

    public static Rect  WorldRectEx(this RectTransform rectTransform)
    {
        // Local rect size times lossy scale gives the size in world units: a 200-wide rect under a
        // total scale of 0.5 is 100 wide.
        var width = rectTransform.rect.width * rectTransform.lossyScale.x;
        var height = rectTransform.rect.height * rectTransform.lossyScale.y;
        var currentObjPosition = rectTransform.position;
        // The pivot sits at the world position, so the minimum corner is moved back by pivot times
        // size: position x 10, width 100 and pivot 0.5 give xMin -40.
        return new Rect(currentObjPosition.x - width * rectTransform.pivot.x,currentObjPosition.y - height * rectTransform.pivot.y, width, height);
    }
}
