using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace OkraglaFortuna
{
    partial class GameLevel : DrawableGameComponent
    {
        /// <summary>
        /// Language codes in the order of the language screen's buttons; Lokalizacja handles each.
        /// </summary>
        static readonly string[] jezyki = { "pl", "bg", "cs", "da", "de", "el", "en", "es", "fi", "hr", "hu", "it", "pt", "ro", "ru", "sk", "tr" };

        /// <summary>
        /// Draws one line of text centred on x at the given design position.
        /// </summary>
        void DrawTextCenter(SpriteBatch spriteBatch, SpriteFont font, string text, float x, float y, float scale, Color color)
        {
            float width = font.MeasureString(text).X * Settings.ScreenScale * scale;
            Vector2 pos = new Vector2(x, y) * Settings.ScreenScale + Settings.ScreenCenterVector;
            pos.X = pos.X - width / 2.0f;
            spriteBatch.DrawString(font, text, pos, color, 0, new Vector2(0, 0.0f), Settings.ScreenScale * scale, SpriteEffects.None, 1);
        }

        /// <summary>
        /// Darkens the menu under the options and language screens and draws their close button.
        /// </summary>
        void DrawOpcjeTlo(SpriteBatch spriteBatch, SpriteRender spriteRender, string title)
        {
            float alphaColorScale = System.Math.Max(base.GraphicsDevice.Viewport.Width, base.GraphicsDevice.Viewport.Height) / 10 + 1;
            spriteRender.DrawScale(mcgTex.Sprite("black"), new Vector2(0.0f, 0.0f),
                                   new Vector2(alphaColorScale, alphaColorScale), new Color(255, 255, 255, 220));

            buttonOpExit = new Vector2(610, 40) * Settings.ScreenScale + Settings.ScreenCenterVector;
            spriteRender.DrawScale(opcjeTex.Sprite("op0"), buttonOpExit, new Vector2(opcScale, opcScale), Color.White);

            DrawTextCenter(spriteBatch, latoFontBold, title, maxWidth / 2, 130, 0.8f, Color.White);
        }

        /// <summary>
        /// Options screen: sound effects and music (dimmed when off), nick and avatar, language,
        /// rating, privacy policy and the other game's image. Sets the positions AkcjaMainMenu
        /// tests.
        /// </summary>
        void DrawOpcje(SpriteBatch spriteBatch, SpriteRender spriteRender)
        {
            DrawOpcjeTlo(spriteBatch, spriteRender, lng_options);

            Vector2 skala = new Vector2(opcScale, opcScale);
            Color wylaczone = new Color(90, 90, 90, 255);

            buttonSfx = new Vector2(110, 240) * Settings.ScreenScale + Settings.ScreenCenterVector;
            spriteRender.DrawScale(opcjeTex.Sprite("op2"), buttonSfx, skala, heroAttr.sfx == 1 ? Color.White : wylaczone);

            buttonMus = new Vector2(110, 340) * Settings.ScreenScale + Settings.ScreenCenterVector;
            spriteRender.DrawScale(opcjeTex.Sprite("op3"), buttonMus, skala, heroAttr.music == 1 ? Color.White : wylaczone);

            buttonNick = new Vector2(110, 440) * Settings.ScreenScale + Settings.ScreenCenterVector;
            spriteRender.DrawScale(opcjeTex.Sprite("op5"), buttonNick, skala, Color.White);
            DrawTextCenter(spriteBatch, latoFontBold, lng_nick_change_button, maxWidth / 2, 462, 0.5f, Color.White);

            buttonLang = new Vector2(110, 540) * Settings.ScreenScale + Settings.ScreenCenterVector;
            spriteRender.DrawScale(opcjeTex.Sprite("op5"), buttonLang, skala, Color.White);
            DrawTextCenter(spriteBatch, latoFontBold, lng_language, maxWidth / 2, 562, 0.5f, Color.White);

            buttonOcena = new Vector2(110, 640) * Settings.ScreenScale + Settings.ScreenCenterVector;
            spriteRender.DrawScale(opcjeTex.Sprite("op6"), buttonOcena, skala, Color.White);

            buttonPP = new Vector2(110, 740) * Settings.ScreenScale + Settings.ScreenCenterVector;
            spriteRender.DrawScale(opcjeTex.Sprite("pp"), buttonPP, skala, Color.White);

            string image_name = "rekk";
            if (language == "pl")
            {
                image_name = "rekkk";
            }
            buttonMilion = new Vector2(86, 870) * Settings.ScreenScale + Settings.ScreenCenterVector;
            spriteRender.DrawScale(opcjeTex.Sprite(image_name), buttonMilion, skala, Color.White);
        }

        /// <summary>
        /// Language screen: one flag button for each language, four to a row, filling buttonChLang
        /// for AkcjaMainMenu.
        /// </summary>
        void DrawJezyk(SpriteBatch spriteBatch, SpriteRender spriteRender)
        {
            DrawOpcjeTlo(spriteBatch, spriteRender, lng_language);

            for (int i = 0; i < jezyki.Length; i++)
            {
                SpriteFrame flaga = menuTex.Sprite(jezyki[i]);
                Vector2 pos = new Vector2(60 + i % 4 * 160, 230 + i / 4 * 150);
                Vector2 ekran = pos * Settings.ScreenScale + Settings.ScreenCenterVector;
                buttonChLang[i].x = ekran.X;
                buttonChLang[i].y = ekran.Y;
                buttonChLang[i].w = (int)flaga.Size.X;
                buttonChLang[i].h = (int)flaga.Size.Y;
                buttonChLang[i].js = jezyki[i];
                buttonChLang[i].scale = 1.5f * Settings.ScreenScale;
                spriteRender.DrawScale(flaga, ekran, new Vector2(buttonChLang[i].scale, buttonChLang[i].scale), Color.White);
                DrawTextCenter(spriteBatch, latoFontBold, jezyki[i].ToUpper(), pos.X + flaga.Size.X * 0.75f, pos.Y + flaga.Size.Y * 1.5f + 5, 0.4f,
                               jezyki[i] == language ? Color.Yellow : Color.White);
            }
        }

        /// <summary>
        /// Name and avatar screen: the two avatar tabs, the nine avatar boxes where AkcjaAvatar and
        /// AkcjaWyborGraczy hit them (the chosen one on a light backdrop) and the typed name. The
        /// keyboard and the confirm button are drawn by DrawKeyboard.
        /// </summary>
        void DrawImie(SpriteBatch spriteBatch, SpriteRender spriteRender, string name, int sex, int avatar)
        {
            DrawTextCenter(spriteBatch, latoFontBold, lng_avatar_change_popup, maxWidth / 2, 30, 0.6f, Color.White);

            SpriteFrame tab = keyboardTex.Sprite("bk5");
            buttonTab1 = new Vector2(maxWidth / 2 - 10 - tab.Size.X * 2, 110) * Settings.ScreenScale + Settings.ScreenCenterVector;
            buttonTab2 = new Vector2(maxWidth / 2 + 10, 110) * Settings.ScreenScale + Settings.ScreenCenterVector;
            spriteRender.DrawScale(tab, buttonTab1, new Vector2(Settings.ScreenScale * 2, Settings.ScreenScale * 2), setAvatarTab == 0 ? Color.White : Color.Gray);
            spriteRender.DrawScale(tab, buttonTab2, new Vector2(Settings.ScreenScale * 2, Settings.ScreenScale * 2), setAvatarTab == 1 ? Color.White : Color.Gray);
            DrawTextCenter(spriteBatch, latoFontBoldC, lng_avatar_change_woman, maxWidth / 2 - 10 - tab.Size.X, 118, 0.4f, Color.White);
            DrawTextCenter(spriteBatch, latoFontBoldC, lng_avatar_change_man, maxWidth / 2 + 10 + tab.Size.X, 118, 0.4f, Color.White);

            // Tab 0 holds the women's avatars (setAvatarSex 1), tab 1 the men's (0).
            string spr = setAvatarTab == 0 ? "w" : "m";
            int tabSex = setAvatarTab == 0 ? 1 : 0;
            SpriteFrame tlo = keyboardTex.Sprite("key");
            for (int i = 0; i < 9; i++)
            {
                Vector2 box = new Vector2(10 + i * 218 + moveX, 200) * Settings.ScreenScale;
                if (sex == tabSex && avatar == i + 1)
                {
                    spriteRender.DrawScale(tlo, box, new Vector2(198 / tlo.Size.X, 362 / tlo.Size.Y) * Settings.ScreenScale, Color.White);
                }
                spriteRender.DrawScale(avatarsTex.Sprite(spr + (i + 1)), box + new Vector2(99, 352) * Settings.ScreenScale,
                                       new Vector2(Settings.ScreenScale, Settings.ScreenScale), Color.White);
            }

            // The name goes under the keyboard panel's lng_nick_change_popup, above the keys.
            DrawTextCenter(spriteBatch, latoFontBoldC, name, maxWidth / 2, 788, 0.7f, Color.Yellow);
        }
    }
}
