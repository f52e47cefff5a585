/*
 * Draws a results podium, a row of entry cards and the result tables for the letter and automat
 * panels. Every position is worked out in a logical layout sized by maxWidth and maxHeight, then
 * mapped to the screen as position * Settings.ScreenScale + Settings.ScreenCenterVector; text
 * sizes are scaled the same way so they track the sprites. Sprites are drawn through spriteRender
 * using named frames from keyboardTex, tableTex, avatarsTex and buttonsTex, while text goes
 * straight through spriteBatch. The methods read shared state (telefonGracze, telefonKtGracz,
 * cWyswietlicWynik2, tmpWysp, automatKasa, automatFake, automatLitera), and only DrawPodium writes
 * back, by setting buttonAnuluj1. DrawAutomat chooses between DrawAutomatFakeWynik and
 * DrawLiteraWynikAutomat, and DrawAvatars calls DrawAvatar once per entry.
 */
using System;
using System.Collections;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using static OkraglaFortuna.Tools;

namespace OkraglaFortuna
{
    partial class GameLevel : Microsoft.Xna.Framework.DrawableGameComponent
    {

        /// <summary>
        /// Copies telefonGracze and orders the copy by maxScore from highest to lowest. It then
        /// draws the podium sprite with the avatars of the top three entries and a centred,
        /// shadowed label below it. Slot 0 of the copy goes in the middle and highest, slot 1 to
        /// the left and slot 2 to the right; entries past the third are not drawn. Only the copy is
        /// reordered, so telefonGracze keeps its order. The list must hold at least one entry,
        /// because slot 0 is read with no count check.
        /// </summary>
        private void DrawPodium(SpriteBatch spriteBatch, SpriteRender spriteRender)
        {
            int t;

            // The copy is a second ArrayList holding the same entry references. Swapping its slots
            // changes only the display order, and the entries' fields stay shared with
            // telefonGracze.
            ArrayList telefonGracze2 = new ArrayList();
            t = 0;
            while (t < telefonGracze.Count)
            {
                Tools.Gracz gracz = (Tools.Gracz)telefonGracze[t];
                telefonGracze2.Add(gracz);
                t++;
            }
            int p = 0; t = 0;
            // Runs exactly 100 steps of an adjacent-swap sort driven by one moving index p. A step
            // with p below Count-1 compares slots p and p+1 and swaps them when the earlier
            // maxScore is smaller, so higher scores move forward. A step at the last slot resets p
            // to 0. One pass therefore costs Count steps, which gives 100/Count passes, for
            // example 25 passes for four entries, more than the Count-1 needed. Equal scores are
            // never swapped, so tied entries keep their telefonGracze order.
            while (t < 100)
            {
                // Trace for maxScore [5, 9, 7]: step 0 swaps to [9, 5, 7] with p=1, step 1 swaps
                // to [9, 7, 5] with p=2, and step 2 resets p to 0; later passes find nothing to
                // swap. With a single entry p stays 0 and no comparison is ever made.
                Gracz gracz = (Tools.Gracz)telefonGracze2[p];
                if (telefonGracze2.Count - 1 > p)
                {
                    Tools.Gracz gracz2 = (Tools.Gracz)telefonGracze2[p + 1];
                    if (gracz.maxScore < gracz2.maxScore)
                    {
                        telefonGracze2[p] = gracz2;
                        telefonGracze2[p + 1] = gracz;
                    }
                    p++;
                }
                else
                {
                    p = 0;
                }
                t++;
            }

            // multPodium scales both the layout offsets below and the avatar draw scale, so
            // changing it moves and resizes the avatars together. The podium sprite itself uses a
            // fixed 1.8.
            float multPodium = 1.3f;
            // Positions are built in logical units and then converted to the screen. The extra
            // 7-unit shift to the left is applied to the podium and to all three avatars alike,
            // which keeps them aligned. With multPodium 1.3 the podium sits at maxHeight - 195.
            Vector2 newPos = (new Vector2(((float)maxWidth) / 2, ((float)maxHeight) - 150 * multPodium) * Settings.ScreenScale)
                + Settings.ScreenCenterVector
                - new Vector2(7, 0) * Settings.ScreenScale;
            spriteRender.DrawScale(
                buttonsTex.Sprite("podium"),
                newPos,
                new Vector2(Settings.ScreenScale * 1.8f, Settings.ScreenScale * 1.8f),
                Color.White, 0, SpriteEffects.None);

            // Second place sits 150*1.3 = 195 units left of centre at maxHeight - 130, lower than
            // the centre avatar. A single entry skips this block, and the third slot below needs
            // three entries.
            if (telefonGracze2.Count > 1)
            {
                Tools.Gracz gracz2 = (Tools.Gracz)telefonGracze2[1];
                SpriteFrame sprite;

                // The avatar frame name is "m" or "w", chosen by mezczyzna, followed by kt. All
                // three podium slots and DrawAvatar use this same rule.
                if (gracz2.mezczyzna)
                {
                    sprite = avatarsTex.Sprite("m" + gracz2.kt);
                }
                else
                {
                    sprite = avatarsTex.Sprite("w" + gracz2.kt);
                }

                newPos = (new Vector2(((float)maxWidth) / 2 - 150 * multPodium, ((float)maxHeight) - 100 * multPodium) * Settings.ScreenScale)
                    + Settings.ScreenCenterVector
                    - new Vector2(7, 0) * Settings.ScreenScale;

                spriteRender.DrawScale(
                    sprite,
                    newPos,
                    new Vector2(Settings.ScreenScale * multPodium, Settings.ScreenScale * multPodium),
                    Color.White, 0, SpriteEffects.None);
            }
            if (telefonGracze2.Count > 2)
            {
                Tools.Gracz gracz2 = (Tools.Gracz)telefonGracze2[2];
                SpriteFrame sprite;

                if (gracz2.mezczyzna)
                {
                    sprite = avatarsTex.Sprite("m" + gracz2.kt);
                }
                else
                {
                    sprite = avatarsTex.Sprite("w" + gracz2.kt);
                }

                // Third place mirrors second place but sits 160*1.3 = 208 units right of centre, a
                // slightly wider offset than the 195 on the left.
                newPos = (new Vector2(((float)maxWidth) / 2 + 160 * multPodium, ((float)maxHeight) - 100 * multPodium) * Settings.ScreenScale)
                    + Settings.ScreenCenterVector
                    - new Vector2(7, 0) * Settings.ScreenScale;

                spriteRender.DrawScale(
                    sprite,
                    newPos,
                    new Vector2(Settings.ScreenScale * multPodium, Settings.ScreenScale * multPodium),
                    Color.White, 0, SpriteEffects.None);
            }

            SpriteFrame sprite2;
            // First place sits at maxHeight - 182 (140*1.3), which is 52 units above the side
            // avatars. It is always drawn, and the sort leaves the highest maxScore in slot 0.
            newPos = (new Vector2(((float)maxWidth) / 2, ((float)maxHeight) - 140 * multPodium) * Settings.ScreenScale)
                + Settings.ScreenCenterVector
                - new Vector2(7, 0) * Settings.ScreenScale;

            Tools.Gracz gracz1 = (Tools.Gracz)telefonGracze2[0];

            if (gracz1.mezczyzna)
            {
                sprite2 = avatarsTex.Sprite("m" + gracz1.kt);
            }
            else
            {
                sprite2 = avatarsTex.Sprite("w" + gracz1.kt);
            }

            // This call passes a single scalar scale of ScreenScale * multPodium, where the side
            // avatars pass the same value as a vector to DrawScale.
            spriteRender.Draw(
                sprite2,
                newPos,
                Color.White, 0, (Settings.ScreenScale * multPodium),
                SpriteEffects.None);




            // yAnuluj1 is in logical units, 46 above the bottom edge. The label position reuses
            // it, so the text follows the button vertically.
            float yAnuluj1 = maxHeight - 46;
            // buttonAnuluj1 is a member rather than a local, so the screen-space position of the
            // drawn button stays available after this call returns.
            buttonAnuluj1 = (new Vector2(257, yAnuluj1) * Settings.ScreenScale)
                + Settings.ScreenCenterVector;
            spriteRender.DrawScale(
                keyboardTex.Sprite("bk5"), buttonAnuluj1,
                new Vector2(Settings.ScreenScale * 2.0f, Settings.ScreenScale * 2.0f),
                Color.White, 0, SpriteEffects.None);
            string str = lng_gameroom_forward_button;

            // The label box starts half a bk5 width left of maxWidth/2 and 12 units below the
            // button top. Adding half the button size minus half the text size then centres the
            // text on maxWidth/2. Example: a button 100 wide and text 40 wide give textPos.X =
            // maxWidth/2 - 50 + 30 = maxWidth/2 - 20.
            Vector2 posit_text = new Vector2(((float)maxWidth) / 2 - keyboardTex.Sprite("bk5").Size.X / 2, yAnuluj1 + 12);
            float textSize = 0.5f;
            Vector2 buttonSize = keyboardTex.Sprite("bk5").Size;

            // The text is measured in logical units at the 0.5 draw size, so it can be combined
            // with the logical positions before the final ScreenScale multiply.
            Vector2 textSize2 = new Vector2(latoFontBold.MeasureString(str).X, latoFontBold.MeasureString(str).Y) * textSize;
            Vector2 textPos = posit_text + new Vector2((buttonSize.X / 2) - (textSize2.X / 2), (buttonSize.Y / 2) - (textSize2.Y / 2));

            // The label is drawn twice: first a black copy offset 2 units down and right, then the
            // white copy, so the black one shows as a drop shadow behind it.
            spriteBatch.DrawString(
                latoFontBold,
                str,
                (textPos + new Vector2(2, 2)) * Settings.ScreenScale
                + Settings.ScreenCenterVector,
                Color.Black, 0,
                new Vector2(0, 0),
                textSize * Settings.ScreenScale,
                SpriteEffects.None, 1.0F);
            spriteBatch.DrawString(
                latoFontBold,
                str,
                textPos * Settings.ScreenScale
                + Settings.ScreenCenterVector,
                Color.White, 0,
                new Vector2(0, 0),
                textSize * Settings.ScreenScale,
                SpriteEffects.None, 1.0F);
        }

