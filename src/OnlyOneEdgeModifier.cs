using UnityEngine;
using UnityEngine.UI.ProceduralImage;
/// <summary>
/// Allows setting corners of one image edge.
/// </summary>
[ModifierID("Only One Edge")]
public class OnlyOneEdgeModifier : ProceduralImageModifier
{
    /// <summary>
    /// Specifies edge that gets rounded corners.
    /// </summary>
    public enum ProceduralImageEdge
    {
        Top,
        Bottom,
        Left,
        Right
    }

    [SerializeField]
    private float radius;

    [SerializeField]
    private ProceduralImageEdge side;

    /// <summary>
    /// Diameter of the corners.
    /// </summary>
    public float Radius { get { return radius; } set { radius = value; } }

    /// <summary>
    /// Edge on which to apply rounded corners.
    /// </summary>
    public ProceduralImageEdge Side { get { return side; } set { side = value; } }

    /// <summary>
    /// The vector order is x top-left, y top-right, z bottom-right, w bottom-left, so each edge
    /// sets its two corners. The default case only catches values cast outside the enum and gives
    /// square corners.
    /// </summary>
    public override Vector4 CalculateRadius(Rect imageRect)
    {
        switch (side)
        {
            case ProceduralImageEdge.Top: return new Vector4(radius, radius, 0, 0);
            case ProceduralImageEdge.Right: return new Vector4(0, radius, radius, 0);
            case ProceduralImageEdge.Bottom: return new Vector4(0, 0, radius, radius);
            case ProceduralImageEdge.Left: return new Vector4(radius, 0, 0, radius);
            default: return Vector4.zero;
        }
    }
}
