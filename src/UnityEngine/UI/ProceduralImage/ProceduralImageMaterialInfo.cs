using UnityEngine;
namespace UnityEngine.UI.ProceduralImage
{
    /// <summary>
    /// Should only be used from within a <see cref="ProceduralImageModifier"/> to retrive context
    /// about the image that is getting rendered. 
    /// </summary>
    public struct ProceduralImageMaterialInfo
    {
        /// <summary>
        /// The width of the image that is getting rendered.
        /// </summary>
        public float width;
        /// <summary>
        /// The height of the image that is getting rendered.
        /// </summary>
        public float height;
        /// <summary>
        /// How big is a pixel size in the units used for rendering. It equals 1/pixelWorldUnits
        /// where pixelWorldUnits is developer specified and needed for shader calculations.
        /// </summary>
        public float pixelWorldScale;
        /// <summary>
        /// The rounded corners (Top left, top right, bottom right, bottom left).
        /// </summary>
        public Vector4 radius;
        /// <summary>
        /// The border width. 
        /// </summary>
        public float borderWidth;

        /// <summary>
        /// Stores the values as given, with no clamping. A pixelWorldUnits of 100 gives
        /// pixelWorldScale 0.01. Radius order: x top-left, y top-right, z bottom-right, w
        /// bottom-left.
        /// </summary>
        public ProceduralImageMaterialInfo(float width, float height, float pixelWorldScale, Vector4 radius, float borderWidth)
        {
            this.width = width;
            this.height = height;
            this.pixelWorldScale = pixelWorldScale;
            this.radius = radius;
            this.borderWidth = borderWidth;
        }

        /// <summary>
        /// Short form for logs.
        /// </summary>
        public override string ToString()
        {
            return string.Format("width:{0},height:{1},pws:{2},radius:{3},bw:{4}", width, height, pixelWorldScale, radius, borderWidth);
        }
    }
}
