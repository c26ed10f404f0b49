/*
 * Lazily creates one 1x1 white sprite on the first Get call and returns that cached instance
 * afterwards.
 */
using UnityEngine;

public static class EmptySprite
{
    private static Sprite instance;

    public static Sprite Get()
    {
        if (instance == null)
        {
            instance = OnePixelWhiteSprite();
        }
        return instance;
    }

    private static Sprite OnePixelWhiteSprite()
    {
        Texture2D texture = new Texture2D(1, 1);
        texture.SetPixel(0, 0, Color.white);
        texture.Apply();

        // Pivot (0, 0) is the bottom-left corner.
        return Sprite.Create(texture, new Rect(0, 0, 1, 1), new Vector2(0, 0));
    }
}
