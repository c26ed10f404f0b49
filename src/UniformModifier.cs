using UnityEngine;
using UnityEngine.UI.ProceduralImage;

/// <summary>
/// Sets corners to exactly same diameter.
/// </summary>
[ModifierID("Uniform")]
public class UniformModifier : ProceduralImageModifier
{
    [SerializeField]
    private float radius;

    /// <summary>
    /// Diameter of the corners.
    /// </summary>
    public float Radius { get { return radius; } set { radius = value; } }

    /// <summary>
    /// The same value goes on all four corners whatever the rect size, so large values are not
    /// limited.
    /// </summary>
    public override Vector4 CalculateRadius(Rect imageRect)
    {
        float r = radius;
        return new Vector4(r, r, r, r);
    }
}
