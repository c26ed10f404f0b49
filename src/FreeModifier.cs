using UnityEngine;
using UnityEngine.UI.ProceduralImage;

/// <summary>
/// A modifier that allows free control over radius of all corners.
/// </summary>
[ModifierID("Free")]
public class FreeModifier : ProceduralImageModifier
{
    [SerializeField]
    private Vector4 radius;
    /// <summary>
    /// Radius of the corners
    /// </summary>
    public Vector4 Radius { get { return radius; } set { radius = value; } }

    /// <summary>
    /// Ignores the rect, so corners get the stored values even when these exceed half its size.
    /// </summary>
    public override Vector4 CalculateRadius(Rect imageRect)
    {
        return radius;
    }
}
