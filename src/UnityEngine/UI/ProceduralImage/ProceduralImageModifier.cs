using UnityEngine;
namespace UnityEngine.UI.ProceduralImage
{
    /// <summary>
    /// Abstract base class for modifiers.
    /// </summary>
    [DisallowMultipleComponent]
    public abstract class ProceduralImageModifier : MonoBehaviour
    {
        /// <summary>
        /// Calculates corner radiuses.
        /// </summary>
        /// <returns>radius of the coreners. x-top left, y-top right, z-bottom right, w-bottom left</returns>
        public abstract Vector4 CalculateRadius(Rect imageRect);
    }
}
