/*
 * Draws two parts of the game screen: the on-screen letter keyboard and the wheel with its
 * pointer. DrawKeyboard uses kt to choose the mode (1 choose a letter, 2 buy a vowel, 3 solve the
 * panel). The mode sets the panel height, the title, the widget drawn above the panel or at the
 * bottom, and which key list is drawn. Letters already in wybraneLitery are dimmed. DrawWhell lays
 * segments out by their cumulative widths, overlays the result highlight, and tilts the pointer
 * from whellRotate. It keeps pointerRotate and lastPointerRotate across calls so that a click
 * sounds when the pointer settles.
 */
using System;
using System.Security.Cryptography;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace OkraglaFortuna
{
    partial class GameLevel : DrawableGameComponent
    {
        /// <summary>
        /// Positions given as design-space coordinates are mapped to the screen by multiplying by
        /// Settings.ScreenScale and adding Settings.ScreenCenterVector. The cancel and forward
        /// buttons are placed directly in viewport pixels instead. If kt is outside 1–3 and the
        /// game is not in SetAvatar or WyborGraczy, only the backgrounds and an empty title are
        /// drawn.
        /// </summary>
        private void DrawKeyboard(SpriteBatch spriteBatch, SpriteRender spriteRender, string button1, string button2, int kt)
        {
            // The panel top is 1.75 thirds of maxHeight for every kt except 1 and 2, which use two
            // thirds. For example, a maxHeight of 720 gives 420 in solve mode and 480 for letters
            // and vowels.
            float keyBoardPosY = (maxHeight / 3 * 1.75f);
            if (kt == 1 || kt == 2)
            {
                keyBoardPosY = (maxHeight / 3 * 2);
            }



            Vector2 keybBoardPosition = new Vector2(0, keyBoardPosY);

            // The solve panel starts higher, so its background is 1.5 times as tall (scale 6
            // instead of 4) to reach the bottom of the screen.
            int wys = 4;
            if (kt == 3)
            {
                wys = 6;
            }
            spriteRender.DrawScale(keyboardTex.Sprite("bk2"), keybBoardPosition * Settings.ScreenScale + Settings.ScreenCenterVector, new Vector2(Settings.ScreenScale * 2, Settings.ScreenScale * wys), Color.White);
            // bk1 is drawn after bk2 at the same position and a fixed scale of 2, so it covers the
            // top strip of the taller background.
            spriteRender.DrawScale(keyboardTex.Sprite("bk1"), keybBoardPosition * Settings.ScreenScale + Settings.ScreenCenterVector, new Vector2(Settings.ScreenScale * 2, Settings.ScreenScale * 2), Color.White);


            string text = "";
            // In the avatar and player-selection states the title is always the nick prompt. kt
            // still decides which keys are drawn.
            if (GameState.stateGame == GameState.StateGame.SetAvatar || GameState.stateGame == GameState.StateGame.WyborGraczy)
            {
                text = lng_nick_change_popup;
            }
            else
            {
                if (kt == 1)
                {
                    text = lng_gameroom_choose_letter;
                }
                if (kt == 2)
                {
                    text = lng_gameroom_buy_vowel + " (200)";
                }
                if (kt == 3)
                {
                    text = lng_gameroom_solve_panel;
                }
            }

            float fontScale = 0.6f;
            Vector2 bkSize = new Vector2(maxWidth, 80);
            // MeasureString gives the unscaled size, so it is multiplied by fontScale to get the
            // drawn size before centring. With maxWidth 800 and a drawn width of 300, x is 400 −
            // 150 + 2 = 252, and y is 8 below the panel top.
            Vector2 textSize = new Vector2(latoFontBold.MeasureString(text).X, latoFontBold.MeasureString(text).Y) * fontScale;
            Vector2 fontPos = new Vector2((bkSize.X / 2) - (textSize.X / 2), 0) + new Vector2(2, keyBoardPosY + 8);
            spriteBatch.DrawString(latoFontBold, text, fontPos * Settings.ScreenScale + Settings.ScreenCenterVector, Color.White, 0.0f, new Vector2(0, 0), fontScale * Settings.ScreenScale, SpriteEffects.None, 1.0f);



            if (kt == 1)
            {
                // In letter mode, a box sits 45 units above the panel and shows the amount of the
                // wheel field at ktWhellPos.
                spriteRender.DrawScale(keyboardTex.Sprite("bk3"), new Vector2(257, keyBoardPosY - 45) * Settings.ScreenScale + Settings.ScreenCenterVector, new Vector2(Settings.ScreenScale * 2, Settings.ScreenScale * 2), Color.White);

                string textKolo = koloKasa[ktWhellPos].ToString();
                // Amounts above −200 and below 1 leave the box empty. An amount of 1 or more, or
                // of −200 or less, is printed.
                if ((koloKasa[ktWhellPos] < 1) &&  (koloKasa[ktWhellPos] > -200))
                {
                    textKolo = "";
                }
                // The label is centred on a box placed in the middle of maxWidth, 12 units lower
                // than the sprite's drawn y, and then centred inside that box by its own size.
                Vector2 bkKoloPos = new Vector2((maxWidth/2) - (keyboardTex.Sprite("bk3").Size.X/2), keyBoardPosY - 45 + 12);
                fontScale = 0.5f;
                bkSize = keyboardTex.Sprite("bk3").Size;
                textSize = new Vector2(latoFontBold.MeasureString(textKolo).X, latoFontBold.MeasureString(textKolo).Y) * fontScale;
                fontPos = bkKoloPos + new Vector2((bkSize.X / 2) - (textSize.X / 2), (bkSize.Y / 2) - (textSize.Y / 2));
                spriteBatch.DrawString(latoFontBold, textKolo, fontPos * Settings.ScreenScale + Settings.ScreenCenterVector, Color.Black, 0.0f, new Vector2(0, 0), fontScale * Settings.ScreenScale, SpriteEffects.None, 1.0f);
                


            }

            if (kt == 2)
            {
                SpriteFrame frame = keyboardTex.Sprite("bk4");
                // The button is centred horizontally and rests on the bottom edge of the viewport.
                // Its drawn size is frame.Size × 2 × ScreenScale. The position is written to the
                // buttonAnuluj1 field each frame in modes 2 and 3.
                buttonAnuluj1 = new Vector2(base.GraphicsDevice.Viewport.Width / 2 - frame.Size.X * 2 * Settings.ScreenScale / 2, base.GraphicsDevice.Viewport.Height - frame.Size.Y * 2 *Settings.ScreenScale);
                spriteRender.DrawScale(keyboardTex.Sprite("bk4"), buttonAnuluj1, new Vector2(Settings.ScreenScale * 2, Settings.ScreenScale * 2), Color.White);
                string text2 = lng_cancel_button;
                fontScale = 0.4f;
                textSize = new Vector2(latoFontBold.MeasureString(text2).X, latoFontBold.MeasureString(text2).Y) * fontScale;
                // Adding frame.Size × ScreenScale (half the drawn size) reaches the button's
                // centre. Subtracting half the scaled text size then centres the label on it.
                fontPos = buttonAnuluj1 + new Vector2(frame.Size.X * Settings.ScreenScale, frame.Size.Y * Settings.ScreenScale) - new Vector2(textSize.X / 2 * Settings.ScreenScale, textSize.Y / 2 * Settings.ScreenScale);
                // A black copy offset by two pixels is drawn first, so the white label on top
                // appears to have a drop shadow.
                spriteBatch.DrawString(latoFontBold, text2, fontPos + new Vector2(2, 2), Color.Black, 0.0f, new Vector2(0, 0), fontScale * Settings.ScreenScale, SpriteEffects.None, 1.0f);
                spriteBatch.DrawString(latoFontBold, text2, fontPos, Color.White, 0.0f, new Vector2(0, 0), fontScale * Settings.ScreenScale, SpriteEffects.None, 1.0f);
            }

            if (kt == 3)
            {
                SpriteFrame frame = keyboardTex.Sprite("bk5");
                // Solve mode reuses buttonAnuluj1 for its forward button, with the same
                // bottom-centre layout as the cancel button.
                buttonAnuluj1 = new Vector2(base.GraphicsDevice.Viewport.Width / 2 - frame.Size.X * 2 * Settings.ScreenScale / 2, base.GraphicsDevice.Viewport.Height - frame.Size.Y * 2 * Settings.ScreenScale);
                spriteRender.DrawScale(keyboardTex.Sprite("bk5"), buttonAnuluj1, new Vector2(Settings.ScreenScale * 2, Settings.ScreenScale * 2), Color.White);
                string text2 = lng_gameroom_forward_button;
                fontScale = 0.4f;
                // This label is measured and drawn with latoFontBoldC, unlike the cancel label,
                // which uses latoFontBold.
                textSize = new Vector2(latoFontBoldC.MeasureString(text2).X, latoFontBoldC.MeasureString(text2).Y) * fontScale;
                fontPos = buttonAnuluj1 + new Vector2(frame.Size.X * Settings.ScreenScale, frame.Size.Y * Settings.ScreenScale) - new Vector2(textSize.X / 2 * Settings.ScreenScale, textSize.Y / 2 * Settings.ScreenScale);
                spriteBatch.DrawString(latoFontBoldC, text2, fontPos + new Vector2(2, 2), Color.Black, 0.0f, new Vector2(0, 0), fontScale * Settings.ScreenScale, SpriteEffects.None, 1.0f);
                spriteBatch.DrawString(latoFontBoldC, text2, fontPos, Color.White, 0.0f, new Vector2(0, 0), fontScale * Settings.ScreenScale, SpriteEffects.None, 1.0f);
            }

            // The clamp leaves 110 unchanged. Used keys get a uniform grey tint of 110 in every
            // channel, including alpha, so they look faded.
            int alphaDim = MathHelper.Clamp(110, 0, 255);
            if (kt == 1)
            {
                for (int i = 0; i < alKeys_1.Count; i++)
                {
                    Key k = (Key)alKeys_1[i];
                    Color keyColor = Color.White;
                    // A key counts as used when its string is found in wybraneLitery. Both its
                    // background and its label or icon take the faded tint.
                    if (wybraneLitery.IndexOf(k.key) > -1)
                    {
                        keyColor = new Color(alphaDim, alphaDim, alphaDim, alphaDim);
                    }

                    // Each Key carries its own background position and scale, plus the position,
                    // origin and scale of its label.
                    spriteRender.DrawScale(keyboardTex.Sprite("key"), k.position, new Vector2(k.scale, k.scale), keyColor);
                    // In letter mode, keys "1", "2" and "3" show the sprites hr1, hr2 and hr3
                    // instead of text. They fade like any other key.
                    if (k.key != "1" && k.key != "2" && k.key != "3")
                    {
                        spriteBatch.DrawString(latoFontBoldC, k.key, k.keyPosition, keyColor, 0.0f, k.keyOrigin, k.keyScale, SpriteEffects.None, 1.0f);
                    }
                    else
                    {
                        string hr = "hr1";
                        if (k.key == "2")
                        {
                            hr = "hr2";
                        }
                        if (k.key == "3")
                        {
                            hr = "hr3";
                        }
                        spriteRender.DrawScale(keyboardTex.Sprite(hr), k.position, new Vector2(k.scale, k.scale), keyColor);
                    }
                }
            }
            if (kt == 2)
            {
                // Vowel mode has no special keys; every key label is drawn as text.
                for (int i = 0; i < alKeys_2.Count; i++)
                {
                    Key k = (Key)alKeys_2[i];
                    Color keyColor = Color.White;
                    if (wybraneLitery.IndexOf(k.key) > -1)
                    {
                        keyColor = new Color(alphaDim, alphaDim, alphaDim, alphaDim);
                    }
                    spriteRender.DrawScale(keyboardTex.Sprite("key"), k.position, new Vector2(k.scale, k.scale), keyColor);
                    spriteBatch.DrawString(latoFontBoldC, k.key, k.keyPosition, keyColor, 0.0f, k.keyOrigin, k.keyScale, SpriteEffects.None, 1.0f);
                }
            }
            if (kt == 3)
            {
                for (int i = 0; i < alKeys_3.Count; i++)
                {
                    Key k = (Key)alKeys_3[i];
                    Color keyColor = Color.White;
                    if (wybraneLitery.IndexOf(k.key) > -1)
                    {
                        keyColor = new Color(alphaDim, alphaDim, alphaDim, alphaDim);
                    }
                    spriteRender.DrawScale(keyboardTex.Sprite("key"), k.position, new Vector2(k.scale, k.scale), keyColor);
                    // Solve mode adds "<", which is drawn with the backspace icon. "1", "2" and
                    // "3" map to the same sprites as in letter mode.
                    if (k.key != "<" && k.key != "1" && k.key != "2" && k.key != "3")
                    {
                        spriteBatch.DrawString(latoFontBoldC, k.key, k.keyPosition, keyColor, 0.0f, k.keyOrigin, k.keyScale, SpriteEffects.None, 1.0f);
                    }
                    else
                    {
                        string hr = "hr1";
                        if (k.key == "2")
                        {
                            hr = "hr2";
                        }
                        if (k.key == "3")
                        {
                            hr = "hr3";
                        }
                        if (k.key == "<")
                        {
                            hr = "backspace";
                        }
                        spriteRender.DrawScale(keyboardTex.Sprite(hr), k.position, new Vector2(k.scale, k.scale), keyColor);
                    }
                }
            }

        }

        /// <summary>
        /// Only the bold case draws anything. It uses latoFontBold with a zero origin, so pos is
        /// the top-left of the text and any rotation turns about that corner.
        /// </summary>
        private void DrawString(SpriteBatch spriteBatch, Vector2 pos, string tx, Color color, float scale, float rotate, bool bold)
        {

            if (bold)
            {
                Vector2 p = pos;

                p = pos;

                spriteBatch.DrawString(latoFontBold, tx, p, color, rotate, Vector2.Zero, scale, SpriteEffects.None, 1.0f);
            }
        }


        /// <summary>
        /// wynik is the index of the segment to highlight, and −10 means no highlight. Layers are
        /// drawn back to front: frame, segments with labels, highlight, tile marks, centre,
        /// pointer.
        /// </summary>
        private void DrawWhell(SpriteRender spriteRender, int wynik)       // Rysuje beben 
        {
            // The "t" sprite sits 710 × whellScale above the wheel centre and does not rotate.
            spriteRender.Draw(whell1Tex.Sprite("t"), whellPosition - new Vector2(0, 710 * whellScale), Color.White, 0, whellScale, SpriteEffects.None);
            // The "w" sprite is drawn unflipped, flipped vertically and flipped horizontally about
            // the same centre. All three copies turn with whellRotate.
            spriteRender.Draw(whell1Tex.Sprite("w"), whellPosition, Color.White, whellRotate, whellScale, SpriteEffects.None);
            spriteRender.Draw(whell1Tex.Sprite("w"), whellPosition, Color.White, whellRotate, whellScale, SpriteEffects.FlipVertically);
            spriteRender.Draw(whell1Tex.Sprite("w"), whellPosition, Color.White, whellRotate, whellScale, SpriteEffects.FlipHorizontally);
            spriteRender.Draw(whell1Tex.Sprite("ww"), whellPosition, Color.White, whellRotate, whellScale, SpriteEffects.None);

            float rot = 0.0f;
            string wynikKolor = "";
            Vector2 drawWyg = new Vector2(0, 0);
            float wynikRotate = 0;
            // tileCount sums the widths of the segments already placed. rot is that sum in tile
            // angles, so each segment starts where the previous ones end.
            float tileCount = 0.0f;
            for (int q = 0; q < whellSegments.Length; q++)
            {
                // Each segment is offset by a per-segment multiple of one tile angle taken from
                // whellSegmentShifts. This offset is added on top of the running angle only and is never
                // accumulated into it.
                float randAdd = whellSegmentShifts[q] * rotKafelWhell;
                spriteRender.Draw(whell2Tex.Sprite(whellSegments[q]), whellPosition, Color.White, rot + randAdd + whellRotate, whellScale, SpriteEffects.None);
                spriteRender.Draw(whell3Tex.Sprite(whellSegmentLabels[q]), whellPosition, Color.White, rot + randAdd + whellRotate, whellScale, SpriteEffects.None);

                // The highlight sprite follows the segment's width: 1 gives "wc", 2 gives "mc",
                // and any other width gives "lc".
                if (wynik != -10 && q == wynik)
                {
                    wynikKolor = "lc";
                    if (whellSegmentWidths[q] == 2)
                    {
                        wynikKolor = "mc";
                    }
                    else if (whellSegmentWidths[q] == 1)
                    {
                        wynikKolor = "wc";
                    }
                    // The angle is captured only when drawWhellWynik is set. The highlight is
                    // drawn after the loop so that it lies over every segment.
                    if (drawWhellWynik)
                    {
                        drawWyg = whellPosition;
                        wynikRotate = rot + randAdd + whellRotate;
                    }
                }

                tileCount += whellSegmentWidths[q];
                // With widths 1, 2, 1, segments start at 0, 1 and 3 tile angles before their shift
                // is added.
                rot = rotKafelWhell * tileCount;
            }

            if (wynik != -10 && drawWhellWynik)
            {
                spriteRender.Draw(whell1Tex.Sprite(wynikKolor), drawWyg, Color.White, wynikRotate, whellScale, SpriteEffects.None);
            }

            rot = 0.0f;
            // The 45 "k" marks sit at whole tile angles from zero and turn only with whellRotate.
            // The per-segment shifts do not move them.
            for (int i = 0; i < 45; i++)
            {
                spriteRender.Draw(whell1Tex.Sprite("k"), whellPosition, Color.White, rot + whellRotate, whellScale, SpriteEffects.None);
                rot += rotKafelWhell;
            }

            spriteRender.Draw(whell1Tex.Sprite("ws"), whellPosition, Color.White, whellRotate, whellScale, SpriteEffects.None);
            // The pointer rests at 0 on every call unless whellRotate falls inside one of the
            // windows below.
            pointerRotate = 0.0f;

            // There are 45 windows, 0.14 apart, each 0.045 wide. From the second window onward
            // each starts 0.02 earlier. Inside a window, seven bands tilt the pointer from −0.05
            // to −0.35 as the angle grows, and past the window's end it snaps back to 0. For
            // example, whellRotate 0.072 falls in window 0, band [0.07, 0.075), giving −0.15. For
            // window 1 the bands start at 0.18, so 0.19 also gives −0.15.
            float jump = 0.14f;
            float addjump = 0.0f;

            for (int i = 0; i < 45; i++)
            {
                addjump = 0.0f;
                if (i > 0)
                {
                    addjump = -0.02f;
                }

                // The windows never overlap, so at most one band matches per call. The last window
                // ends at 6.245; any whellRotate beyond it leaves the pointer at rest.
                if ((whellRotate >= (0.05999999f + (i * jump) + addjump)) && (whellRotate < (0.06499999f + (i * jump) + addjump)))
                {
                    pointerRotate = -0.05f;
                }
                if ((whellRotate >= (0.06499999f + (i * jump) + addjump)) && (whellRotate < (0.06999999f + (i * jump) + addjump)))
                {
                    pointerRotate = -0.1f;
                }
                if ((whellRotate >= (0.06999999f + (i * jump) + addjump)) && (whellRotate < (0.07499999f + (i * jump) + addjump)))
                {
                    pointerRotate = -0.15f;
                }
                if ((whellRotate >= (0.07499999f + (i * jump) + addjump)) && (whellRotate < (0.08f + (i * jump) + addjump)))
                {
                    pointerRotate = -0.20f;
                }
                if ((whellRotate >= (0.08f + (i * jump) + addjump)) && (whellRotate < (0.085f + (i * jump) + addjump)))
                {
                    pointerRotate = -0.25f;
                }
                if ((whellRotate >= (0.085f + (i * jump) + addjump)) && (whellRotate < (0.09500001f + (i * jump) + addjump)))
                {
                    pointerRotate = -0.3f;
                }
                if ((whellRotate >= (0.09500001f + (i * jump) + addjump)) && (whellRotate < (0.105000010f + (i * jump) + addjump)))
                {
                    pointerRotate = -0.35f;
                }
            }
            // The click plays once, on the frame the pointer drops back to rest after a flick.
            // lastPointerRotate holds the previous frame's tilt, so it has to be updated after this check.
            if (lastPointerRotate != 0 && pointerRotate == 0)
            {
                PlaySfx(0);
            }
            lastPointerRotate = pointerRotate;
            // The pointer sits 810 × whellScale above the centre. It turns only by pointerRotate,
            // not by whellRotate.
            spriteRender.Draw(whell1Tex.Sprite("p"), whellPosition - new Vector2(0, 810 * whellScale), Color.White, pointerRotate, whellScale, SpriteEffects.None);
        }
    }
}
