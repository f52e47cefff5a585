/*
 * Draws the game's modal dialogs (a question prompt, an exit confirmation, a no-internet notice
 * and a generic info notice), the intro fade, the main menu and a debug outline of tap areas. Each
 * dialog method draws a background sprite at the virtual screen centre. It then recomputes the
 * button rectangles or positions in screen pixels from Settings.ScreenScale and
 * Settings.ScreenCenterVector, so they follow the current scale on every frame. Dialog text is
 * split on '#' into at most two centred lines. DrawMenu likewise stores the positions of its menu
 * buttons in fields each time it draws.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using static OkraglaFortuna.Tools;

namespace OkraglaFortuna
{
    partial class GameLevel : DrawableGameComponent
    {
        /// <summary>
        /// Draws a two-button question dialog and prints str as one or two centred lines; str must
        /// be non-null because it is split directly. The No rectangle starts 300 scaled units left
        /// of centre and the Ok rectangle 15 units right of it, at slightly different heights. With
        /// ScreenScale 2, No covers X from centre-600 for 600 pixels, and the int casts truncate
        /// any fraction.
        /// </summary>
        void DrawPytanie(SpriteBatch spriteBatch, SpriteRender spriteRender, string str)
        {
            // Virtual coordinates are multiplied by ScreenScale and then shifted by
            // ScreenCenterVector, so the same layout numbers work at any resolution; every
            // position below follows this pattern.
            Vector2 virtualScreenCenter = new Vector2(maxWidth / 2, maxHeight / 2) * Settings.ScreenScale + Settings.ScreenCenterVector;

            spriteRender.DrawScale(buttonsTex.Sprite("rate"), virtualScreenCenter,
                                  new Vector2(Settings.ScreenScale, Settings.ScreenScale), Microsoft.Xna.Framework.Color.White);

            buttonConfirmNo.X = (int)(virtualScreenCenter.X - 300 * Settings.ScreenScale);
            buttonConfirmNo.Y = (int)(virtualScreenCenter.Y + 40 * Settings.ScreenScale);
            buttonConfirmNo.Width = (int)(300 * Settings.ScreenScale);
            buttonConfirmNo.Height = (int)(140 * Settings.ScreenScale);

            buttonConfirmOk.X = (int)(virtualScreenCenter.X + 15 * Settings.ScreenScale);
            buttonConfirmOk.Y = (int)(virtualScreenCenter.Y + 10 * Settings.ScreenScale);
            buttonConfirmOk.Width = (int)(300 * Settings.ScreenScale);
            buttonConfirmOk.Height = (int)(140 * Settings.ScreenScale);

            // Only the first two '#'-separated parts are drawn; a string with no '#' gives one
            // line, and any parts after the second are ignored.
            string[] str_c = str.Split('#');
            Vector2 dim;
            float scale = 0.7f;
            // The measured width is scaled by the same factors used when drawing, so half of it
            // can be subtracted from the centre X. For example, a measured width of 400 with
            // ScreenScale 1 and scale 0.7 gives 280, so the text starts 140 pixels left of centre.
            dim = new Vector2(latoFontBold.MeasureString(str_c[0]).X * Settings.ScreenScale * scale, 0);
            Vector2 center = new Vector2(maxWidth / 2, maxHeight / 2 - 100) * Settings.ScreenScale + Settings.ScreenCenterVector;
            center.X = center.X - dim.X / 2.0f;

            // The origin is zero, so the position is the text's top-left corner; this is why X was
            // shifted by half the width beforehand.
            spriteBatch.DrawString(latoFontBold, str_c[0], center, Microsoft.Xna.Framework.Color.White, 0,
                                new Vector2(0, 0.0f), Settings.ScreenScale * scale, SpriteEffects.None, 1);
            if (str_c.Length > 1)
            {
                dim = new Vector2(latoFontBold.MeasureString(str_c[1]).X * Settings.ScreenScale * scale, 0);
                // The second line sits 50 virtual units below the first, which is at maxHeight/2 -
                // 100.
                center = new Vector2(maxWidth / 2, maxHeight / 2 - 50) * Settings.ScreenScale + Settings.ScreenCenterVector;
                center.X = center.X - dim.X / 2.0f;

                spriteBatch.DrawString(latoFontBold, str_c[1], center, Microsoft.Xna.Framework.Color.White, 0,
                                    new Vector2(0, 0.0f), Settings.ScreenScale * scale, SpriteEffects.None, 1);
            }

        }

        /// <summary>
        /// Draws the exit dialog with its No and Ok rectangles and a third rectangle, buttonAli, in
        /// the upper part of the panel. It also draws an extra image whose top-left position is
        /// kept in buttonMilion.
        /// </summary>
        void DrawExitConfirm(SpriteBatch spriteBatch, SpriteRender spriteRender)
        {

            Vector2 virtualScreenCenter = new Vector2(maxWidth / 2, maxHeight / 2) * Settings.ScreenScale + Settings.ScreenCenterVector;

            spriteRender.DrawScale(buttonsTex.Sprite("exit2"), virtualScreenCenter,
                                  new Vector2(Settings.ScreenScale, Settings.ScreenScale), Microsoft.Xna.Framework.Color.White);


            // These offsets and sizes differ from DrawPytanie's, matching the "exit2" background
            // rather than "rate".
            buttonConfirmNo.X = (int)(virtualScreenCenter.X - 281 * Settings.ScreenScale);
            buttonConfirmNo.Y = (int)(virtualScreenCenter.Y + 128 * Settings.ScreenScale);
            buttonConfirmNo.Width = (int)(252 * Settings.ScreenScale);
            buttonConfirmNo.Height = (int)(124 * Settings.ScreenScale);

            buttonConfirmOk.X = (int)(virtualScreenCenter.X + 7 * Settings.ScreenScale);
            buttonConfirmOk.Y = (int)(virtualScreenCenter.Y + 100 * Settings.ScreenScale);
            buttonConfirmOk.Width = (int)(252 * Settings.ScreenScale);
            buttonConfirmOk.Height = (int)(124 * Settings.ScreenScale);

            buttonAli.X = (int)(virtualScreenCenter.X - 207 * Settings.ScreenScale);
            buttonAli.Y = (int)(virtualScreenCenter.Y - 225 * Settings.ScreenScale);
            buttonAli.Width = (int)(450 * Settings.ScreenScale);
            buttonAli.Height = (int)(210 * Settings.ScreenScale);

            // The sprite name is "rekkk" only when language is exactly "pl"; every other language
            // uses "rekk".
            string image_name = "rekk";
            if (language == "pl")
            {
                image_name = "rekkk";
            }

            // buttonMilion stores the same position the image is drawn at, 202 and 222 scaled
            // units up and left of centre, close to the buttonAli rectangle's corner.
            buttonMilion = virtualScreenCenter + new Vector2(-202 * Settings.ScreenScale, -222 * Settings.ScreenScale);

            // The image is drawn at 0.82 of the current screen scale.
            spriteRender.DrawScale(opcjeTex.Sprite(image_name), buttonMilion,
                                  new Vector2(Settings.ScreenScale * 0.82f, Settings.ScreenScale * 0.82f), Microsoft.Xna.Framework.Color.White);

        }

        /// <summary>
        /// Shows a single-button notice using the "internet" background, with lng_no_internet_panel
        /// split into at most two centred lines at text scale 0.7. Only buttonConfirmOk is
        /// repositioned here; buttonConfirmNo keeps whatever values it was last given.
        /// </summary>
        void DrawInternetConfirm(SpriteBatch spriteBatch, SpriteRender spriteRender)
        {
            Vector2 virtualScreenCenter = new Vector2(maxWidth / 2, maxHeight / 2) * Settings.ScreenScale + Settings.ScreenCenterVector;

            spriteRender.DrawScale(buttonsTex.Sprite("internet"), virtualScreenCenter,
                                  new Vector2(Settings.ScreenScale, Settings.ScreenScale), Microsoft.Xna.Framework.Color.White);


            buttonConfirmOk.X = (int)(virtualScreenCenter.X + 15 * Settings.ScreenScale);
            buttonConfirmOk.Y = (int)(virtualScreenCenter.Y + 45 * Settings.ScreenScale);
            buttonConfirmOk.Width = (int)(300 * Settings.ScreenScale);
            buttonConfirmOk.Height = (int)(140 * Settings.ScreenScale);


            // lng_no_internet_panel must be non-null; as in DrawPytanie, only the first two '#'
            // parts are shown.
            string[] str_c = lng_no_internet_panel.Split('#');
            Vector2 dim;
            float scale = 0.7f;
            dim = new Vector2(latoFontBold.MeasureString(str_c[0]).X * Settings.ScreenScale * scale, 0);
            Vector2 center = new Vector2(maxWidth / 2, maxHeight / 2 - 100) * Settings.ScreenScale + Settings.ScreenCenterVector;
            center.X = center.X - dim.X / 2.0f;

            spriteBatch.DrawString(latoFontBold, str_c[0], center, Microsoft.Xna.Framework.Color.White, 0,
                                new Vector2(0, 0.0f), Settings.ScreenScale * scale, SpriteEffects.None, 1);
            if (str_c.Length > 1)
            {
                dim = new Vector2(latoFontBold.MeasureString(str_c[1]).X * Settings.ScreenScale * scale, 0);
                center = new Vector2(maxWidth / 2, maxHeight / 2 - 50) * Settings.ScreenScale + Settings.ScreenCenterVector;
                center.X = center.X - dim.X / 2.0f;

                spriteBatch.DrawString(latoFontBold, str_c[1], center, Microsoft.Xna.Framework.Color.White, 0,
                                    new Vector2(0, 0.0f), Settings.ScreenScale * scale, SpriteEffects.None, 1);
            }

        }

        /// <summary>
        /// Same layout as DrawInternetConfirm, but the text comes from the info field and is drawn
        /// at scale 0.6, so longer lines fit on the same panel.
        /// </summary>
        void DrawInfoConfirm(SpriteBatch spriteBatch, SpriteRender spriteRender)
        {
            Vector2 virtualScreenCenter = new Vector2(maxWidth / 2, maxHeight / 2) * Settings.ScreenScale + Settings.ScreenCenterVector;

            spriteRender.DrawScale(buttonsTex.Sprite("internet"), virtualScreenCenter,
                                  new Vector2(Settings.ScreenScale, Settings.ScreenScale), Microsoft.Xna.Framework.Color.White);


            buttonConfirmOk.X = (int)(virtualScreenCenter.X + 15 * Settings.ScreenScale);
            buttonConfirmOk.Y = (int)(virtualScreenCenter.Y + 45 * Settings.ScreenScale);
            buttonConfirmOk.Width = (int)(300 * Settings.ScreenScale);
            buttonConfirmOk.Height = (int)(140 * Settings.ScreenScale);

            string[] str_c = info.Split('#');
            Vector2 dim;
            float scale = 0.6f;
            dim = new Vector2(latoFontBold.MeasureString(str_c[0]).X * Settings.ScreenScale * scale, 0);
            Vector2 center = new Vector2(maxWidth / 2, maxHeight / 2 - 100) * Settings.ScreenScale + Settings.ScreenCenterVector;
            center.X = center.X - dim.X / 2.0f;

            spriteBatch.DrawString(latoFontBold, str_c[0], center, Microsoft.Xna.Framework.Color.White, 0,
                                new Vector2(0, 0.0f), Settings.ScreenScale * scale, SpriteEffects.None, 1);
            if (str_c.Length > 1)
            {
                dim = new Vector2(latoFontBold.MeasureString(str_c[1]).X * Settings.ScreenScale * scale, 0);
                center = new Vector2(maxWidth / 2, maxHeight / 2 - 50) * Settings.ScreenScale + Settings.ScreenCenterVector;
                center.X = center.X - dim.X / 2.0f;

                spriteBatch.DrawString(latoFontBold, str_c[1], center, Microsoft.Xna.Framework.Color.White, 0,
                                    new Vector2(0, 0.0f), Settings.ScreenScale * scale, SpriteEffects.None, 1);
            }
        }
        /// <summary>
        /// Draws the intro logo at ScreenCenterVector (virtual origin 0,0) at twice the screen
        /// scale, then covers it with a black sprite whose transparency comes from mAlphaValue.
        /// </summary>
        void DrawIntro(SpriteBatch spriteBatch, SpriteRender spriteRender)
        {
            Vector2 VirtualScreenCenterZero = new Vector2(0, 0);
            spriteRender.DrawScale(mcgTex.Sprite("logo"), VirtualScreenCenterZero * Settings.ScreenScale + Settings.ScreenCenterVector,
                                   new Vector2(Settings.ScreenScale * 2.0f, Settings.ScreenScale * 2.0f), Microsoft.Xna.Framework.Color.White);

            // The black sprite's scale is the larger of Width/10+1 and Height/10+1, using integer
            // division on the viewport size. A 1080x1920 viewport gives 109 and 193, so 193 is
            // used for both axes.
            float alphaColorScale = base.GraphicsDevice.Viewport.Width / 10 + 1;

            if (alphaColorScale < base.GraphicsDevice.Viewport.Height / 10 + 1)
            {
                alphaColorScale = base.GraphicsDevice.Viewport.Height / 10 + 1;
            }


            // mAlphaValue is clamped to 0..255 before it is used as the colour alpha, so values
            // outside that range cannot wrap the byte channel.
            int alpha = (int)MathHelper.Clamp(mAlphaValue, 0, 255);
            Microsoft.Xna.Framework.Color alphaColor = new Microsoft.Xna.Framework.Color(255, 255, 255, alpha);

            // The overlay is drawn at pixel (0,0) with no centre offset, so it starts at the
            // viewport's corner rather than the virtual screen's.
            spriteRender.DrawScale(mcgTex.Sprite("black"), new Vector2(0.0f, 0.0f) * Settings.ScreenScale,
                                       new Vector2(alphaColorScale, alphaColorScale), alphaColor);
        }

        /// <summary>
        /// Draws the main menu: the background logo, the language flag, the options button, a 2x2
        /// grid of mode buttons with labels, and, under one condition, a rate button. It assigns
        /// buttonOpc, button1 to button4 and sometimes buttonRate from the same numbers used for
        /// drawing.
        /// </summary>
        void DrawMenu(SpriteBatch spriteBatch, SpriteRender spriteRender)
        {

            // The background is scaled by ScreenScaleWidth rather than ScreenScale, so it fills
            // the screen width.
            spriteRender.Draw(menuTex.Sprite("logo2"), new Vector2(0, 0),
                              Microsoft.Xna.Framework.Color.White, 0.0f, Settings.ScreenScaleWidth, SpriteEffects.None);

            // The flag sprite is looked up by the language string itself, so each supported
            // language needs a sprite with that exact name in menuTex.
            spriteRender.DrawScale(menuTex.Sprite(language), new Vector2(45, 45) * Settings.ScreenScale,
                              new Vector2(Settings.ScreenScale, Settings.ScreenScale), Microsoft.Xna.Framework.Color.White);

            // The options button is anchored 62 scaled units from the viewport's right edge, not
            // from the virtual centre, so it stays in the corner when the aspect ratio changes.
            buttonOpc = new Vector2(base.GraphicsDevice.Viewport.Width - 62 * Settings.ScreenScale, 20 * Settings.ScreenScale);
            spriteRender.DrawScale(menuTex.Sprite("c"), buttonOpc,
                              new Vector2(Settings.ScreenScale, Settings.ScreenScale), Microsoft.Xna.Framework.Color.White);

            // Columns sit at maxWidth/2 ± maxWidth/6. The first row is 130 virtual units below
            // mid-height, and each label is 110 units below its button.
            float top = maxHeight / 2;

            //***************** POZIOM 1:

            button1 = new Vector2(maxWidth / 2 - maxWidth / 6, top + 130) * Settings.ScreenScale + Settings.ScreenCenterVector;
            spriteRender.DrawScale(menuTex.Sprite("m1"), button1,
                                    new Vector2(Settings.ScreenScale * 0.8f, Settings.ScreenScale * 0.8f), Microsoft.Xna.Framework.Color.White);

            Vector2 dim;
            // Menu labels use text scale 0.4, smaller than the 0.7 used in the dialogs.
            float scale = 0.4f;
            dim = new Vector2(latoFontBold.MeasureString(lng_turniej).X * Settings.ScreenScale * scale, 0);
            Vector2 center = new Vector2(maxWidth / 2 - maxWidth / 6, top + 130 + 110) * Settings.ScreenScale + Settings.ScreenCenterVector;
            center.X = center.X - dim.X / 2.0f;

            spriteBatch.DrawString(latoFontBold, lng_turniej, center, Microsoft.Xna.Framework.Color.White, 0,
                                new Vector2(0, 0.0f), Settings.ScreenScale * scale, SpriteEffects.None, 1);

            //************** POZIOM 2:
            button2 = new Vector2(maxWidth / 2 + maxWidth / 6, top + 130) * Settings.ScreenScale + Settings.ScreenCenterVector;
            spriteRender.DrawScale(menuTex.Sprite("m2"), button2,
                                    new Vector2(Settings.ScreenScale * 0.8f, Settings.ScreenScale * 0.8f), Microsoft.Xna.Framework.Color.White);

            dim = new Vector2(latoFontBold.MeasureString(lng_world).X * Settings.ScreenScale * scale, 0);
            center = new Vector2(maxWidth / 2 + maxWidth / 6, top + 130 + 110) * Settings.ScreenScale + Settings.ScreenCenterVector;
            center.X = center.X - dim.X / 2.0f;

            spriteBatch.DrawString(latoFontBold, lng_world, center, Microsoft.Xna.Framework.Color.White, 0,
                                new Vector2(0, 0.0f), Settings.ScreenScale * scale, SpriteEffects.None, 1);

            //************** POZIOM 3:
            top += 120;

            // top was raised by 120, so this row sits at maxHeight/2 + 420, 290 virtual units
            // below the first row at maxHeight/2 + 130.
            button3 = new Vector2(maxWidth / 2 - maxWidth / 6, top + 300) * Settings.ScreenScale + Settings.ScreenCenterVector;

            dim = new Vector2(latoFontBold.MeasureString(lng_trening).X * Settings.ScreenScale * scale, 0);
            center = new Vector2(maxWidth / 2 - maxWidth / 6, top + 300 + 110) * Settings.ScreenScale + Settings.ScreenCenterVector;
            center.X = center.X - dim.X / 2.0f;

            spriteRender.DrawScale(menuTex.Sprite("m3"), button3,
                                    new Vector2(Settings.ScreenScale * 0.8f, Settings.ScreenScale * 0.8f), Microsoft.Xna.Framework.Color.White);

            spriteBatch.DrawString(latoFontBold, lng_trening, center, Microsoft.Xna.Framework.Color.White, 0,
                                    new Vector2(0, 0.0f), Settings.ScreenScale * scale, SpriteEffects.None, 1);

            button4 = new Vector2(maxWidth / 2 + maxWidth / 6, top + 300) * Settings.ScreenScale + Settings.ScreenCenterVector;

            dim = new Vector2(latoFontBold.MeasureString(lng_rywalizacja).X * Settings.ScreenScale * scale, 0);
            center = new Vector2(maxWidth / 2 + maxWidth / 6, top + 300 + 110) * Settings.ScreenScale + Settings.ScreenCenterVector;
            center.X = center.X - dim.X / 2.0f;

            spriteRender.DrawScale(menuTex.Sprite("m4"), button4,
                                    new Vector2(Settings.ScreenScale * 0.8f, Settings.ScreenScale * 0.8f), Microsoft.Xna.Framework.Color.White);

            spriteBatch.DrawString(latoFontBold, lng_rywalizacja, center, Microsoft.Xna.Framework.Color.White, 0,
                                    new Vector2(0, 0.0f), Settings.ScreenScale * scale, SpriteEffects.None, 1);


            // The rate button appears only when heroAttr.ktGra exceeds 7 and heroAttr.dOpinia is
            // 0. When it is hidden, buttonRate is not assigned here and keeps its previous value.
            if (heroAttr.ktGra > 7 && heroAttr.dOpinia == 0)
            {
                // X is 205 scaled units from the right edge; Y is 300 scaled units above button2,
                // so it follows the grid when the layout moves.
                buttonRate = new Vector2(base.GraphicsDevice.Viewport.Width - 205 * Settings.ScreenScale, button2.Y - 300 * Settings.ScreenScale);
                string image_name = "rate_pl";
                // Unlike the exit dialog, the default here is the Polish sprite, and every
                // non-"pl" language uses "rate_en".
                if (language != "pl")
                {
                    image_name = "rate_en";
                }
                spriteRender.DrawScale(bravoTex.Sprite(image_name), buttonRate,
                                                   new Vector2(Settings.ScreenScale, Settings.ScreenScale), Microsoft.Xna.Framework.Color.White);
            }
        }



        /// <summary>
        /// Outlines each rectangle in drawTapArea by stamping the "t" sprite every 2 pixels along
        /// its edges, in raw pixel coordinates with no scaling or centre offset.
        /// </summary>
        void DrawTapArea(SpriteRender spriteRender)
        {
            for (int i = 0; i < drawTapArea.Count; i++)
            {
                Rectangle area = drawTapArea[i];
                // Top and bottom edges: a width of 10 gives k = 0, 2, 4, 6, 8, so five stamps on
                // each edge. The bottom edge is drawn at Y + Height.
                for (int k = 0; k < area.Width; k = k + 2)
                {
                    spriteRender.Draw(buttonsTex.Sprite("t"), new Vector2(area.X + k, area.Y), Microsoft.Xna.Framework.Color.White);
                    spriteRender.Draw(buttonsTex.Sprite("t"), new Vector2(area.X + k, area.Y + area.Height), Microsoft.Xna.Framework.Color.White);
                }
                // Left and right edges use the same 2-pixel step; the right edge is at X + Width.
                // An empty rectangle draws nothing.
                for (int k = 0; k < area.Height; k = k + 2)
                {
                    spriteRender.Draw(buttonsTex.Sprite("t"), new Vector2(area.X, area.Y + k), Microsoft.Xna.Framework.Color.White);
                    spriteRender.Draw(buttonsTex.Sprite("t"), new Vector2(area.X + area.Width, area.Y + k), Microsoft.Xna.Framework.Color.White);
                }
            }
        }

    }
}
