/*
 * Holds one frame of a texture atlas: its source rectangle, logical size, rotation flag, and a
 * drawing origin worked out from a fractional pivot.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace OkraglaFortuna
{
    public class SpriteFrame
    {
        public SpriteFrame(Texture2D texture, Rectangle sourceRect, Vector2 size, Vector2 pivotPoint, bool isRotated)
        {
            Texture = texture;
            SourceRectangle = sourceRect;
            Size = size;
            // Rotated frames swap the pivot axes. Example: pivot (0.5, 0.25) on a 40×20 source
            // gives origin (30, 10) when rotated and (20, 5) when not.
            Origin = isRotated ? new Vector2(sourceRect.Width * (1.0f - pivotPoint.Y), sourceRect.Height * pivotPoint.X) : new Vector2(sourceRect.Width * pivotPoint.X, sourceRect.Height * pivotPoint.Y);
            IsRotated = isRotated;
        }
        public Texture2D Texture { get; private set; }

        public Rectangle SourceRectangle { get; private set; }

        public Vector2 Size { get; private set; }

        public bool IsRotated { get; private set; }

        public Vector2 Origin { get; private set; }
    }
}
