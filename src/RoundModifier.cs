using UnityEngine;
using UnityEngine.UI.ProceduralImage;

/// <summary>
/// Sets rounded corners that form circle on each side.
/// </summary>
[ModifierID("Round")]
public class RoundModifier : ProceduralImageModifier
{
    public override Vector4 CalculateRadius(Rect imageRect)
    {
        // Half the shorter side makes the ends full semicircles, e.g. a 200x80 rect gives 40.
        float r = Mathf.Min(imageRect.width, imageRect.height) * 0.5f;
        return new Vector4(r, r, r, r);
    }
}
