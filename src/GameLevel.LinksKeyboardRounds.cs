/*
 * Handles the GameLevel jobs of opening outside web pages, laying out the on-screen keyboards,
 * playing sound and music, and moving play between rounds. The link methods pass a fixed address
 * to Xamarin.Essentials.Browser and ignore any exception. GenerateKeyboard fills one of three key
 * lists from a character string and a layout string whose digits give the key count of each row.
 * CNextRund compares the revealed phrase with the hidden one and either marks the round solved or
 * finishes the game through EndRund. NextRund resets per-round state, moves to the next phrase,
 * saves, and rebuilds the wheel.
 */
using System;
using System.Collections;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using static OkraglaFortuna.Tools;

namespace OkraglaFortuna;
partial class GameLevel : DrawableGameComponent
{

    /// <summary>
    /// OpenAsync is not awaited, so the catch only sees exceptions thrown before the returned task
    /// starts; later failures go unobserved.
    /// </summary>
    private void GoOcena()
    {
        try
        {

            Xamarin.Essentials.Browser.OpenAsync("https://play.google.com/store/apps/details?id=com.OkraglaFortuna", Xamarin.Essentials.BrowserLaunchMode.SystemPreferred);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Only a language value of exactly "pl" picks the second page; any other value, null included,
    /// opens the first.
    /// </summary>
    private void GoMilionerzy()
    {
        try
        {
            if (language != "pl")
            {
                Xamarin.Essentials.Browser.OpenAsync("https://play.google.com/store/apps/details?id=com.QUARENEX.CoolWords", Xamarin.Essentials.BrowserLaunchMode.SystemPreferred);
            }
            else
            {
                Xamarin.Essentials.Browser.OpenAsync("https://play.google.com/store/apps/details?id=com.QUARENEX.DoSlownyRelaks", Xamarin.Essentials.BrowserLaunchMode.SystemPreferred);
            }
        }
        catch (Exception) { }
    }

    /// <summary>
    /// The flag is set and saved before the page opens, so it stays stored even if opening the
    /// browser fails.
    /// </summary>
    private void Rate()
    {
        try
        {
            heroAttr.dOpinia = 1;
            Tools.SaveGame(heroAttr);

            Xamarin.Essentials.Browser.OpenAsync("https://play.google.com/store/apps/details?id=com.OkraglaFortuna", Xamarin.Essentials.BrowserLaunchMode.SystemPreferred);
        }
        catch (Exception) { }
    }

    private void PolitykaPrywatnosci()
    {
        try
        {
            Xamarin.Essentials.Browser.OpenAsync("https://studio-privacy.example/policy", Xamarin.Essentials.BrowserLaunchMode.SystemPreferred);

        }
        catch (Exception) { }
    }

    /// <summary>
    /// Uses the same language choice as GoMilionerzy.
    /// </summary>
    private void AutoreklamaAli()
    {
        try
        {
            if (language != "pl")
            {
                Xamarin.Essentials.Browser.OpenAsync("https://play.google.com/store/apps/details?id=com.QUARENEX.CoolWords", Xamarin.Essentials.BrowserLaunchMode.SystemPreferred);
            }
            else
            {
                Xamarin.Essentials.Browser.OpenAsync("https://play.google.com/store/apps/details?id=com.QUARENEX.DoSlownyRelaks", Xamarin.Essentials.BrowserLaunchMode.SystemPreferred);
            }
        }
        catch (Exception) { }

    }


    /// <summary>
    /// kt picks the target: 1 also stores znaki in spolgloski, 2 in samogloski, 3 only resets
    /// alKeys_3; other values still run the layout but add no keys. Every character of uklad must
    /// be a digit, or Convert.ToInt32 throws, and the digits must not sum past znaki.Length, or
    /// indexing znaki throws.
    /// </summary>
    private void GenerateKeyboard(string znaki, string uklad, int kt)
    {
        if (kt == 1) { alKeys_1 = new ArrayList(); spolgloski = znaki; }
        if (kt == 2) { alKeys_2 = new ArrayList(); samogloski = znaki; }
        if (kt == 3) { alKeys_3 = new ArrayList(); }

        // Keyboard 3 starts higher with a wider base; keyboards 1 and 2 start at two thirds of
        // maxHeight with base width 275.
        float tempPos = maxHeight / 3 * 1.75f;
        float tempWidth = 375;
        if (kt == 1 || kt == 2)
        {
            tempPos = maxHeight / 3 * 2;
            tempWidth = 275;
        }

        // The largest digit is the widest row, which sets the column count used for centering and
        // width capping.
        int iloscKolumn = 0;
        for (int x = 0; x < uklad.Length; x++)
        {
            int temp = Convert.ToInt32(uklad[x].ToString());
            if (iloscKolumn < temp)
            {
                iloscKolumn = temp;
            }
        }

        float tempScaleHeight = tempWidth / 4 * 1.6f;

        float scaleFont = 100 * tempScaleHeight / keyboardTex.Sprite("key").Size.Y / 100;

        float tempScaleWidth = tempWidth / uklad.Length * 0.8f;
        // Caps key width so the widest row fits the screen less 100; for example maxWidth 1080 and
        // 10 columns gives 980 / 10 * 0.85 = 83.3.
        float maxKeyWidth = (maxWidth - 100) / (float)iloscKolumn * 0.85f;
        float scaleCelWidthStringLength = 100 * tempScaleWidth / keyboardTex.Sprite("key").Size.Y / 100;
        if (maxKeyWidth < tempScaleWidth)
        {
            tempScaleWidth = maxKeyWidth;
            scaleCelWidthStringLength = 100 * tempScaleWidth / keyboardTex.Sprite("key").Size.X / 100;
        }

        // One scale is used for both axes, so keys keep the sprite's aspect ratio.
        float scaleCelHeightStringLength = scaleCelWidthStringLength;
        float scaleCelWidthStringHeight = scaleCelHeightStringLength;

        float scaleCelHeightKeyMarge = keyboardTex.Sprite("key").Size.Y * scaleCelHeightStringLength;
        float scaleCelWidthKeyMarge = keyboardTex.Sprite("key").Size.X * scaleCelHeightStringLength;
        // The gap between keys and rows is 7% of the key height.
        float posMarge = scaleCelHeightKeyMarge * 7 / 100;
        // Sizes above stay in layout units for positioning; from here the scale is in screen
        // terms, matching the conversion of positions below.
        scaleCelHeightStringLength *= Settings.ScreenScale;


        float posY = tempPos + 90;
        // Centres the widest row on the horizontal middle of the layout.
        float posX = maxWidth / 2 - (scaleCelWidthKeyMarge * iloscKolumn + posMarge * (iloscKolumn - 2)) / 2;
        int licz = 0;
        for (int i = 0; i < uklad.Length; i++)
        {
            int cel1 = Convert.ToInt32(uklad[i].ToString());
            float temp2 = posX;
            // Shorter rows are indented by half a key for each missing key plus a gap for every
            // two; for a 10-column board a 7-key row moves by one key, one gap and half a key.
            // Rows more than 8 keys short get no indent.
            if ((cel1 + 1) == iloscKolumn) { temp2 += (scaleCelWidthKeyMarge / 2); }
            if ((cel1 + 2) == iloscKolumn) { temp2 += (scaleCelWidthKeyMarge + posMarge); }
            if ((cel1 + 3) == iloscKolumn) { temp2 += (scaleCelWidthKeyMarge + posMarge + scaleCelWidthKeyMarge / 2); }
            if ((cel1 + 4) == iloscKolumn) { temp2 += (scaleCelWidthKeyMarge + posMarge) * 2; }
            if ((cel1 + 5) == iloscKolumn) { temp2 += (scaleCelWidthKeyMarge + posMarge) * 2 + scaleCelWidthKeyMarge / 2; }
            if ((cel1 + 6) == iloscKolumn) { temp2 += (scaleCelWidthKeyMarge + posMarge) * 3; }
            if ((cel1 + 7) == iloscKolumn) { temp2 += (scaleCelWidthKeyMarge + posMarge) * 3 + scaleCelWidthKeyMarge / 2; }
            if ((cel1 + 8) == iloscKolumn) { temp2 += (scaleCelWidthKeyMarge + posMarge) * 4; }


            for (int x = 0; x < cel1; x++)
            {
                // Layout coordinates are scaled to the screen and shifted by the screen centre
                // offset.
                Vector2 newPos = new Vector2(temp2, posY) * Settings.ScreenScale + Settings.ScreenCenterVector;


                float newScale = Settings.ScreenScale * 1.6f;
                // Label scale is the key scale relative to scaleFont, times ScreenScale * 1.6.
                float newScale1 = (scaleCelWidthStringHeight * 100 / scaleFont) / 100;
                newScale *= newScale1;


                Vector2 stringSize = new Vector2(latoFontBold.MeasureString(znaki[licz].ToString()).X * newScale, latoFontBold.MeasureString(znaki[licz].ToString()).Y * newScale);
                Vector2 keyPosition = newPos;
                // Centres the label on the key: half the key size forward, half the measured
                // string back.
                keyPosition.X += (keyboardTex.Sprite("key").Size.X * (scaleCelHeightStringLength) / 2);
                keyPosition.X -= (stringSize.X / 2);
                keyPosition.Y += (keyboardTex.Sprite("key").Size.Y * (scaleCelHeightStringLength) / 2);
                keyPosition.Y -= (stringSize.Y / 2);

                Key temp = new();
                temp.position = newPos;
                temp.scale = scaleCelHeightStringLength;
                temp.width = keyboardTex.Sprite("key").Size.X * scaleCelHeightStringLength;
                temp.height = keyboardTex.Sprite("key").Size.Y * scaleCelHeightStringLength;
                temp.key = znaki[licz].ToString();
                temp.keyScale = newScale;
                temp.keyOrigin = new Vector2(0, 0);
                temp.keyPosition = keyPosition;
                if (kt == 1) { alKeys_1.Add(temp); }
                if (kt == 2) { alKeys_2.Add(temp); }
                if (kt == 3) { alKeys_3.Add(temp); }

                // licz keeps counting across rows, so znaki is read in row order.
                temp2 += scaleCelWidthKeyMarge + posMarge;
                licz++;
            }
            posY += scaleCelHeightKeyMarge + posMarge;
        }
    }

    private void PlaySfx(int kt)
    {
        // Plays only when the sfx setting is exactly 1; kt indexes the sfx array directly.
        if (heroAttr.sfx == 1) { sfx[kt].Play(); }
    }

    /// <summary>
    /// Starts looping playback at full volume only when the music setting is 1; StopMusic below
    /// stops regardless of setting.
    /// </summary>
    private void PlayMusic()
    {
        if (heroAttr.music == 1)
        {
            Microsoft.Xna.Framework.Media.MediaPlayer.Play(music);

            Microsoft.Xna.Framework.Media.MediaPlayer.IsRepeating = true;
            Microsoft.Xna.Framework.Media.MediaPlayer.Volume = 1;
        }
    }

    private void StopMusic()
    {
        Microsoft.Xna.Framework.Media.MediaPlayer.Stop();
    }



    /// <summary>
    /// Folds the current player's score into maxScore, then zeroes every player's score, writing
    /// each modified Gracz back into the list.
    /// </summary>
    private void EndRund()
    {
        PlaySfx(7);
        Gracz telefon = (Gracz)telefonGracze[telefonKtGracz];
        telefon.maxScore += telefon.score;
        telefon.score = 0;
        telefonGracze[telefonKtGracz] = telefon;

        for (int i = 0; i < telefonGracze.Count; i++)
        {
            Gracz temp = (Gracz)telefonGracze[i];
            temp.score = 0;
            telefonGracze[i] = temp;
        }

        SaveProgress(0);
        FazaState.state = FazaState.State.Podium;

        heroAttr.ktGra++;
        Tools.SaveGame(heroAttr);
        // Shows the rate button once the saved game counter passes 4, for example when ktGra goes
        // from 4 to 5, provided cOpinia is still below 1.
        if (heroAttr.ktGra > 4 && heroAttr.cOpinia < 1)
        {
            cButtonRate = true;
        }

    }

    /// <summary>
    /// With roz false and not in Rozwiazanie, a matching phrase either marks the round solved
    /// (rounds below 3) or calls EndRund, and false is returned. With roz true, it returns true
    /// only in Rozwiazanie with a matching phrase.
    /// </summary>
    private bool CNextRund(bool roz)
    {
        if (!roz && FazaState.state != FazaState.State.Rozwiazanie)
        {
            if (aktHaslo == ukrHaslo)
            {

                if (ktRunda < 3)
                {
                    zliBravo = 22;
                    ktBravo = 1;
                    FazaState.state = FazaState.State.RozwiazanieOK;
                    PlaySfx((int)Tools.TypSFX.win);
                }
                else
                {

                    EndRund();
                }
            }
        }

        if (roz)
        {
            if (FazaState.state == FazaState.State.Rozwiazanie)
            {

                if (aktHaslo == ukrHaslo)
                {

                    return true;

                }
            }
        }

        return false;
    }

    /// <summary>
    /// Does nothing once ktRunda reaches 3; the last round is finished by EndRund instead.
    /// </summary>
    private void NextRund()
    {
        if (ktRunda < 3)
        {
            Reklama();
            ktRunda++;
            Gracz telefon = (Gracz)telefonGracze[telefonKtGracz];
            telefon.maxScore += telefon.score;
            telefon.score = 0;
            telefonGracze[telefonKtGracz] = telefon;

            cZmianaGracza = false;
            wybraneLitery = "";
            cPointerMove = false;
            odgadnietaSpolgloska = false;
            brakSpolglosek = false;
            FazaState.state = FazaState.State.WyborAkcji;
            odS = "";
            doS = "";
            roS = "";
            Random r = new();
            int cel = r.Next(0, 500);
            // Starting wheel angle is random from 0 to 4.99 in steps of 0.01.
            whellRotate = cel / 100f;

            for (int i = 0; i < telefonGracze.Count; i++)
            {
                Gracz temp = (Gracz)telefonGracze[i];
                temp.score = 0;

                telefonGracze[i] = temp;
            }

            //powiekszyć idHasla
            heroAttr.ktHaslo++;
            // The phrase index wraps; with 50 phrases it goes 49, then 0.
            if (heroAttr.ktHaslo >= alPytania.Length)
            {
                heroAttr.ktHaslo = 0;
            }
            Tools.SaveGame(heroAttr);

            PrzygotowaniaHasla();
            SaveProgress(1);
            // nextAutomat overrides the WyborAkcji state set above for this round only and is then
            // cleared.
            if (nextAutomat)
            {
                FazaState.state = FazaState.State.Automat;
            }

            nextAutomat = false;
            GenerateWhell();
        }
    }

}