        /// <summary>
        /// Draws one entry's card centred on logical x. The card has the avatar frame built from
        /// facet and kt at y 340, and a column of three boxes at y 180, 209 and 238 holding the
        /// name, score and maxScore, each centred on x. When akt is set, frame "p2" replaces "p1"
        /// for the top box. The method reads only its parameters, so the caller decides what is
        /// shown.
        /// </summary>
        private void DrawAvatar(SpriteBatch spriteBatch, SpriteRender spriteRender, bool akt, bool facet, int kt, float x, string name, int score, int maxScore)
        {
            string l = "m";
            if (!facet) l = "w";
            l += kt;

            // DrawTopPart receives 200 along with the avatar position; how that value is used is
            // decided inside SpriteRender.
            spriteRender.DrawTopPart(
                avatarsTex.Sprite(l),
                new Vector2(x, 340) * Settings.ScreenScale
                + Settings.ScreenCenterVector,
                200,
                Color.White, 0, Settings.ScreenScale, SpriteEffects.None);

            string b = "p1";
            if (akt) b = "p2";
            float posY = 180;
            // posYofs is the vertical step between the three boxes. Each text line adds the same
            // step plus 2, so the text stays level with its box.
            float posYofs = 29;

            spriteRender.DrawScale(
                keyboardTex.Sprite(b),
                new Vector2(x, posY) * Settings.ScreenScale
                + Settings.ScreenCenterVector,
                new Vector2(Settings.ScreenScale, Settings.ScreenScale),
                Color.White, 0, SpriteEffects.None);

            spriteRender.DrawScale(
                keyboardTex.Sprite("p3"),
                new Vector2(x, posY + posYofs) * Settings.ScreenScale
                + Settings.ScreenCenterVector,
                new Vector2(Settings.ScreenScale, Settings.ScreenScale),
                Color.White, 0, SpriteEffects.None);

            spriteRender.DrawScale(
                keyboardTex.Sprite("p4"),
                new Vector2(x, posY + posYofs + posYofs) * Settings.ScreenScale
                + Settings.ScreenCenterVector,
                new Vector2(Settings.ScreenScale, Settings.ScreenScale),
                Color.White, 0, SpriteEffects.None);



            float textSize = 0.35f;
            Vector2 textInfoPos0;
            float textWidth;
            string f;
            f = name;
            // This text is positioned in already-scaled units. x and y are multiplied by
            // ScreenScale first, and the width is measured at ScreenScale * textSize. Subtracting
            // half that width centres the string on x before ScreenCenterVector is added.
            textInfoPos0 = new Vector2(x * Settings.ScreenScale, (posY + 2) * Settings.ScreenScale);
            textWidth = latoFontBold.MeasureString(f).X * (Settings.ScreenScale * textSize);
            textInfoPos0.X -= textWidth / 2;
            spriteBatch.DrawString(
                latoFontBold,
                f,
                textInfoPos0
                + Settings.ScreenCenterVector,
                Color.White, 0,
                new Vector2(0, 0), Settings.ScreenScale * textSize,
                SpriteEffects.None, 1.0F);

            // score and maxScore are shown as plain int ToString output, so negative values keep
            // their minus sign.
            f = score.ToString().Trim();
            if (f == "") f = "0";
            textInfoPos0 = new Vector2(x * Settings.ScreenScale, (posY + 2 + posYofs) * Settings.ScreenScale);
            textWidth = latoFontBold.MeasureString(f).X * (Settings.ScreenScale * textSize);
            textInfoPos0.X -= textWidth / 2;
            spriteBatch.DrawString(
                latoFontBold,
                f,
                textInfoPos0
                + Settings.ScreenCenterVector,
                Color.White, 0,
                new Vector2(0, 0), Settings.ScreenScale * textSize,
                SpriteEffects.None, 1.0F);

            f = maxScore.ToString().Trim();
            if (f == "") f = "0";
            textInfoPos0 = new Vector2(x * Settings.ScreenScale, (posY + 2 + posYofs + posYofs) * Settings.ScreenScale);
            textWidth = latoFontBold.MeasureString(f).X * (Settings.ScreenScale * textSize);
            textInfoPos0.X -= textWidth / 2;
            spriteBatch.DrawString(
                latoFontBold,
                f,
                textInfoPos0
                + Settings.ScreenCenterVector,
                Color.White, 0,
                new Vector2(0, 0), Settings.ScreenScale * textSize,
                SpriteEffects.None, 1.0F);


        }

