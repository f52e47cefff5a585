/*
 * Draws SpriteFrame objects through a SpriteBatch it is given. Every method applies the same two
 * corrections before drawing. A frame stored rotated in the atlas is turned back a quarter turn,
 * with its flip direction swapped. A flip mirrors the origin inside the frame's source rectangle,
 * so the pivot stays on the same part of the picture. The methods differ only in the source
 * rectangle and scale they pass on: the whole frame, a non-uniform scale, a top strip, a left
 * strip, or a rectangle the caller supplies. All of them draw at layer depth 0, and the colour
 * defaults to white, which leaves the texture's colours unchanged.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;


namespace OkraglaFortuna
{
    public class SpriteRender
    {
        /// <summary>
        /// A quarter turn in radians, subtracted from the rotation of frames stored rotated.
        /// </summary>
        const float ClockwiseNinetyDegreeRotation = (float)(Math.PI / 2.0f);
        /// <summary>
        /// Not created here; draw calls must fall between the Begin and End that the caller makes
        /// on this batch.
        /// </summary>
        SpriteBatch spriteBatch;
        public SpriteRender(SpriteBatch spriteBatch)
        {
            this.spriteBatch = spriteBatch;
        }
        /// <summary>
        /// Draws the whole frame at a uniform scale, with rotation in radians.
        /// </summary>
        public void Draw(SpriteFrame sprite, Vector2 position, Color? color = null, float rotation = 0.0f, float scale = 1.0f, SpriteEffects spriteEffects = SpriteEffects.None)
        {
            Vector2 origin = sprite.Origin;
            if (sprite.IsRotated)
            {
                // The stored image has its axes swapped, so a horizontal flip on screen becomes a
                // vertical flip of the stored image, and the reverse.
                rotation -= ClockwiseNinetyDegreeRotation;
                switch (spriteEffects)
                {
                    case SpriteEffects.FlipHorizontally: spriteEffects = SpriteEffects.FlipVertically; break;
                    case SpriteEffects.FlipVertically: spriteEffects = SpriteEffects.FlipHorizontally; break;
                }
            }
            // Mirrors the origin on the flipped axis: a width of 40 with origin X 10 gives 30. The
            // combined FlipHorizontally | FlipVertically value matches neither case and leaves the
            // origin unchanged.
            switch (spriteEffects)
            {
                case SpriteEffects.FlipHorizontally: origin.X = sprite.SourceRectangle.Width - origin.X; break;
                case SpriteEffects.FlipVertically: origin.Y = sprite.SourceRectangle.Height - origin.Y; break;
            }
            this.spriteBatch.Draw(
                texture: sprite.Texture,
                position: position,
                sourceRectangle: sprite.SourceRectangle,
                color: color ?? Color.White,
                rotation: rotation,
                origin: origin,
                scale: new Vector2(scale, scale),
                effects: spriteEffects,
                layerDepth: 0.0f);
        }

        /// <summary>
        /// Same as Draw but with separate X and Y scales; for example, (2, 1) doubles only the
        /// width.
        /// </summary>
        public void DrawScale(SpriteFrame sprite, Vector2 position, Vector2 scale, Color? color = null, float rotation = 0.0f, SpriteEffects spriteEffects = SpriteEffects.None)
        {
            Vector2 origin = sprite.Origin;
            if (sprite.IsRotated)
            {
                rotation -= ClockwiseNinetyDegreeRotation;
                switch (spriteEffects)
                {
                    case SpriteEffects.FlipHorizontally: spriteEffects = SpriteEffects.FlipVertically; break;
                    case SpriteEffects.FlipVertically: spriteEffects = SpriteEffects.FlipHorizontally; break;
                }
            }
            switch (spriteEffects)
            {
                case SpriteEffects.FlipHorizontally: origin.X = sprite.SourceRectangle.Width - origin.X; break;
                case SpriteEffects.FlipVertically: origin.Y = sprite.SourceRectangle.Height - origin.Y; break;
            }
            this.spriteBatch.Draw(
                texture: sprite.Texture,
                position: position,
                sourceRectangle: sprite.SourceRectangle,
                color: color ?? Color.White,
                rotation: rotation,
                origin: origin,
                scale: scale,
                effects: spriteEffects,
                layerDepth: 0.0f);
        }

        /// <summary>
        /// Draws only the top rows of the frame's source rectangle, keeping its left and top. The
        /// origin still comes from the full frame, so for an unflipped, unrotated frame the strip
        /// lands exactly where it would in a full draw.
        /// </summary>
        public void DrawTopPart(SpriteFrame sprite, Vector2 position, int height, Color? color = null, float rotation = 0.0f, float scale = 1.0f, SpriteEffects spriteEffects = SpriteEffects.None)
        {
            Vector2 origin = sprite.Origin;
            if (sprite.IsRotated)
            {
                rotation -= ClockwiseNinetyDegreeRotation;
                switch (spriteEffects)
                {
                    case SpriteEffects.FlipHorizontally: spriteEffects = SpriteEffects.FlipVertically; break;
                    case SpriteEffects.FlipVertically: spriteEffects = SpriteEffects.FlipHorizontally; break;
                }
            }
            switch (spriteEffects)
            {
                case SpriteEffects.FlipHorizontally: origin.X = sprite.SourceRectangle.Width - origin.X; break;
                case SpriteEffects.FlipVertically: origin.Y = sprite.SourceRectangle.Height - origin.Y; break;
            }

            Rectangle rect = sprite.SourceRectangle;
            // height is in source pixels and is not clamped; 20 on a frame 64 pixels high keeps
            // its first 20 rows.
            Rectangle srcRect = new Rectangle(rect.Left, rect.Top, rect.Width, height);

            this.spriteBatch.Draw(
                texture: sprite.Texture,
                position: position,
                sourceRectangle: srcRect,
                color: color ?? Color.White,
                rotation: rotation,
                origin: origin,
                scale: new Vector2(scale, scale),
                effects: spriteEffects,
                layerDepth: 0.0f);
        }

        /// <summary>
        /// Like DrawTopPart but keeps the leftmost width pixels. Rectangle is a struct, so changing
        /// rect.Width leaves the frame's own SourceRectangle untouched.
        /// </summary>
        public void DrawLeftPart(SpriteFrame sprite, Vector2 position, int width, Color? color = null, float rotation = 0.0f, float scale = 1.0f, SpriteEffects spriteEffects = SpriteEffects.None)
        {
            Vector2 origin = sprite.Origin;
            if (sprite.IsRotated)
            {
                rotation -= ClockwiseNinetyDegreeRotation;
                switch (spriteEffects)
                {
                    case SpriteEffects.FlipHorizontally: spriteEffects = SpriteEffects.FlipVertically; break;
                    case SpriteEffects.FlipVertically: spriteEffects = SpriteEffects.FlipHorizontally; break;
                }
            }
            switch (spriteEffects)
            {
                case SpriteEffects.FlipHorizontally: origin.X = sprite.SourceRectangle.Width - origin.X; break;
                case SpriteEffects.FlipVertically: origin.Y = sprite.SourceRectangle.Height - origin.Y; break;
            }

            Rectangle rect = sprite.SourceRectangle;
            rect.Width = width;


            this.spriteBatch.Draw(
                texture: sprite.Texture,
                position: position,
                sourceRectangle: rect,
                color: color ?? Color.White,
                rotation: rotation,
                origin: origin,
                scale: new Vector2(scale, scale),
                effects: spriteEffects,
                layerDepth: 0.0f);
        }
        /// <summary>
        /// Draws any region of the frame's texture, given in texture coordinates. Rotation handling
        /// and the origin still come from this frame, so the origin is measured from the given
        /// rectangle's top-left corner.
        /// </summary>
        public void DrawRectangle(SpriteFrame sprite, Rectangle rectangle, Vector2 position, Color? color = null, float rotation = 0.0f, float scale = 1.0f, SpriteEffects spriteEffects = SpriteEffects.None)
        {
            Vector2 origin = sprite.Origin;
            if (sprite.IsRotated)
            {
                rotation -= ClockwiseNinetyDegreeRotation;
                switch (spriteEffects)
                {
                    case SpriteEffects.FlipHorizontally: spriteEffects = SpriteEffects.FlipVertically; break;
                    case SpriteEffects.FlipVertically: spriteEffects = SpriteEffects.FlipHorizontally; break;
                }
            }
            switch (spriteEffects)
            {
                case SpriteEffects.FlipHorizontally: origin.X = sprite.SourceRectangle.Width - origin.X; break;
                case SpriteEffects.FlipVertically: origin.Y = sprite.SourceRectangle.Height - origin.Y; break;
            }
            this.spriteBatch.Draw(
                texture: sprite.Texture,
                position: position,
                sourceRectangle: rectangle,
                color: color ?? Color.White,
                rotation: rotation,
                origin: origin,
                scale: new Vector2(scale, scale),
                effects: spriteEffects,
                layerDepth: 0.0f);
        }
    }
}
