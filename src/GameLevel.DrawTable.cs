/*
 * Renders the board, the turn menu and a reward sprite for a level. DrawTable lays out four tile
 * rows from a '|'-separated string, 11, 13, 13 and 11 cells wide, so the first and last rows are
 * inset by one column. Each cell gets an empty or filled tile, then a letter or a marker sprite,
 * and, when isHack is set, the expected character in grey. Above the board it draws a badge with
 * the category and round counter, and it can also draw one highlighted cell. DrawWybor draws the
 * current player's buttons, lit or dimmed from consonant state and score, then stores their
 * positions in fields. Text goes through spriteBatch and sprites through spriteRender, so the
 * caller must have both ready to draw.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
namespace OkraglaFortuna
{
    partial class GameLevel : Microsoft.Xna.Framework.DrawableGameComponent
    {
        /// <summary>
        /// Draws the board at vertical offset posY, in unscaled units multiplied by
        /// Settings.ScreenScale. Each character of text is '#' for no tile, ' ' for an empty tile,
        /// '1' to '3' for a marker sprite, and anything else a letter. kategoria is the badge
        /// caption. miga is a highlight cell given as (column, row), or an X of -1 for none.
        /// </summary>
        public void DrawTable(
            SpriteBatch spriteBatch,
            SpriteRender spriteRender,
            float posY,
            String text,
            String kategoria,
            Vector2 miga)
        {
            // Upper-casing lets callers pass either case; '#', ' ' and the digits have no case and
            // pass through unchanged.
            text = text.ToUpper();
            kategoria = kategoria.ToUpper();

            // The viewport width is split into 13 pixel columns, which the 13-cell rows fill edge
            // to edge. For example, a 1300-pixel viewport gives 100-pixel columns.
            float sizeTbl = GraphicsDevice.Viewport.Width / 13f;
            // 100f * x / w / 100f equals x / w, the scale that makes tbl1 exactly one column wide.
            // With 100-pixel columns and a 200-pixel tbl1, the ratio is 0.5. Every tile and marker
            // sprite uses this same ratio.
            float ratioTbl = 100f * sizeTbl / tableTex.Sprite("tbl1").Size.X / 100f;
            // Row pitch is tbl1's height at that scale, e.g. 0.5 * 180 = 90 pixels. Row n is drawn
            // n * heightTbl below posY.
            float heightTbl = tableTex.Sprite("tbl1").Size.Y * ratioTbl;
            String nazwaTbl;
            // allWords needs at least four parts, the first and fourth at least 11 characters long
            // and the middle two at least 13. Shorter input makes the indexing below throw
            // IndexOutOfRangeException.
            string[] allWords = text.Split('|');
            // answerRows comes from the aktHaslo field and is read only when isHack is set, with
            // the same length needs as allWords. It is not upper-cased here.
            string[] answerRows = aktHaslo.Split('|');
            

            int i;
            nazwaTbl = "";
            // The background l is scaled to span the full viewport width, with its top 9 units
            // above posY.
            float backgroundScale = 100f * GraphicsDevice.Viewport.Width / tableTex.Sprite("l").Size.X / 100f;
            spriteRender.DrawScale(
                tableTex.Sprite("l"),
                new Vector2(0, posY - 9) * Settings.ScreenScale,
                new Vector2(backgroundScale, backgroundScale),
                Color.White,
                0f,
                SpriteEffects.None);

            //rysowanie szbalonu wiersza
            for (i = 1; i < 12; i++)
            {
                // The first row reads string index i - 1 for screen column i, so its 11 characters
                // land in columns 1 to 11 and column 0 stays empty.
                if (allWords[0][i - 1] != '#')
                {
                    // Every character except '#' gets the tbl2 tile, including ' '.
                    nazwaTbl = "tbl2";
                }
                else
                {
                    nazwaTbl = "tbl1";
                }
                // X is i * sizeTbl, already in pixels because sizeTbl comes from the viewport, so
                // only the posY part is multiplied by ScreenScale.
                spriteRender.DrawScale(
                        tableTex.Sprite(nazwaTbl),
                        new Vector2(i * sizeTbl, posY * Settings.ScreenScale),
                        new Vector2(ratioTbl, ratioTbl),
                        Color.White,
                        0f,
                        SpriteEffects.None);

                // With isHack set, the answer character for the cell is drawn in SlateGray, using
                // the same size and centering as the visible letter.
                if (isHack)
                {
                    char c1 = answerRows[0][i - 1];
                    if(c1!='#')
                    {
                        // Measuring at ScreenScale * 0.6, the same scale passed to DrawString,
                        // keeps the measured size equal to the drawn size so the centering below
                        // is exact.
                        Vector2 size1 = new Vector2(
                            latoFontBoldC.MeasureString(c1.ToString()).X * Settings.ScreenScale * 0.6f,
                            latoFontBoldC.MeasureString(c1.ToString()).Y * Settings.ScreenScale * 0.6f);

                        Vector2 pos1 = new Vector2(i * sizeTbl, posY * Settings.ScreenScale);
                        // The text is centered by starting at the tile's top-left, adding half the
                        // tile size and subtracting half the text size. A 100-pixel tile and a
                        // 40-pixel glyph put the text 50 - 20 = 30 pixels into the cell.
                        pos1.X += tableTex.Sprite(nazwaTbl).Size.X * ratioTbl / 2f;
                        pos1.X -= size1.X / 2f;
                        pos1.Y += tableTex.Sprite(nazwaTbl).Size.Y * ratioTbl / 2f;
                        pos1.Y -= size1.Y / 2f;
                        spriteBatch.DrawString(
                            latoFontBoldC,
                            c1.ToString(),
                            pos1,
                            Color.SlateGray,
                            0f,
                            new Vector2(0f, 0f),
                            Settings.ScreenScale * 0.6f,
                            SpriteEffects.None,
                            1f);
                    }
                }

                // Letters are drawn only where a tile exists and the cell is not empty.
                if (allWords[0][i - 1] != '#' && allWords[0][i - 1] != ' ')
                {
                    char c = allWords[0][i - 1];
                    Vector2 size = new 
                        Vector2(
                        latoFontBoldC.MeasureString(c.ToString()).X * Settings.ScreenScale * 0.6f,
                        latoFontBoldC.MeasureString(c.ToString()).Y * Settings.ScreenScale * 0.6f);
                    Vector2 pos = new Vector2(i * sizeTbl, posY * Settings.ScreenScale);
                    pos.X += tableTex.Sprite(nazwaTbl).Size.X * ratioTbl / 2f;
                    pos.X -= size.X / 2f;
                    pos.Y += tableTex.Sprite(nazwaTbl).Size.Y * ratioTbl / 2f;
                    pos.Y -= size.Y / 2f;

                    // The digits 1, 2 and 3 are not shown as text. Each one selects a tblhr sprite
                    // drawn at the tile's top-left and scale, in place of a glyph.
                    if (c.ToString() != "1" && c.ToString() != "2" && c.ToString() != "3")
                    {
                        spriteBatch.DrawString(
                            latoFontBoldC,
                            c.ToString(),
                            pos,
                            Color.Black,
                            0f,
                            new Vector2(0f, 0f),
                            Settings.ScreenScale * 0.6f,
                            SpriteEffects.None,
                            1f);
                    }
                    else
                    {
                        String nazwaTblHr = "tblhr1";
                        // tblhr1 is the default and covers '1'; '2' and '3' override it.
                        if (c.ToString() == "2") nazwaTblHr = "tblhr2";
                        if (c.ToString() == "3") nazwaTblHr = "tblhr3";
                        spriteRender.DrawScale(
                        tableTex.Sprite(nazwaTblHr),
                        new Vector2(i * sizeTbl, posY * Settings.ScreenScale),
                        new Vector2(ratioTbl, ratioTbl),
                        Color.White,
                        0f,
                        SpriteEffects.None);
                    }
                }
            }

            // rysowanie kafelków wiersza II
            for (i = 0; i < 13; i++)
            {
                // The middle rows index the string directly with i from 0 to 12, covering all 13
                // columns.
                if (allWords[1][i] != '#')
                {
                    nazwaTbl = "tbl2";
                }
                else
                {
                    nazwaTbl = "tbl1";
                }
                // Each row below the first is shifted down by one more heightTbl.
                spriteRender.DrawScale(tableTex.Sprite(nazwaTbl),
                    new Vector2(i * sizeTbl, posY * Settings.ScreenScale + heightTbl), new Vector2(ratioTbl, ratioTbl), Color.White, 0f, SpriteEffects.None);

                if (isHack)
                {
                    char c1 = answerRows[1][i];
                    if (c1 != '#')
                    {
                        Vector2 size1 = new Vector2(
                            latoFontBoldC.MeasureString(c1.ToString()).X * Settings.ScreenScale * 0.6f,
                            latoFontBoldC.MeasureString(c1.ToString()).Y * Settings.ScreenScale * 0.6f);

                        Vector2 pos1 = new Vector2(i * sizeTbl, posY * Settings.ScreenScale + heightTbl);
                        pos1.X += tableTex.Sprite(nazwaTbl).Size.X * ratioTbl / 2f;
                        pos1.X -= size1.X / 2f;
                        pos1.Y += tableTex.Sprite(nazwaTbl).Size.Y * ratioTbl / 2f;
                        pos1.Y -= size1.Y / 2f;
                        spriteBatch.DrawString(
                            latoFontBoldC,
                            c1.ToString(),
                            pos1,
                            Color.SlateGray,
                            0f,
                            new Vector2(0f, 0f),
                            Settings.ScreenScale * 0.6f,
                            SpriteEffects.None,
                            1f);
                    }
                }

                if (allWords[1][i] != '#' && allWords[1][i] != ' ')
                {
                    char c = allWords[1][i];
                    Vector2 size = new Vector2(
                        latoFontBoldC.MeasureString(c.ToString()).X * Settings.ScreenScale * 0.6f,
                        latoFontBoldC.MeasureString(c.ToString()).Y * Settings.ScreenScale * 0.6f);
                    Vector2 pos = new Vector2(i * sizeTbl, posY * Settings.ScreenScale + heightTbl);
                    pos.X += tableTex.Sprite(nazwaTbl).Size.X * ratioTbl / 2f;
                    pos.X -= size.X / 2f;
                    pos.Y += tableTex.Sprite(nazwaTbl).Size.Y * ratioTbl / 2f;
                    pos.Y -= size.Y / 2f;

                    if (c.ToString() != "1" && c.ToString() != "2" && c.ToString() != "3")
                    {
                        spriteBatch.DrawString(
                            latoFontBoldC,
                            c.ToString(),
                            pos,
                            Color.Black,
                            0f,
                            new Vector2(0f, 0f),
                            Settings.ScreenScale * 0.6f,
                            SpriteEffects.None,
                            1f);
                    }
                    else
                    {
                        String nazwaTblHr = "tblhr1";
                        if (c.ToString() == "2") nazwaTblHr = "tblhr2";
                        if (c.ToString() == "3") nazwaTblHr = "tblhr3";
                        spriteRender.DrawScale(
                        tableTex.Sprite(nazwaTblHr),
                        new Vector2(i * sizeTbl, posY * Settings.ScreenScale + heightTbl),
                        new Vector2(ratioTbl, ratioTbl),
                        Color.White,
                        0f,
                        SpriteEffects.None);
                    }
                }
            }

            // rysowanie kafelków wiersza III
            for (i = 0; i < 13; i++)
            {
                // The third row repeats the second row's cell handling two row heights below posY,
                // so a change to how cells are drawn has to be made in each of the four row
                // blocks.
                if (allWords[2][i] != '#')
                {
                    nazwaTbl = "tbl2";
                }
                else
                {
                    nazwaTbl = "tbl1";
                }
                spriteRender.DrawScale(tableTex.Sprite(nazwaTbl),
                    new Vector2(i * sizeTbl, posY * Settings.ScreenScale + heightTbl * 2f), new Vector2(ratioTbl, ratioTbl), Color.White, 0f, SpriteEffects.None);

                if (isHack)
                {
                    char c1 = answerRows[2][i];
                    if (c1 != '#')
                    {
                        Vector2 size1 = new Vector2(
                            latoFontBoldC.MeasureString(c1.ToString()).X * Settings.ScreenScale * 0.6f,
                            latoFontBoldC.MeasureString(c1.ToString()).Y * Settings.ScreenScale * 0.6f);

                        Vector2 pos1 = new Vector2(i * sizeTbl, posY * Settings.ScreenScale + heightTbl * 2f);
                        pos1.X += tableTex.Sprite(nazwaTbl).Size.X * ratioTbl / 2f;
                        pos1.X -= size1.X / 2f;
                        pos1.Y += tableTex.Sprite(nazwaTbl).Size.Y * ratioTbl / 2f;
                        pos1.Y -= size1.Y / 2f;
                        spriteBatch.DrawString(
                            latoFontBoldC,
                            c1.ToString(),
                            pos1,
                            Color.SlateGray,
                            0f,
                            new Vector2(0f, 0f),
                            Settings.ScreenScale * 0.6f,
                            SpriteEffects.None,
                            1f);
                    }
                }

                if (allWords[2][i] != '#' && allWords[2][i] != ' ') 
                {
                    char c = allWords[2][i];
                    Vector2 size = new Vector2(
                        latoFontBoldC.MeasureString(c.ToString()).X * Settings.ScreenScale * 0.6f,
                        latoFontBoldC.MeasureString(c.ToString()).Y * Settings.ScreenScale * 0.6f);
                    Vector2 pos = new Vector2(i * sizeTbl, posY * Settings.ScreenScale + heightTbl * 2f);
                    pos.X += tableTex.Sprite(nazwaTbl).Size.X * ratioTbl / 2f;
                    pos.X -= size.X / 2f;
                    pos.Y += tableTex.Sprite(nazwaTbl).Size.Y * ratioTbl / 2f;
                    pos.Y -= size.Y / 2f;

                    if (c.ToString() != "1" && c.ToString() != "2" && c.ToString() != "3")
                    {
                        spriteBatch.DrawString(
                            latoFontBoldC,
                            c.ToString(),
                            pos,
                            Color.Black,
                            0f,
                            new Vector2(0f, 0f),
                            Settings.ScreenScale * 0.6f,
                            SpriteEffects.None,
                            1f);
                    }
                    else
                    {
                        String nazwaTblHr = "tblhr1";
                        if (c.ToString() == "2") nazwaTblHr = "tblhr2";
                        if (c.ToString() == "3") nazwaTblHr = "tblhr3";
                        spriteRender.DrawScale(
                        tableTex.Sprite(nazwaTblHr),
                        new Vector2(i * sizeTbl, posY * Settings.ScreenScale + heightTbl * 2f),
                        new Vector2(ratioTbl, ratioTbl),
                        Color.White,
                        0f,
                        SpriteEffects.None);
                    }
                }
            }

            // rysowanie kafelków wiersza IV
            for (i = 1; i < 12; i++)
            {
                // The fourth row mirrors the first: 11 cells in columns 1 to 11, read at index i -
                // 1, three row heights below posY.
                if (allWords[3][i-1] != '#')
                {
                    nazwaTbl = "tbl2";
                }
                else
                {
                    nazwaTbl = "tbl1";
                }
                spriteRender.DrawScale(tableTex.Sprite(nazwaTbl),
                    new Vector2(i * sizeTbl, posY * Settings.ScreenScale + heightTbl * 3f), new Vector2(ratioTbl, ratioTbl), Color.White, 0f, SpriteEffects.None);

                if (isHack)
                {
                    char c1 = answerRows[3][i-1];
                    if (c1 != '#')
                    {
                        Vector2 size1 = new Vector2(
                            latoFontBoldC.MeasureString(c1.ToString()).X * Settings.ScreenScale * 0.6f,
                            latoFontBoldC.MeasureString(c1.ToString()).Y * Settings.ScreenScale * 0.6f);

                        Vector2 pos1 = new Vector2(i * sizeTbl, posY * Settings.ScreenScale + heightTbl * 3f);
                        pos1.X += tableTex.Sprite(nazwaTbl).Size.X * ratioTbl / 2f;
                        pos1.X -= size1.X / 2f;
                        pos1.Y += tableTex.Sprite(nazwaTbl).Size.Y * ratioTbl / 2f;
                        pos1.Y -= size1.Y / 2f;
                        spriteBatch.DrawString(
                            latoFontBoldC,
                            c1.ToString(),
                            pos1,
                            Color.SlateGray,
                            0f,
                            new Vector2(0f, 0f),
                            Settings.ScreenScale * 0.6f,
                            SpriteEffects.None,
                            1f);
                    }
                }

                if (allWords[3][i-1] != '#' && allWords[3][i-1] != ' ')
                {
                    char c = allWords[3][i-1];
                    Vector2 size = new Vector2(
                        latoFontBoldC.MeasureString(c.ToString()).X * Settings.ScreenScale * 0.6f,
                        latoFontBoldC.MeasureString(c.ToString()).Y * Settings.ScreenScale * 0.6f);
                    Vector2 pos = new Vector2(i * sizeTbl, posY * Settings.ScreenScale + heightTbl * 3f);
                    pos.X += tableTex.Sprite(nazwaTbl).Size.X * ratioTbl / 2f;
                    pos.X -= size.X / 2f;
                    pos.Y += tableTex.Sprite(nazwaTbl).Size.Y * ratioTbl / 2f;
                    pos.Y -= size.Y / 2f;

                    if (c.ToString() != "1" && c.ToString() != "2" && c.ToString() != "3")
                    {
                        spriteBatch.DrawString(
                            latoFontBoldC,
                            c.ToString(),
                            pos,
                            Color.Black,
                            0f,
                            new Vector2(0f, 0f),
                            Settings.ScreenScale * 0.6f,
                            SpriteEffects.None,
                            1f);
                    }
                    else
                    {
                        String nazwaTblHr = "tblhr1";
                        if (c.ToString() == "2") nazwaTblHr = "tblhr2";
                        if (c.ToString() == "3") nazwaTblHr = "tblhr3";
                        spriteRender.DrawScale(
                        tableTex.Sprite(nazwaTblHr),
                        new Vector2(i * sizeTbl, posY * Settings.ScreenScale + heightTbl * 3f),
                        new Vector2(ratioTbl, ratioTbl),
                        Color.White,
                        0f,
                        SpriteEffects.None);
                    }
                }
            }

            // rysowanie nr. rundy
            Vector2 posKolkoR = new Vector2(1f * sizeTbl + 35f * Settings.ScreenScale, (posY + 20) * Settings.ScreenScale - heightTbl);
            // The badge sits one row height above posY and 25 scaled units right of column 1.
            // posKolkoR, for the round counter, is 10 units further right and 20 units lower, and
            // it is taken before posKolko is moved below.
            Vector2 posKolko = new Vector2(1f * sizeTbl + 25f * Settings.ScreenScale, posY * Settings.ScreenScale - heightTbl);
            // The badge uses the tile scale ratioTbl, so it grows and shrinks with the columns.
            spriteRender.DrawScale(tableTex.Sprite("l2"),
                posKolko, new Vector2(ratioTbl, ratioTbl), Color.White, 0f, SpriteEffects.None);

            // rysowanie kategorii
            float textScale = 0.4f;
            // The category is measured at the scale it is drawn at, so it can be centered on the
            // l2 badge by the same half-sprite minus half-text rule as the tiles.
            float kategoriaWidth = latoFontBold.MeasureString(kategoria).X * (Settings.ScreenScale * textScale);
            float kategoriaHeight = latoFontBold.MeasureString(kategoria).Y * (Settings.ScreenScale * textScale);
            // From here on posKolko is the category text's top-left, not the badge's.
            posKolko.X += tableTex.Sprite("l2").Size.X * ratioTbl / 2f;
            posKolko.X -= kategoriaWidth / 2f;
            posKolko.Y += tableTex.Sprite("l2").Size.Y * ratioTbl / 2f;
            posKolko.Y -= kategoriaHeight / 2f;
            spriteBatch.DrawString(
                    latoFontBold,
                    kategoria,
                    posKolko,
                    Color.White,
                    0f,
                    new Vector2(0f, 0f),
                    Settings.ScreenScale * textScale,
                    SpriteEffects.None,
                    1f);

            // The round counter is drawn smaller than the category, at 0.3 against 0.4.
            textScale = 0.3f;
            // ktRunda counts from zero, so a value of 0 shows "1/4"; the total of four is fixed in
            // the string.
            String opisLmr = (ktRunda+1).ToString() + "/4";
            spriteBatch.DrawString(
                    latoFontBold,
                    opisLmr,
                    posKolkoR,
                    Color.White,
                    0f,
                    new Vector2(0f, 0f),
                    Settings.ScreenScale * textScale,
                    SpriteEffects.None,
                    1f);

            // An X of -1 draws nothing. Otherwise X is the screen column, so cells of the first
            // and fourth rows use columns 1 to 11, and Y is the row index from 0 multiplied by
            // heightTbl. The migTbl field names the sprite to draw.
            if(miga.X!=-1)
            {
                 spriteRender.DrawScale(
                     tableTex.Sprite(migTbl),
                     new Vector2(miga.X * sizeTbl, posY * Settings.ScreenScale + heightTbl*miga.Y),
                     new Vector2(ratioTbl, ratioTbl),
                     Color.White,
                     0f,
                     SpriteEffects.None);
            }
            
        }

        /// <summary>
        /// Draws the current player's action menu in units offset from Settings.ScreenCenterVector.
        /// Besides drawing, it writes the brakSpolglosek, button1, button2 and button3 fields, and
        /// buttonPass when that button is shown.
        /// </summary>
        private void DrawWybor(SpriteBatch spriteBatch,SpriteRender spriteRender)
        {
            // Clamp leaves these values at 255 and 100, so dimmed items are drawn with the grey,
            // part-transparent colour (100, 100, 100, 100).
            int alphaFull = MathHelper.Clamp(255, 0, 255);
            int alphaDim = MathHelper.Clamp(100, 0, 255);
            Color colorButtonWhite = new Color(alphaFull, alphaFull, alphaFull, alphaFull);
            Color colorButton = colorButtonWhite;

            float lngSize = 0.35f;
            // The menu's top edge, in unscaled units, is two-thirds of the way down maxHeight.
            float wysokoscMenu = maxHeight / 3 * 2f;
            // bk2 is drawn at twice ScreenScale across and four times down, then bk1 at twice
            // both, each anchored at the menu's left edge.
            spriteRender.DrawScale(
                keyboardTex.Sprite("bk2"),
                new Vector2(0, wysokoscMenu) * Settings.ScreenScale + Settings.ScreenCenterVector,
                new Vector2(Settings.ScreenScale * 2, Settings.ScreenScale * 4),
                colorButtonWhite,
                0f,
                SpriteEffects.None);
            spriteRender.DrawScale(
                keyboardTex.Sprite("bk1"),
                new Vector2(0, wysokoscMenu) * Settings.ScreenScale + Settings.ScreenCenterVector,
                new Vector2(Settings.ScreenScale * 2, Settings.ScreenScale * 2),
                colorButtonWhite,
                0f,
                SpriteEffects.None);

            // The current player is the entry at telefonKtGracz in telefonGracze; every label and
            // check below uses this one entry.
            Tools.Gracz gracz1 = (Tools.Gracz)telefonGracze[telefonKtGracz];
            // The name width is taken at the drawn scale of 0.6 * ScreenScale, and half of it is
            // subtracted so the name centers on maxWidth / 2.
            Vector2 lengthImie = new Vector2(latoFontBold.MeasureString(gracz1.imie).X * Settings.ScreenScale * 0.6f, 0f);
            Vector2 posImie = new Vector2(maxWidth / 2, wysokoscMenu + 10) * Settings.ScreenScale + Settings.ScreenCenterVector;
            posImie.X -= lengthImie.X / 2;
            spriteBatch.DrawString(
                    latoFontBold,
                    gracz1.imie,
                    posImie,
                    colorButtonWhite,
                    0f,
                    new Vector2(0f, 0f),
                    0.6f * Settings.ScreenScale,
                    SpriteEffects.None,
                    1f);

            // The vowel button stays dimmed unless the player has at least 200 points and either a
            // consonant was guessed or none remain. A score of 150 dims it in every case; a score
            // of 300 with odgadnietaSpolgloska false and consonants left also dims it.
            if ((odgadnietaSpolgloska==false && brakSpolglosek==false) || gracz1.score < 200)
            {
                colorButton=new Color(alphaDim, alphaDim, alphaDim, alphaDim);
            }
            else
            {
                colorButton = colorButtonWhite;
            }
            // The left button sits a quarter of maxWidth left of center, 250 units below the menu
            // top, with its label 75 units lower.
            button1 = new Vector2(maxWidth / 2-maxWidth/4, wysokoscMenu + 250) * Settings.ScreenScale + Settings.ScreenCenterVector;
            spriteRender.DrawScale(
                buttonsTex.Sprite("but1"),
                button1,
                new Vector2(Settings.ScreenScale, Settings.ScreenScale),
                colorButton,
                0f,
                SpriteEffects.None);
            Vector2 lengthLabel = new Vector2(latoFontBold.MeasureString(lng_gameroom_vowel_button).X * Settings.ScreenScale * lngSize,0f);
            Vector2 posLabel = new Vector2(maxWidth / 2 - maxWidth / 4, wysokoscMenu + 250 + 75) * Settings.ScreenScale + Settings.ScreenCenterVector;
            posLabel.X -= lengthLabel.X / 2;
            spriteBatch.DrawString(
                    latoFontBold,
                    lng_gameroom_vowel_button,
                    posLabel,
                    colorButton,
                    0f,
                    new Vector2(0f, 0f),
                    Settings.ScreenScale * lngSize,
                    SpriteEffects.None,
                    1f);


            colorButton = colorButtonWhite;
            // brakSpolglosek is refreshed from CzySpolgloski only here, after the vowel button has
            // read it. The vowel button therefore uses the value from the previous call, while the
            // spin and solve buttons use the fresh one.
            brakSpolglosek = CzySpolgloski() == false;
            
            // The spin button is centered and drawn 75 units higher than the other two.
            button2 = new Vector2(maxWidth / 2, wysokoscMenu + 175) * Settings.ScreenScale + Settings.ScreenCenterVector;           
            lengthLabel = new Vector2(latoFontBold.MeasureString(lng_gameroom_spin_button).X * Settings.ScreenScale * lngSize, 0f);
            posLabel = new Vector2(maxWidth / 2, wysokoscMenu + 175 + 75) * Settings.ScreenScale + Settings.ScreenCenterVector;
            posLabel.X -= lengthLabel.X / 2;
            // With no consonants left, spin is dimmed and the no-consonants message is shown under
            // it. The text is split on '#' into lines 45 units apart.
            if (brakSpolglosek)
            {
                colorButton=new Color(alphaDim, alphaDim, alphaDim, alphaDim);
                String[] words = lng_gameroom_no_consonants.Split('#');
                for (int i = 0; i < words.Length; i++)
                {
                    // This width is measured without ScreenScale because posX scales the whole
                    // unscaled expression afterwards, which keeps both terms in the same units.
                    lengthLabel = new Vector2(latoFontBold.MeasureString(words[i]).X * lngSize, 0f);
                    float posX = ((float)maxWidth / 2f - lengthLabel.X / 2f) * Settings.ScreenScale + Settings.ScreenCenterVector.X;
                    // posLabel is already in screen pixels, so the 90 and i*45 units are scaled
                    // before they are added.
                    float posY = posLabel.Y + (i*45 + 90) * Settings.ScreenScale;
                    spriteBatch.DrawString(
                    latoFontBold,
                    words[i],
                    new Vector2(posX, posY),
                    Color.Yellow,
                    0f,
                    new Vector2(0f, 0f),
                    Settings.ScreenScale * lngSize,
                    SpriteEffects.None,
                    1f);
                }
            }
            spriteRender.DrawScale(
                buttonsTex.Sprite("but2"),
                button2,
                new Vector2(Settings.ScreenScale, Settings.ScreenScale),
                colorButton,
                0f,
                SpriteEffects.None);
            spriteBatch.DrawString(
                    latoFontBold,
                    lng_gameroom_spin_button,
                    posLabel,
                    colorButton,
                    0f,
                    new Vector2(0f, 0f),
                    Settings.ScreenScale * lngSize,
                    SpriteEffects.None,
                    1f);

            // The solve button is lit when a consonant was guessed or none remain. It has no score
            // check, unlike the vowel button.
            if (odgadnietaSpolgloska == true || brakSpolglosek == true)
            {
                colorButton = colorButtonWhite;
            }
            else
            {
                colorButton = new Color(alphaDim, alphaDim, alphaDim, alphaDim);
            }
            // The right button mirrors the vowel button a quarter of maxWidth to the right of
            // center.
            button3 = new Vector2(maxWidth / 2 +maxWidth / 4, wysokoscMenu + 250) * Settings.ScreenScale + Settings.ScreenCenterVector;
            spriteRender.DrawScale(
                buttonsTex.Sprite("but3"),
                button3,
                new Vector2(Settings.ScreenScale, Settings.ScreenScale),
                colorButton,
                0f,
                SpriteEffects.None);
            lengthLabel = new Vector2(latoFontBold.MeasureString(lng_gameroom_solve_button).X * Settings.ScreenScale * lngSize, 0f);
            posLabel = new Vector2(maxWidth / 2 + maxWidth / 4, wysokoscMenu + 250 + 75) * Settings.ScreenScale + Settings.ScreenCenterVector;
            posLabel.X -= lengthLabel.X / 2;
            spriteBatch.DrawString(
                    latoFontBold,
                    lng_gameroom_solve_button,
                    posLabel,
                    colorButton,
                    0f,
                    new Vector2(0f, 0f),
                    Settings.ScreenScale*lngSize,
                    SpriteEffects.None,
                    1f);

            // Pass is hidden only when the current player is human and at least one entry in
            // telefonGracze is a computer. It is shown for an empty or all-human list, and on any
            // computer player's turn.
            bool czyPokazacPASS = true;
            for (int i = 0; i < telefonGracze.Count; i++)
            {
                Tools.Gracz gracz = (Tools.Gracz)telefonGracze[i];
                if (gracz.gracz == Tools.RodzajGracza.komputer)
                {
                    czyPokazacPASS = false;
                }
            }

            if (gracz1.gracz == Tools.RodzajGracza.komputer) czyPokazacPASS = true;
            if (czyPokazacPASS == true)
            {
                // buttonPass is updated only when the button is drawn, so on other frames it keeps
                // its earlier value.
                buttonPass = new Vector2(maxWidth - 200, wysokoscMenu-75) * Settings.ScreenScale + Settings.ScreenCenterVector;
                spriteRender.DrawScale(
                    buttonsTex.Sprite("btnpass"),
                    buttonPass,
                    new Vector2(Settings.ScreenScale, Settings.ScreenScale),
                    Color.White,
                    0f,
                    SpriteEffects.None);
            }

            // After drawing, the stored positions move 20 scaled units down. The fields then hold
            // points 20 units below where the sprites were drawn, and any code that reads them
            // gets the shifted values.
            button1 += new Vector2(0, 20) * Settings.ScreenScale;
            button2 += new Vector2(0, 20) * Settings.ScreenScale;
            button3 += new Vector2(0, 20) * Settings.ScreenScale;
        }

        /// <summary>
        /// Draws the sprite named "b" followed by ktBravo, so ktBravo 2 selects b2. It is placed at
        /// half the viewport width and two-thirds of its height, in plain pixels, without
        /// ScreenCenterVector.
        /// </summary>
        private void DrawBravo(SpriteRender spriteRender)
        {
            
            Vector2 posBrawo = new Vector2(GraphicsDevice.Viewport.Width / 2f, GraphicsDevice.Viewport.Height / 3f * 2f);
            spriteRender.DrawScale(
                     bravoTex.Sprite("b" + ktBravo.ToString()),
                     posBrawo,
                     new Vector2(Settings.ScreenScale, Settings.ScreenScale),
                     Color.White,
                     0f,
                     SpriteEffects.None);
        }
    }
}