        /// <summary>
        /// Only in the Turniej game state, this lays out one DrawAvatar card per telefonGracze
        /// entry across the width. It highlights the entry whose index equals telefonKtGracz.
        /// Counts from 1 to 4 have fixed layouts symmetric around maxWidth/2, and a list with 0 or
        /// more than 4 entries draws nothing.
        /// </summary>
        private void DrawAvatars(SpriteBatch spriteBatch, SpriteRender spriteRender)
        {

            if (GameState.stateGame == GameState.StateGame.Turniej)
            {
                Tools.Gracz gracz;
                // With maxWidth 1280, three entries sit at 320, 640 and 960. Two entries sit at
                // 384 and 896 (±256). Four entries sit at about 258, 512, 768 and 1022, which is
                // ±382 and ±128 from the centre.
                if (telefonGracze.Count == 3)
                {
                    gracz = (Tools.Gracz)telefonGracze[0];
                    DrawAvatar(spriteBatch, spriteRender, telefonKtGracz == 0, gracz.mezczyzna, gracz.kt, maxWidth / 2 - maxWidth / 4, gracz.imie, gracz.score, gracz.maxScore);
                    gracz = (Tools.Gracz)telefonGracze[1];
                    DrawAvatar(spriteBatch, spriteRender, telefonKtGracz == 1, gracz.mezczyzna, gracz.kt, maxWidth / 2, gracz.imie, gracz.score, gracz.maxScore);
                    gracz = (Tools.Gracz)telefonGracze[2];
                    DrawAvatar(spriteBatch, spriteRender, telefonKtGracz == 2, gracz.mezczyzna, gracz.kt, maxWidth / 2 + maxWidth / 4, gracz.imie, gracz.score, gracz.maxScore);
                }
                else if (telefonGracze.Count == 2)
                {
                    gracz = (Tools.Gracz)telefonGracze[0];
                    DrawAvatar(spriteBatch, spriteRender, telefonKtGracz == 0, gracz.mezczyzna, gracz.kt, maxWidth / 2 - maxWidth / 5, gracz.imie, gracz.score, gracz.maxScore);
                    gracz = (Tools.Gracz)telefonGracze[1];
                    DrawAvatar(spriteBatch, spriteRender, telefonKtGracz == 1, gracz.mezczyzna, gracz.kt, maxWidth / 2 + maxWidth / 5, gracz.imie, gracz.score, gracz.maxScore);
                }
                else if (telefonGracze.Count == 4)
                {
                    gracz = (Tools.Gracz)telefonGracze[0];
                    DrawAvatar(spriteBatch, spriteRender, telefonKtGracz == 0, gracz.mezczyzna, gracz.kt, maxWidth / 2 - maxWidth / 3.35f, gracz.imie, gracz.score, gracz.maxScore);
                    gracz = (Tools.Gracz)telefonGracze[1];
                    DrawAvatar(spriteBatch, spriteRender, telefonKtGracz == 1, gracz.mezczyzna, gracz.kt, maxWidth / 2 - maxWidth / 10, gracz.imie, gracz.score, gracz.maxScore);
                    gracz = (Tools.Gracz)telefonGracze[2];
                    DrawAvatar(spriteBatch, spriteRender, telefonKtGracz == 2, gracz.mezczyzna, gracz.kt, maxWidth / 2 + maxWidth / 10, gracz.imie, gracz.score, gracz.maxScore);
                    gracz = (Tools.Gracz)telefonGracze[3];
                    DrawAvatar(spriteBatch, spriteRender, telefonKtGracz == 3, gracz.mezczyzna, gracz.kt, maxWidth / 2 + maxWidth / 3.35f, gracz.imie, gracz.score, gracz.maxScore);
                }
                else if (telefonGracze.Count == 1)
                {
                    gracz = (Tools.Gracz)telefonGracze[0];
                    DrawAvatar(spriteBatch, spriteRender, telefonKtGracz == 0, gracz.mezczyzna, gracz.kt, maxWidth / 2, gracz.imie, gracz.score, gracz.maxScore);
                }
            }
        }
        /// <summary>
        /// Draws the bk2 and bk1 backgrounds at two thirds of maxHeight. It then draws the tbl_1
        /// table centred horizontally 100 units lower, with string l centred in it in latoFontBoldC
        /// at size 1.3. When cWyswietlicWynik2 is set, a positive tmpWysp adds a tbl_3 badge
        /// holding that number. Zero or less draws tbl_2 at the tbl_1 position instead.
        /// </summary>
        private void DrawLiteraWynik(SpriteBatch spriteBatch, SpriteRender spriteRender, string l)
        {
            // The expression divides before it multiplies; for example, 720 gives 480.
            float vertical = maxHeight / 3 * 2;
            // bk2 is stretched 2x wide and 4x tall, and bk1 is drawn on top at 2x2. Both start at
            // logical x 0.
            spriteRender.DrawScale(
                keyboardTex.Sprite("bk2"),
                new Vector2(0, vertical) * Settings.ScreenScale
                + Settings.ScreenCenterVector,
                new Vector2(Settings.ScreenScale * 2.0f, Settings.ScreenScale * 4.0f),
                Color.White, 0, SpriteEffects.None);
            spriteRender.DrawScale(
                keyboardTex.Sprite("bk1"),
                new Vector2(0, vertical) * Settings.ScreenScale
                + Settings.ScreenCenterVector,
                new Vector2(Settings.ScreenScale * 2.0f, Settings.ScreenScale * 2.0f),
                Color.White, 0, SpriteEffects.None);
            Vector2 posit_table = new Vector2(maxWidth / 2 - tableTex.Sprite("tbl_1").Size.X / 2, vertical + 100);
            // The badge's left edge is tbl_1's right edge minus half the tbl_3 width. As a result
            // tbl_3 straddles the right edge of tbl_1, half inside and half outside.
            Vector2 posit_db_table = posit_table + new Vector2(tableTex.Sprite("tbl_1").Size.X - tableTex.Sprite("tbl_3").Size.X / 2, 0);

            float textSize = 1.3f;
            // Centring uses the width and height of l in upper case, but l itself is drawn
            // unchanged. For lower-case input, the centring is therefore computed for the
            // upper-case glyphs.
            Vector2 textSize2 = new Vector2(latoFontBoldC.MeasureString(l.ToUpper()).X, latoFontBoldC.MeasureString(l.ToUpper()).Y) * textSize;
            Vector2 textPos = posit_table + new Vector2(tableTex.Sprite("tbl_1").Size.X / 2, tableTex.Sprite("tbl_1").Size.Y / 2);
            textPos -= new Vector2(textSize2.X / 2, textSize2.Y / 2);

            spriteRender.DrawScale(
                tableTex.Sprite("tbl_1"), posit_table * Settings.ScreenScale
                + Settings.ScreenCenterVector,
                new Vector2(Settings.ScreenScale, Settings.ScreenScale),
                Color.White, 0, SpriteEffects.None);

            spriteBatch.DrawString(
                latoFontBoldC,
                l,
                textPos * Settings.ScreenScale
                + Settings.ScreenCenterVector,
                Color.Black, 0,
                new Vector2(0, 0), textSize * Settings.ScreenScale,
                SpriteEffects.None, 1.0F);


            if (cWyswietlicWynik2)
            {
                if (tmpWysp > 0)
                {
                    spriteRender.DrawScale(
                        tableTex.Sprite("tbl_3"), posit_db_table * Settings.ScreenScale
                        + Settings.ScreenCenterVector,
                        new Vector2(Settings.ScreenScale, Settings.ScreenScale),
                        Color.White, 0, SpriteEffects.None);

                    textSize = 0.5f;
                    // The number uses latoFontBold at 0.5 and is centred in tbl_3 the same way the
                    // letter is centred in tbl_1.
                    textSize2 = new Vector2(latoFontBold.MeasureString(tmpWysp.ToString()).X, latoFontBold.MeasureString(tmpWysp.ToString()).Y) * textSize;
                    textPos = posit_db_table + new Vector2(tableTex.Sprite("tbl_3").Size.X / 2, tableTex.Sprite("tbl_3").Size.Y / 2);
                    textPos -= new Vector2(textSize2.X / 2, textSize2.Y / 2);

                    spriteBatch.DrawString(
                        latoFontBold,
                        tmpWysp.ToString(),
                        textPos * Settings.ScreenScale
                        + Settings.ScreenCenterVector,
                        Color.Black, 0,
                        new Vector2(0, 0), textSize * Settings.ScreenScale,
                        SpriteEffects.None, 1.0F);
                }
                else
                {
                    spriteRender.DrawScale(
                        tableTex.Sprite("tbl_2"), posit_table * Settings.ScreenScale
                        + Settings.ScreenCenterVector,
                        new Vector2(Settings.ScreenScale, Settings.ScreenScale),
                        Color.White, 0, SpriteEffects.None);
                }

            }
        }

        /// <summary>
        /// Draws a single table frame at the tbl_1 spot with no text. An l below -1 selects
        /// "tbl__2", and any other value selects "tbl__1". DrawAutomat calls this only for a
        /// negative automatFake, so -1 gives tbl__1 and -2 or lower gives tbl__2.
        /// </summary>
        private void DrawAutomatFakeWynik(SpriteBatch spriteBatch, SpriteRender spriteRender, int l)
        {
            string str = "tbl__1";
            if (l < -1) str = "tbl__2";

            float vertical = maxHeight / 3 * 2;

            Vector2 posit_table = new Vector2(maxWidth / 2 - tableTex.Sprite(str).Size.X / 2, vertical + 100);

            spriteRender.DrawScale(
                tableTex.Sprite(str), posit_table * Settings.ScreenScale
                + Settings.ScreenCenterVector,
                new Vector2(Settings.ScreenScale, Settings.ScreenScale),
                Color.White, 0, SpriteEffects.None);
        }
        /// <summary>
        /// Draws the same table, letter and tmpWysp badge as DrawLiteraWynik, but without the
        /// background boxes. It measures l as given and draws the badge number in latoFontBoldC.
        /// When cWyswietlicWynik2 is set, it also draws a bk3 box 45 units above the two-thirds
        /// line, with automatKasa centred on maxWidth/2. Any exception in the body is caught and
        /// ignored, so the rest of that call's drawing is skipped without raising an error.
        /// </summary>
        private void DrawLiteraWynikAutomat(SpriteBatch spriteBatch, SpriteRender spriteRender, string l)
        {
            try
            {
                float vertical = maxHeight / 3 * 2;
                Vector2 posit_table = new Vector2(((float)maxWidth) / 2 - tableTex.Sprite("tbl_1").Size.X / 2, vertical + 100);
                Vector2 posit_db_table = posit_table + new Vector2(tableTex.Sprite("tbl_1").Size.X - tableTex.Sprite("tbl_3").Size.X / 2, 0);

                float textSize = 1.3f;
                Vector2 textSize2 = new Vector2(latoFontBoldC.MeasureString(l).X, latoFontBoldC.MeasureString(l).Y) * textSize;

                Vector2 siz = tableTex.Sprite("tbl_1").Size;
                Vector2 textPos = posit_table + new Vector2(siz.X / 2, siz.Y / 2);
                textPos -= new Vector2(textSize2.X / 2, textSize2.Y / 2);

                spriteRender.DrawScale(
                    tableTex.Sprite("tbl_1"), posit_table * Settings.ScreenScale
                    + Settings.ScreenCenterVector,
                    new Vector2(Settings.ScreenScale, Settings.ScreenScale),
                    Color.White, 0, SpriteEffects.None);

                spriteBatch.DrawString(
                    latoFontBoldC,
                    l,
                    textPos * Settings.ScreenScale
                    + Settings.ScreenCenterVector,
                    Color.Black, 0,
                    new Vector2(0, 0), textSize * Settings.ScreenScale,
                    SpriteEffects.None, 1.0F);


                if (cWyswietlicWynik2)
                {
                    if (tmpWysp > 0)
                    {
                        spriteRender.DrawScale(
                            tableTex.Sprite("tbl_3"), posit_db_table * Settings.ScreenScale
                            + Settings.ScreenCenterVector,
                            new Vector2(Settings.ScreenScale, Settings.ScreenScale),
                            Color.White, 0, SpriteEffects.None);

                        textSize = 0.5f;
                        textSize2 = new Vector2(latoFontBoldC.MeasureString(tmpWysp.ToString()).X, latoFontBoldC.MeasureString(tmpWysp.ToString()).Y) * textSize;

                        Vector2 siz2 = tableTex.Sprite("tbl_3").Size;
                        textPos = posit_db_table + new Vector2(siz2.X / 2, siz2.Y / 2);
                        textPos -= new Vector2(textSize2.X / 2, textSize2.Y / 2);

                        spriteBatch.DrawString(
                            latoFontBoldC,
                            tmpWysp.ToString(),
                            textPos * Settings.ScreenScale
                            + Settings.ScreenCenterVector,
                            Color.Black, 0,
                            new Vector2(0, 0), textSize * Settings.ScreenScale,
                            SpriteEffects.None, 1.0F);
                    }
                    else
                    {
                        spriteRender.DrawScale(
                            tableTex.Sprite("tbl_2"), posit_table * Settings.ScreenScale
                            + Settings.ScreenCenterVector,
                            new Vector2(Settings.ScreenScale, Settings.ScreenScale),
                            Color.White, 0, SpriteEffects.None);
                    }

                    // The bk3 box is placed at logical x 257 at scale 2, while its text below is
                    // centred on maxWidth/2 using the bk3 size.
                    spriteRender.DrawScale(
                        keyboardTex.Sprite("bk3"), new Vector2(257, vertical - 45) * Settings.ScreenScale
                        + Settings.ScreenCenterVector,
                        new Vector2(Settings.ScreenScale * 2.0f, Settings.ScreenScale * 2.0f),
                        Color.White, 0, SpriteEffects.None);



                    string l2 = automatKasa.ToString();
                    // Values from -199 through 0 show an empty string, while 1 and above or -200
                    // and below show the number. For example, 50 gives "50", 0 gives "" and -200
                    // gives "-200".
                    if (automatKasa < 1 && automatKasa > -200) l2 = "";

                    // The text box is centred on maxWidth/2 and sits 12 units below the box's top
                    // y, the same scheme as the DrawPodium label.
                    Vector2 posit_text = new Vector2(((float)maxWidth) / 2 - keyboardTex.Sprite("bk3").Size.X / 2, vertical - 45 + 12);
                    textSize = 0.4f;
                    Vector2 buttonSize = keyboardTex.Sprite("bk3").Size;

                    textSize2 = new Vector2(latoFontBold.MeasureString(l2).X, latoFontBold.MeasureString(l2).Y) * textSize;
                    textPos = posit_text + new Vector2((buttonSize.X / 2) - (textSize2.X / 2), (buttonSize.Y / 2) - (textSize2.Y / 2));

                    spriteBatch.DrawString(
                        latoFontBold,
                        l2,
                        textPos * Settings.ScreenScale
                        + Settings.ScreenCenterVector,
                        Color.Black, 0,
                        new Vector2(0, 0),
                        textSize * Settings.ScreenScale,
                        SpriteEffects.None, 1.0F);

                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Draws the bk2 and bk1 backgrounds, then the name of the entry at telefonKtGracz above
        /// the table area. It then draws either the negative automatFake table or the automatLitera
        /// letter table. telefonKtGracz must index an existing telefonGracze entry.
        /// </summary>
        private void DrawAutomat(SpriteBatch spriteBatch, SpriteRender spriteRender)
        {
            // Clamping 255 into the range 0 to 255 gives 255, so textColor is opaque white (255,
            // 255, 255, 255) and the backgrounds draw untinted.
            int x1 = (int)MathHelper.Clamp(255, 0, 255);

            float vertical = maxHeight / 3 * 2;

            Microsoft.Xna.Framework.Color textColor = new Microsoft.Xna.Framework.Color(x1, x1, x1, x1);
            spriteRender.DrawScale(
                keyboardTex.Sprite("bk2"),
                new Vector2(0, vertical) * Settings.ScreenScale
                + Settings.ScreenCenterVector,
                new Vector2(Settings.ScreenScale * 2.0f, Settings.ScreenScale * 4.0f),
                textColor, 0, SpriteEffects.None);
            spriteRender.DrawScale(
                keyboardTex.Sprite("bk1"),
                new Vector2(0, vertical) * Settings.ScreenScale
                + Settings.ScreenCenterVector,
                new Vector2(Settings.ScreenScale * 2.0f, Settings.ScreenScale * 2.0f),
                textColor, 0, SpriteEffects.None);

            float textSize = 0.6f;
            Tools.Gracz gracz = (Tools.Gracz)telefonGracze[telefonKtGracz];
            // Width is measured at ScreenScale * textSize, and the position is converted to screen
            // space before half the width is subtracted. This centres the name on maxWidth/2, 10
            // units below the two-thirds line.
            Vector2 textSize2 = new Vector2(latoFontBold.MeasureString(gracz.imie).X * Settings.ScreenScale * textSize, 0);

            Vector2 textPos = new Vector2(maxWidth / 2, vertical + 10) * Settings.ScreenScale + Settings.ScreenCenterVector;
            textPos.X -= (textSize2.X / 2);
            spriteBatch.DrawString(
                latoFontBold,
                gracz.imie,
                textPos,
                Color.White, 0,
                new Vector2(0, 0), Settings.ScreenScale * textSize,
                SpriteEffects.None, 1.0F);


            // Any negative automatFake takes the table-only branch; zero or more shows
            // automatLitera.
            if (automatFake < 0)
            {
                DrawAutomatFakeWynik(spriteBatch, spriteRender, automatFake);
            }
            else
            {
                DrawLiteraWynikAutomat(spriteBatch, spriteRender, automatLitera);
            }

        }
    }

}
