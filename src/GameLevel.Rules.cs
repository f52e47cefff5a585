/*
 * Holds the rules of a wheel-spinning word puzzle. LoadLevel loads assets and the saved hero
 * state, then PrzygotowaniaHasla decrypts one puzzle entry and lays its words into a four-row
 * board (aktHaslo) with a masked copy (ukrHaslo) of the same length. NewGameTurniej builds a
 * three-player list with the user first and calls GenerateWhell, which maps wheel segments onto 45
 * slots, matching the 0–44 range KtoryWynik returns from the wheel angle. Letter guesses go
 * through SprawdzSpolgloske and SprawdzSamogloske, which uncover matching positions in ukrHaslo
 * and record the letter in wybraneLitery. The Automat methods pick letters for computer players
 * and hand control to the Pauza state, so aktHaslo, ukrHaslo, wybraneLitery and the player list
 * are shared state whose indexes must stay aligned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace OkraglaFortuna;

partial class GameLevel : DrawableGameComponent
{
    /// <summary>
    /// Returns true as soon as one consonant from spolgloski occurs in aktHaslo but not yet in
    /// ukrHaslo, meaning it is still hidden. Returns false when all are uncovered or none occur.
    /// Since ukrHaslo holds revealed letters at the same indexes, a letter found in both is already
    /// shown.
    /// </summary>
    private bool CzySpolgloski()
    {
        for (var i = 0; i < spolgloski.Length; i++)
        {
            var posAkt = aktHaslo.IndexOf(spolgloski[i].ToString());
            var posUkr = ukrHaslo.IndexOf(spolgloski[i].ToString());
            if (posAkt > -1 && posUkr < 0)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Same test as CzySpolgloski, over the vowels in samogloski.
    /// </summary>
    private bool CzySamogloski()
    {
        for (var i = 0; i < samogloski.Length; i++)
        {
            var posAkt = aktHaslo.IndexOf(samogloski[i].ToString());
            var posUkr = ukrHaslo.IndexOf(samogloski[i].ToString());
            if (posAkt > -1 && posUkr < 0)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// id picks which of the three key lists is hit-tested, and any other id returns "". The first
    /// key whose rectangle is pressed and whose letter is not already in wybraneLitery plays the
    /// button sound and is returned. This way a letter can be taken only once per puzzle. With no
    /// such touch the result is "".
    /// </summary>
    private string OdczytKlawiatury(int id, TouchCollection touchCollection)
    {
        if (id == 1)
            for (var i = 0; i < alKeys_1.Count; i++)
            {
                // List entries are untyped and cast to Key; the hit rectangle uses the key's
                // position and size truncated to int.
                var k = (Key)alKeys_1[i];
                if (TouchSelect(new Rectangle((int)k.position.X, (int)k.position.Y,
                                              (int)k.width, (int)k.height),
                    TouchLocationState.Pressed, TouchLocationState.Pressed))
                    if (wybraneLitery.IndexOf(k.key) < 0)
                    {
                        PlaySfx((int)Tools.TypSFX.button);
                        return k.key;
                    }
            }

        if (id == 2)
            for (var i = 0; i < alKeys_2.Count; i++)
            {
                var k = (Key)alKeys_2[i];
                if (TouchSelect(new Rectangle((int)k.position.X, (int)k.position.Y,
                                              (int)k.width, (int)k.height),
                    TouchLocationState.Pressed, TouchLocationState.Pressed))
                    if (wybraneLitery.IndexOf(k.key) < 0)
                    {
                        PlaySfx((int)Tools.TypSFX.button);
                        return k.key;
                    }
            }

        if (id == 3)
            for (var i = 0; i < alKeys_3.Count; i++)
            {
                var k = (Key)alKeys_3[i];
                if (TouchSelect(new Rectangle((int)k.position.X, (int)k.position.Y,
                                              (int)k.width, (int)k.height),
                    TouchLocationState.Pressed, TouchLocationState.Pressed))
                    if (wybraneLitery.IndexOf(k.key) < 0)
                    {
                        PlaySfx((int)Tools.TypSFX.button);
                        return k.key;
                    }
            }

        return "";
    }

    /// <summary>
    /// Loads the saved hero state and settles the UI language. Then it loads every texture, font,
    /// sound and song, places the wheel and the scrollable world map, and prepares the current
    /// puzzle.
    /// </summary>
    public void LoadLevel()
    {
        cLanguage = false;
        cOpcje = false;
        // The device locale's language is the default; a non-empty saved language replaces it.
        language = Java.Util.Locale.Default.Language;
        heroAttr = Tools.LoadGame();
        if (heroAttr.language != "" && heroAttr.language != null) language = heroAttr.language;
        cButtonRate = false;
        // Any code outside this list of supported languages falls back to "en".
        if (language != "pl" && language != "bg" && language != "cs" && language != "da" && language != "de" &&
            language != "el" && language != "en" && language != "es" && language != "fi" && language != "hr" &&
            language != "hu" && language != "it" && language != "pt" && language != "ro" && language != "ru" &&
            language != "sk" && language != "tr") language = "en";

        spriteSheetLoader = new SpriteSheetLoader(game.Content, GraphicsDevice);
        whell1Tex = spriteSheetLoader.Load("whell", game);
        whell2Tex = spriteSheetLoader.Load("whell2", game);
        whell3Tex = spriteSheetLoader.Load("whell3", game);
        buttonsTex = spriteSheetLoader.Load("buttons", game);
        backgroundTex = spriteSheetLoader.Load("background", game);
        tableTex = spriteSheetLoader.Load("table", game);
        keyboardTex = spriteSheetLoader.Load("keyboard", game);
        bravoTex = spriteSheetLoader.Load("bravo", game);
        avatarsTex = spriteSheetLoader.Load("avatars", game);

        menuTex = spriteSheetLoader.Load("menu", game);
        opcjeTex = spriteSheetLoader.Load("opcje", game);
        mcgTex = spriteSheetLoader.Load("mcg", game);
        worldTex = spriteSheetLoader.Load("world", game);

        latoFontBold = game.Content.Load<SpriteFont>("LatoBold");
        latoFontBoldC = game.Content.Load<SpriteFont>("LatoBoldC");

        // Slots are filled by fixed index, and callers such as SprawdzSpolgloske pass numbers like
        // 2 to PlaySfx, so reordering these loads may change which sound plays.
        sfx = new SoundEffect[9];
        sfx[0] = game.Content.Load<SoundEffect>("snd_kolo2");
        sfx[1] = game.Content.Load<SoundEffect>("snd_button");
        sfx[2] = game.Content.Load<SoundEffect>("snd_ok");
        sfx[3] = game.Content.Load<SoundEffect>("snd_nook");
        sfx[4] = game.Content.Load<SoundEffect>("snd_brawo");
        sfx[5] = game.Content.Load<SoundEffect>("snd_ooo");
        sfx[6] = game.Content.Load<SoundEffect>("snd_button2");
        sfx[7] = game.Content.Load<SoundEffect>("snd_brawo2");

        sfx[8] = game.Content.Load<SoundEffect>("20");

        music = game.Content.Load<Song>("ganymede");

        // For example, ScreenScale 1.5 gives whellScale 1.2.
        whellScale = 0.8f * Settings.ScreenScale;

        // The wheel is centred horizontally, with its position 80 * whellScale below the
        // viewport's bottom edge.
        whellPosition = new Vector2(GraphicsDevice.Viewport.Width / 2f,
            GraphicsDevice.Viewport.Height + 80 * whellScale);
        whellMaxY = whellPosition.Y;
        // whellMinY lies further down than whellMaxY by the scaled sprite height plus 50, with
        // ScreenScale applied again to the whole sum. For example, sprite height 600, whellScale
        // 0.8 and ScreenScale 1 give whellMaxY + 530.
        whellMinY = whellMaxY + (whell1Tex.Sprite("w").Size.Y * whellScale + 50) * Settings.ScreenScale;

        wybraneLitery = "";

        Lokalizacja();

        // With viewport width 1244 and height 1600, prop is 2 and worldMaxPosY is -(4000 - 1600) =
        // -2400. worldPosY therefore starts at -2400 and may range up to worldMinPosY 0.
        var prop = (float)GraphicsDevice.Viewport.Width / 622;

        worldMaxPosY = (2000 * prop - GraphicsDevice.Viewport.Height) * -1;
        worldPosY = worldMaxPosY;
        worldMinPosY = 0;

        // This runs last, after heroAttr is loaded, because it reads heroAttr.ktHaslo to pick the
        // puzzle.
        PrzygotowaniaHasla();
    }

    /// <summary>
    /// Only creates the tap-area and test lists; textures and sounds are loaded in LoadLevel
    /// instead.
    /// </summary>
    protected override void LoadContent()
    {
        drawTapArea = new List<Rectangle>();
        test = new List<Test1>();
    }

    /// <summary>
    /// Upper-cases the first character and lower-cases the rest, so "kOT" becomes "Kot". An empty
    /// string throws because t[0] does not exist.
    /// </summary>
    private string ToMyUpper(string t)
    {
        return t[0].ToString().ToUpper() + t.Substring(1).ToLower();
    }

    /// <summary>
    /// Clears counters, chosen letters, flags and all four puzzle strings, and puts the turn back
    /// on player 0.
    /// </summary>
    private void ZerujGre()
    {
        zliPass = 0;
        wybraneLitery = "";
        ktRunda = 0;
        cPointerMove = false;
        odgadnietaSpolgloska = false;
        brakSpolglosek = false;

        // rnd is 0–499, so the wheel starts at a random angle from 0 to 4.99.
        var los = new Random();
        var rnd = los.Next(0, 500);
        whellRotate = (float)rnd / 100;
        telefonKtGracz = 0;

        aktHaslo = "";
        ukrHaslo = "";
        odgHaslo = "";
        tmpHaslo = "";
    }

    /// <summary>
    /// Advances sLevel; after 26 it wraps to 0 and raises wLevel and level, with level cycling 0,
    /// 1, 2, 0. For example, sLevel 26 becomes 27, which resets it to 0 and turns level 2 into 0.
    /// The result is saved at once.
    /// </summary>
    private void WorldNewLevel()
    {
        heroAttr.sLevel++;
        if (heroAttr.sLevel > 26)
        {
            heroAttr.wLevel++;
            heroAttr.level++;
            heroAttr.sLevel = 0;
            if (heroAttr.level > 2)
            {
                heroAttr.level = 0;
            }
        }

        Tools.SaveGame(heroAttr);
    }

    /// <summary>
    /// Decodes a Base64 string and decrypts it with AES, using a key and IV both derived from
    /// EncryptionKey through Rfc2898DeriveBytes. The plain text is returned decoded as UTF-16.
    /// Spaces are first turned back into '+', since '+' in Base64 text can arrive as a space.
    /// Malformed Base64 makes FromBase64String throw, and a wrong key normally makes the decryptor
    /// throw on padding.
    /// </summary>
    public static string Decrypt(string cipherText, string EncryptionKey)
    {
        cipherText = cipherText.Replace(" ", "+");
        var cipherBytes = Convert.FromBase64String(cipherText);
        using (var encryptor = System.Security.Cryptography.Aes.Create())
        {

            var pdb = new System.Security.Cryptography.Rfc2898DeriveBytes(EncryptionKey,
                new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
            // Key and IV come from one derivation stream in sequence: the first 32 bytes become
            // the key and the next 16 the IV. Swapping these two calls would change both values.
            encryptor.Key = pdb.GetBytes(32);
            encryptor.IV = pdb.GetBytes(16);
            using (var ms = new System.IO.MemoryStream())
            {
                using (var cs = new System.Security.Cryptography.CryptoStream(ms, encryptor.CreateDecryptor(),
                           System.Security.Cryptography.CryptoStreamMode.Write))
                {
                    cs.Write(cipherBytes, 0, cipherBytes.Length);
                    // Closing the CryptoStream writes the final padded block into ms; reading ms
                    // before this would miss the last bytes.
                    cs.Close();
                }

                // The bytes are read as UTF-16 little-endian, so the encrypted data must have been
                // UTF-16 text.
                cipherText = System.Text.Encoding.Unicode.GetString(ms.ToArray());
            }
        }

        return cipherText;
    }


    /// <summary>
    /// Decrypts the entry at heroAttr.ktHaslo and stores the part before the first '|' as
    /// pytanieText. The '^'-separated words of the second part are laid out on a four-row board
    /// whose rows are joined by '|', with '#' marking an empty cell. One word goes on row 2, two on
    /// rows 2 and 3, three on rows 1–3 and four on all rows. Any other word count leaves every row
    /// empty and returns "|||".
    /// </summary>
    private string GetTableFullText()
    {
        var l1 = "";
        var l2 = "";
        var l3 = "";
        var l4 = "";

        var decrypted = Decrypt(alPytania[heroAttr.ktHaslo], "ENCRYPTION_KEY_PLACEHOLDER");

        // The entry needs at least two '|'-separated parts, otherwise entry[1] throws.
        var entry = decrypted.Split("|");
        pytanieText = entry[0];
        var words = entry[1].Split("^");

        // One word: row 1 is eleven '#', the word is centred on row 2, and rows 3 and 4 are
        // thirteen '#'.
        if (words.Length == 1)
        {
            l1 = "###########";

            // pad '#' go before the word and the rest after, so an odd leftover cell goes to the
            // left. A 4-letter word on a 13-wide row gets pad = ceil(9/2) = 5, then 13 - (5 + 4) =
            // 4 trailing, giving "#####ABCD####". A word longer than the row makes both loops
            // skip, so that row comes out longer than 13.
            var pad = (int)Math.Ceiling((double)(13 - words[0].Length) / 2);
            for (var i = 0; i < pad; i++) l2 += "#";

            l2 += words[0];

            for (var i = 0; i < 13 - (pad + words[0]
                                              .Length); i++) l2 += "#";

            l3 = "#############";
            l4 = "#############";
        }

        if (words.Length == 2)
        {
            l1 = "###########";

            var pad = (int)Math.Ceiling((double)(13 - words[0].Length) / 2);
            for (var i = 0; i < pad; i++) l2 += "#";

            l2 += words[0];

            for (var i = 0; i < 13 - (pad + words[0]
                                              .Length); i++) l2 += "#";

            pad = (int)Math.Ceiling((double)(13 - words[1].Length) / 2);
            for (var i = 0; i < pad; i++) l3 += "#";

            l3 += words[1];

            for (var i = 0; i < 13 - (pad + words[1]
                                              .Length); i++) l3 += "#";

            l4 = "#############";
        }

        if (words.Length == 3)
        {
            // With three or four words, the first word, and with four words also the last, is
            // centred on 11 cells instead of 13.
            var pad = (int)Math.Ceiling((double)(11 - words[0].Length) / 2);
            for (var i = 0; i < pad; i++) l1 += "#";

            l1 += words[0];

            for (var i = 0; i < 11 - (pad + words[0]
                                              .Length); i++) l1 += "#";

            pad = (int)Math.Ceiling((double)(13 - words[1].Length) / 2);
            for (var i = 0; i < pad; i++) l2 += "#";

            l2 += words[1];

            for (var i = 0; i < 13 - (pad + words[1]
                                              .Length); i++) l2 += "#";

            pad = (int)Math.Ceiling((double)(13 - words[2].Length) / 2);
            for (var i = 0; i < pad; i++) l3 += "#";

            l3 += words[2];

            for (var i = 0; i < 13 - (pad + words[2]
                                              .Length); i++) l3 += "#";

            l4 = "#############";
        }

        if (words.Length == 4)
        {
            var pad = (int)Math.Ceiling((double)(11 - words[0].Length) / 2);
            for (var i = 0; i < pad; i++) l1 += "#";

            l1 += words[0];

            for (var i = 0; i < 11 - (pad + words[0]
                                              .Length); i++) l1 += "#";

            pad = (int)Math.Ceiling((double)(13 - words[1].Length) / 2);
            for (var i = 0; i < pad; i++) l2 += "#";

            l2 += words[1];

            for (var i = 0; i < 13 - (pad + words[1]
                                              .Length); i++) l2 += "#";

            pad = (int)Math.Ceiling((double)(13 - words[2].Length) / 2);
            for (var i = 0; i < pad; i++) l3 += "#";

            l3 += words[2];

            for (var i = 0; i < 13 - (pad + words[2]
                                              .Length); i++) l3 += "#";

            pad = (int)Math.Ceiling((double)(11 - words[3].Length) / 2);
            for (var i = 0; i < pad; i++) l4 += "#";

            l4 += words[3];

            for (var i = 0; i < 11 - (pad + words[3]
                                              .Length); i++) l4 += "#";
        }

        // For example, the single word "KOT" yields
        // "###########|#####KOT#####|#############|#############".
        return l1 + "|" + l2 + "|" + l3 + "|" + l4;
    }

    /// <summary>
    /// Builds aktHaslo and a masked copy ukrHaslo of the same length, in which every letter becomes
    /// a space while '#' and '|' stay. Letter checks rely on both strings sharing indexes; for
    /// example, "##AB#" masks to "##  #".
    /// </summary>
    private void PrzygotowaniaHasla()
    {
        aktHaslo = GetTableFullText();

        ukrHaslo = "";
        for (var i = 0; i < aktHaslo.Length; i++)
        {
            if (aktHaslo[i] != '#' && aktHaslo[i] != '|')
                ukrHaslo += " ";
            else
                ukrHaslo += aktHaslo[i];
        }
    }

    /// <summary>
    /// Starts a tournament. It clears state and moves to the next puzzle, wrapping to 0 after the
    /// last entry of alPytania. It then builds three players with the user at index 0, generates
    /// the wheel for round 0 and gives the user the first action.
    /// </summary>
    private void NewGameTurniej()
    {
        // zaleglaReklama is reset and saved before the puzzle index advances; the second save
        // stores the new ktHaslo.
        heroAttr.zaleglaReklama = 0;
        Tools.SaveGame(heroAttr);
        ZerujGre();
        ktRunda = 0;
        telefonKtGracz = 0;
        telefonGracze = new ArrayList();
        heroAttr.ktHaslo++;
        if (heroAttr.ktHaslo >= alPytania.Length) heroAttr.ktHaslo = 0;
        Tools.SaveGame(heroAttr);
        PrzygotowaniaHasla();

        // Gracz is a struct: it is declared without new, so every field must be assigned before
        // the value is boxed into telefonGracze.
        Tools.Gracz p;
        p.gracz = Tools.RodzajGracza.user;
        p.imie = heroAttr.name;
        p.kt = heroAttr.ktAv;
        // mezczyzna is true only when sexAv is 0.
        p.mezczyzna = heroAttr.sexAv != 0 ? false : true;
        p.maxScore = 0;
        p.score = 0;
        telefonGracze.Add(p);
        var ktAvatarUsed = heroAttr.ktAv;
        var ktLastUsed = -1;

        // Adds two computer players. Each draws sex 0 or 1 with even odds and takes a name from
        // imieM for 0 or imieW otherwise. Its avatar comes from 1 to 8 and differs from the user's
        // avatar and the previous computer player's.
        for (var i = 0; i < 2; i++)
        {
            var los = new Random();
            var sex = los.Next(0, 100);
            if (sex < 50)
                sex = 0;
            else
                sex = 1;
            Tools.Gracz p2;
            p2.gracz = Tools.RodzajGracza.komputer;
            if (sex == 0)
                p2.imie = imieM[los.Next(0, imieM.Count)].ToString();
            else
                p2.imie = imieW[los.Next(0, imieW.Count)].ToString();
            p2.kt = los.Next(1, 9);
            while (p2.kt == ktAvatarUsed || p2.kt == ktLastUsed) p2.kt = los.Next(1, 9);
            ktLastUsed = p2.kt;
            p2.mezczyzna = sex == 0 ? true : false;
            p2.maxScore = 0;
            p2.score = 0;
            telefonGracze.Add(p2);
        }

        // GenerateWhell reads ktRunda, which is 0 here, so round 0's wheel is built.
        GenerateWhell();
        SaveProgress(1);
        FazaState.state = FazaState.State.WyborAkcji;
        GameState.stateGame = GameState.StateGame.Turniej;
    }

    /// <summary>
    /// Gives the turn to the next player in telefonGracze, wrapping after the last, so with three
    /// players the index runs 0, 1, 2, 0. The wheel gets a new random start angle of 0–4.99 and the
    /// consonant flag is cleared.
    /// </summary>
    private void ZmianaGracza()
    {
        var los = new Random();
        var rnd = los.Next(0, 500);
        whellRotate = (float)rnd / 100;
        odgadnietaSpolgloska = false;

        telefonKtGracz++;
        if (telefonKtGracz >= telefonGracze.Count)
        {
            telefonKtGracz = 0;
        }
    }

    /// <summary>
    /// After the switch, a user's turn saves progress and goes to WyborAkcji, while a computer
    /// player's turn goes to Automat; cZmianaGracza is cleared either way.
    /// </summary>
    private void ZmianaGraczaAutomat()
    {
        ZmianaGracza();
        odgadnietaSpolgloska = false;
        if (((Tools.Gracz)telefonGracze[telefonKtGracz]).gracz == Tools.RodzajGracza.user)
        {
            SaveProgress(1);
            FazaState.state = FazaState.State.WyborAkcji;
        }
        else
        {
            FazaState.state = FazaState.State.Automat;
        }

        cZmianaGracza = false;
    }

    /// <summary>
    /// If l was not chosen before, every index where aktHaslo holds l gets l in ukrHaslo. The
    /// current player earns koloKasa[ktWhellPos] times the number of hits, and l joins
    /// wybraneLitery. A repeated letter leaves wynik at 0, which means no score, the wrong-move
    /// sound and false. For example, wheel value 300 and a letter found twice add 600.
    /// </summary>
    private bool SprawdzSpolgloske(string l)
    {
        var wynik = 0;
        if (wybraneLitery.IndexOf(l) < 0)
        {
            var tmp = "";
            for (var i = 0; i < aktHaslo.Length; i++)
                if (aktHaslo[i].ToString() == l)
                {
                    wynik++;
                    tmp += l;
                }
                else
                {
                    // Non-matching positions copy ukrHaslo, keeping letters revealed earlier.
                    tmp += ukrHaslo[i];
                }

            ukrHaslo = tmp;

            // koloKasa is the 45-slot array from GenerateWhell, so ktWhellPos must be 0–44.
            var kasa = koloKasa[ktWhellPos];
            // Unboxing a struct from the ArrayList yields a copy, so the updated copy must be
            // written back or the score would be lost.
            var gracz = (Tools.Gracz)telefonGracze[telefonKtGracz];
            gracz.score += kasa * wynik;
            telefonGracze[telefonKtGracz] = gracz;

            wybraneLitery += l;
        }

        // tmpWysp keeps the hit count, which is 0 for a repeated or absent letter.
        tmpWysp = wynik;

        if (wynik > 0)
            PlaySfx(2);
        else
            PlaySfx((int)Tools.TypSFX.wrongMove);

        return wynik > 0;
    }

    /// <summary>
    /// Uncovers a vowel the same way as SprawdzSpolgloske, but adds no wheel value to the player's
    /// score.
    /// </summary>
    private bool SprawdzSamogloske(string l)
    {
        var wynik = 0;
        if (wybraneLitery.IndexOf(l) < 0)
        {
            var tmp = "";
            for (var i = 0; i < aktHaslo.Length; i++)
                if (aktHaslo[i].ToString() == l)
                {
                    wynik++;
                    tmp += l;
                }
                else
                {
                    tmp += ukrHaslo[i];
                }

            ukrHaslo = tmp;
            wybraneLitery += l;
        }

        tmpWysp = wynik;

        if (wynik > 0)
            PlaySfx(2);
        else
            PlaySfx((int)Tools.TypSFX.wrongMove);

        return wynik > 0;
    }

    /// <summary>
    /// Picks, for a computer player, a consonant that is in the answer and still hidden. p gets one
    /// entry per occurrence, so a letter appearing three times is three times as likely to be
    /// drawn. On success the player keeps the turn, because Pauza is entered with nextState
    /// Automat. With no such consonant left, it tries a wrong consonant instead.
    /// </summary>
    private void AutomatPoprawnaSpolgloska()
    {
        var p = new List<string>();
        for (var i = 0; i < aktHaslo.Length; i++)
        {
            var c = aktHaslo[i];
            // ukrHaslo.IndexOf(c) < 0 means c is not yet uncovered; the last test always holds
            // because c comes from aktHaslo.
            if (ukrHaslo.IndexOf(c) < 0 && wybraneLitery.IndexOf(c) < 0 &&
                spolgloski.IndexOf(c) > -1 && aktHaslo.IndexOf(c) > -1)
                p.Add(c.ToString());
        }

        if (p.Count > 0)
        {
            var los = new Random();
            // Next's upper bound is exclusive, so any candidate in p can be picked.
            var x = los.Next(0, p.Count);
            var litera = p[x];
            SprawdzSpolgloske(litera);
            automatLitera = litera;
            nextState = FazaState.State.Automat;
            zliPauza = 0;
            automatWyswietlWynik = true;
            cWyswietlicWynik2 = true;
            odgadnietaSpolgloska = true;
            FazaState.state = FazaState.State.Pauza;
        }
        else
        {
            AutomatNiepoprawnaSpolgloska();
        }
    }

    /// <summary>
    /// Picks a consonant that is neither in the answer nor chosen yet, with each candidate once.
    /// Checking it scores nothing, and after Pauza, nextState AutomatZmianaGracza passes the turn
    /// on. If every such consonant is used, it switches to a correct consonant.
    /// </summary>
    private void AutomatNiepoprawnaSpolgloska()
    {
        var p = new List<string>();
        for (var i = 0; i < spolgloski.Length; i++)
        {
            var c = spolgloski[i];
            if (ukrHaslo.IndexOf(c) < 0 && wybraneLitery.IndexOf(c) < 0 &&
                spolgloski.IndexOf(c) > -1 && aktHaslo.IndexOf(c) < 0)
                p.Add(c.ToString());
        }

        if (p.Count > 0)
        {
            var los = new Random();
            var x = los.Next(0, p.Count);
            var litera = p[x];
            SprawdzSpolgloske(litera);
            automatLitera = litera;
            cWyswietlicWynik2 = true;
            nextState = FazaState.State.AutomatZmianaGracza;
            zliPauza = 0;
            automatWyswietlWynik = true;
            cWyswietlicWynik2 = true;
            FazaState.state = FazaState.State.Pauza;
        }
        else
        {
            AutomatPoprawnaSpolgloska();
        }
    }

    /// <summary>
    /// Works like the consonant version but for vowels, setting automatKasa to -200 before
    /// choosing. A hit keeps the turn through nextState Automat; with no hidden vowel left it falls
    /// to AutomatNiepoprawnaSamogloska.
    /// </summary>
    private void AutomatPoprawnaSamogloska()
    {
        automatKasa = -200;

        var p = new List<string>();
        for (var i = 0; i < aktHaslo.Length; i++)
        {
            var c = aktHaslo[i];
            if (ukrHaslo.IndexOf(c) < 0 && wybraneLitery.IndexOf(c) < 0 &&
                samogloski.IndexOf(c) > -1 && aktHaslo.IndexOf(c) > -1)
                p.Add(c.ToString());
        }

        if (p.Count > 0)
        {
            var los = new Random();
            var x = los.Next(0, p.Count);
            var litera = p[x];
            SprawdzSamogloske(litera);
            automatLitera = litera;
            nextState = FazaState.State.Automat;
            zliPauza = 0;
            automatWyswietlWynik = true;
            cWyswietlicWynik2 = true;
            odgadnietaSpolgloska = true;
            FazaState.state = FazaState.State.Pauza;
        }
        else
        {
            AutomatNiepoprawnaSamogloska();
        }
    }

    /// <summary>
    /// Picks an unused vowel absent from the answer, sets automatKasa to -200, and passes the turn
    /// after Pauza. If none remain, the turn passes at once through ZmianaGraczaAutomat, with no
    /// pause.
    /// </summary>
    private void AutomatNiepoprawnaSamogloska()
    {
        automatKasa = -200;

        var p = new List<string>();
        for (var i = 0; i < samogloski.Length; i++)
        {
            var c = samogloski[i];
            if (ukrHaslo.IndexOf(c) < 0 && wybraneLitery.IndexOf(c) < 0 &&
                samogloski.IndexOf(c) > -1 && aktHaslo.IndexOf(c) < 0)
                p.Add(c.ToString());
        }

        if (p.Count > 0)
        {
            var los = new Random();
            var x = los.Next(0, p.Count);
            var litera = p[x];
            SprawdzSamogloske(litera);
            automatLitera = litera;
            cWyswietlicWynik2 = true;
            nextState = FazaState.State.AutomatZmianaGracza;
            zliPauza = 0;
            automatWyswietlWynik = true;
            cWyswietlicWynik2 = true;
            FazaState.state = FazaState.State.Pauza;
        }
        else
        {
            ZmianaGraczaAutomat();
        }
    }

    /// <summary>
    /// A computer player solves the puzzle, and ukrHaslo becomes the full answer. While ktRunda is
    /// 0–2 this shows the solved state with the win sound; from round 3 on it calls EndRund.
    /// nextAutomat is set in both cases.
    /// </summary>
    private void AutomatOdgadywanieHasla()
    {
        ukrHaslo = aktHaslo;
        if (ktRunda < 3)
        {
            zliBravo = 22;
            ktBravo = 1;
            FazaState.state = FazaState.State.RozwiazanieOK;
            PlaySfx((int)Tools.TypSFX.win);
            nextAutomat = true;
        }
        else
        {
            nextAutomat = true;
            EndRund();
        }
    }

    /// <summary>
    /// Returns a random yes/no whose chance depends on kt, ratio and co. kt picks one of three
    /// tables, ratio (divided by 100 first) picks a row in it, and each row gives low/high
    /// percentages for five bands that co chooses between. kt outside 0–2 or co outside 0–5 leaves
    /// the result false.
    /// </summary>
    private bool ObliczBoot(int kt, float ratio, int co)
    {
        var prob11 = 0f;
        var prob12 = 0f;
        var prob21 = 0f;
        var prob22 = 0f;
        var prob31 = 0f;
        var prob32 = 0f;
        var prob41 = 0f;
        var prob42 = 0f;
        var prob51 = 0f;
        var prob52 = 0f;

        ratio /= 100;
        switch (kt)
        {
            case 0:
            {
                prob11 = 0.1f;
                prob12 = 0.3f;
                prob21 = 0.25f;
                prob22 = 0.6f;
                prob31 = 0.2f;
                prob32 = 0.5f;
                // For kt 0 the rows are ratio up to 0.41, 0.61, 0.81, 0.91 and above. In the
                // lowest row bands 4 and 5 are 0, so those decisions never come out true there.
                if (ratio <= 0.41f)
                {
                    prob11 = 0.1f;
                    prob12 = 0.25f;
                    prob21 = 0.45f;
                    prob22 = 0.8f;
                    prob31 = 0.2f;
                    prob32 = 0.5f;
                    prob41 = 0.0f;
                    prob42 = 0.0f;
                    prob51 = 0.0f;
                    prob52 = 0.0f;
                }
                else if (ratio > 0.41f && ratio <= 0.61f)
                {
                    prob11 = 0.1f;
                    prob12 = 0.35f;
                    prob21 = 0.45f;
                    prob22 = 0.8f;
                    prob31 = 0.2f;
                    prob32 = 0.5f;
                    prob41 = 0.25f;
                    prob42 = 0.45f;
                    prob51 = 0.50f;
                    prob52 = 0.65f;
                }
                else if (ratio > 0.61f && ratio <= 0.81f)
                {
                    prob11 = 0.4f;
                    prob12 = 0.7f;
                    prob21 = 0.45f;
                    prob22 = 0.8f;
                    prob31 = 0.4f;
                    prob32 = 0.7f;
                    prob41 = 0.45f;
                    prob42 = 0.75f;
                    prob51 = 0.55f;
                    prob52 = 0.80f;
                }
                else if (ratio > 0.81f && ratio <= 0.91f)
                {
                    prob11 = 0.4f;
                    prob12 = 0.7f;
                    prob21 = 0.45f;
                    prob22 = 0.8f;
                    prob31 = 0.4f;
                    prob32 = 0.7f;
                    prob41 = 0.7f;
                    prob42 = 0.9f;
                    prob51 = 0.80f;
                    prob52 = 1f;
                }
                else if (ratio > 0.91f)
                {
                    prob11 = 0.4f;
                    prob12 = 0.7f;
                    prob21 = 0.45f;
                    prob22 = 0.8f;
                    prob31 = 0.4f;
                    prob32 = 0.7f;
                    prob41 = 1f;
                    prob42 = 1f;
                    prob51 = 1f;
                    prob52 = 1f;
                }

                break;
            }
            case 1:
            {
                prob11 = 0.5f;
                prob12 = 0.8f;
                prob21 = 0.5f;
                prob22 = 0.8f;
                prob31 = 0.5f;
                prob32 = 0.8f;
                // For kt 1 and 2, only the exact ratios 0, 1, 2, 3 and 4 (100 to 400 before
                // division) set bands 4 and 5. Any other value, such as 1.5, leaves them at 0,
                // while bands 1–3 are fixed per kt.
                switch (ratio)
                {
                    case <= 1f when ratio == 0f:
                        prob41 = 0.0f;
                        prob42 = 0.0f;
                        prob51 = 0.0f;
                        prob52 = 0.0f;
                        break;
                    case <= 1f when ratio == 1f:
                        prob41 = 0.35f;
                        prob42 = 0.55f;
                        prob51 = 0.55f;
                        prob52 = 0.75f;
                        break;
                    default:
                    {
                        switch (ratio)
                        {
                            case 2f:
                                prob41 = 0.50f;
                                prob42 = 0.80f;
                                prob51 = 0.60f;
                                prob52 = 0.85f;
                                break;
                            case 3f:
                                prob41 = 0.75f;
                                prob42 = 0.90f;
                                prob51 = 0.85f;
                                prob52 = 1f;
                                break;
                            case 4f:
                                prob41 = 1f;
                                prob42 = 1f;
                                prob51 = 1f;
                                prob52 = 1f;
                                break;
                        }

                        break;
                    }
                }

                break;
            }
            case 2:
            {
                prob11 = 0.6f;
                prob12 = 0.85f;
                prob21 = 0.6f;
                prob22 = 0.85f;
                prob31 = 0.6f;
                prob32 = 0.9f;
                switch (ratio)
                {
                    // With ratio 0, kt 2 still draws bands 4 and 5 from 0–29, so they can come out
                    // true.
                    case <= 1f when ratio == 0f:
                        prob41 = 0.0f;
                        prob42 = 0.3f;
                        prob51 = 0.0f;
                        prob52 = 0.3f;
                        break;
                    case <= 1f when ratio == 1f:
                        prob41 = 0.4f;
                        prob42 = 0.6f;
                        prob51 = 0.55f;
                        prob52 = 0.8f;
                        break;
                    default:
                    {
                        switch (ratio)
                        {
                            case 2f:
                                prob41 = 0.5f;
                                prob42 = 0.8f;
                                prob51 = 0.65f;
                                prob52 = 0.9f;
                                break;
                            case 3f:
                                prob41 = 0.75f;
                                prob42 = 0.90f;
                                prob51 = 0.9f;
                                prob52 = 1f;
                                break;
                            case 4f:
                                prob41 = 1f;
                                prob42 = 1f;
                                prob51 = 1f;
                                prob52 = 1f;
                                break;
                        }

                        break;
                    }
                }

                break;
            }
        }

        // Percentages become whole numbers for Random.Next, which takes ints; the casts below
        // truncate.
        prob11 *= 100;
        prob12 *= 100;
        prob21 *= 100;
        prob22 *= 100;
        prob31 *= 100;
        prob32 *= 100;
        prob41 *= 100;
        prob42 *= 100;
        prob51 *= 100;
        prob52 *= 100;

        var wynik = false;

        var los = new Random();
        var r = (float)los.Next(0, 1);


        switch (co)
        {
            case 0:
                // Band 0.1–0.3 becomes Next(10, 30), giving 10–29; times 10 that is 100–290, so
                // the chance is 10%–29%. Equal bounds return that bound: 100 and 100 give r =
                // 1000, which every draw from 0–999 is below, so the result is always true. 0 and
                // 0 give r = 0 and always false.
                r = los.Next((int)prob11, (int)prob12) * 10;
                if (r > 0)
                    if (los.Next(0, 1000) < r)
                        wynik = true;
                break;
            case 1:
                r = los.Next((int)prob21, (int)prob22) * 10;
                if (r > 0)
                    if (los.Next(0, 1000) < r)
                        wynik = true;
                break;
            case 2:
                r = los.Next((int)prob31, (int)prob32) * 10;
                if (r > 0)
                    if (los.Next(0, 1000) < r)
                        wynik = true;
                break;
            case 3:
                r = los.Next((int)prob41, (int)prob42) * 10;
                if (r > 0)
                    if (los.Next(0, 1000) < r)
                        wynik = true;
                break;
            case 4:
                r = los.Next((int)prob41, (int)prob42) * 10;
                if (r > 0)
                    if (los.Next(0, 1000) < r)
                        wynik = true;
                break;
            case 5:
                r = los.Next((int)prob51, (int)prob52) * 10;
                if (r > 0)
                    if (los.Next(0, 1000) < r)
                        wynik = true;
                break;
        }

        return wynik;
    }


    /// <summary>
    /// Finds the first space in odgHaslo, scanning rows top to bottom, and returns it as (column,
    /// row), or (-1, -1) when no row has one. The first and last rows add 1 to the column;
    /// GetTableFullText builds those rows 11 cells wide when they hold a word, against 13 for the
    /// middle rows. odgHaslo needs four '|'-separated rows once the search reaches them.
    /// </summary>
    private Vector2 GetPosTable()
    {
        var ploty = odgHaslo.Split('|');
        if (ploty[0].IndexOf(" ") > -1)
            return new Vector2(ploty[0].IndexOf(" ") + 1, 0);
        if (ploty[1].IndexOf(" ") > -1)
            return new Vector2(ploty[1].IndexOf(" "), 1);
        if (ploty[2].IndexOf(" ") > -1)
            return new Vector2(ploty[2].IndexOf(" "), 2);
        if (ploty[3].IndexOf(" ") > -1)
            return new Vector2(ploty[3].IndexOf(" ") + 1, 3);

        return new Vector2(-1, -1);
    }

    /// <summary>
    /// Maps whellRotate to a slot index 0–44. katy holds 46 ascending thresholds about 0.14 apart,
    /// with the first value repeated at the end, and interval i gives 44 - i. An angle below 0.07
    /// or from 6.215 up matches no interval and stays 0. For example, 1.0 lies between 0.895 and
    /// 1.035 (i = 6), so the result is 38.
    /// </summary>
    private int KtoryWynik()
    {
        var wynik = 0;
        var katy = new[]
        {
            0.06999999f, 0.19499995f, 0.33499983f, 0.4749997f, 0.6149996f, 0.75499946f,
            0.8949993f, 1.0349993f, 1.1749991f, 1.314999f, 1.4549989f, 1.5949987f, 1.7349986f, 1.8749985f,
            2.0149987f,
            2.1550019f, 2.295005f, 2.4350083f, 2.5750115f, 2.7150147f, 2.855018f, 2.995021f, 3.1350243f, 3.2750275f,
            3.4150307f,
            3.555034f, 3.6950371f, 3.8350403f, 3.9750435f, 4.1150465f, 4.2550497f, 4.395053f, 4.535056f, 4.6750593f,
            4.8150625f,
            4.9550657f, 5.095069f, 5.235072f, 5.3750753f, 5.5150785f, 5.6550817f, 5.795085f, 5.935088f, 6.0750914f,
            6.2150946f,
            0.06999999f
        };

        var nr = 44;
        if (whellRotate < katy[0]) wynik = 0;
        for (var i = 0; i < katy.Length - 1; i++)
        {
            // An angle exactly on a shared threshold matches two intervals; the later one, with
            // the smaller number, wins.
            if (whellRotate >= katy[i] && whellRotate <= katy[i + 1])
                wynik = nr;
            nr--;
        }

        // A pointerRotate below -0.15 moves one slot further, and 45 then wraps to 0.
        if (pointerRotate < -0.15f) wynik++;
        if (wynik > 44) wynik = 0;
        return wynik;
    }


    /// <summary>
    /// Builds the wheel for the current city and round from koloKl (segment codes) and koloKs
    /// (values), indexed ktCity * 4 + ktRunda, which gives four consecutive entries per ktCity. A
    /// segment whose code contains 'l' fills three slots, 'm' two and 'w' one, each carrying the
    /// segment's value and index. Slots fill in segment order and must total at most 45; for
    /// example, codes "l", "m", "w" fill slots 0–2, 3–4 and 5.
    /// </summary>
    private void GenerateWhell()
    {
        whellSegments = koloKl[ktCity * 4 + ktRunda];
        whellSegmentValues = koloKs[ktCity * 4 + ktRunda];

        whellSegmentShifts = new float[whellSegments.Length];
        whellSegmentWidths = new float[whellSegments.Length];
        whellSegmentLabels = new string[whellSegments.Length];

        slotKasa = new int[45];
        slotSegments = new int[45];

        var cnt = 0;

        for (var i = 0; i < whellSegments.Length; i++)
        {
            if (whellSegments[i].IndexOf('l') > -1)
            {
                // Shift follows width as (width - 1) / 2: width 3 gives shift 1, 2 gives 0.5 and 1
                // gives 0.
                whellSegmentShifts[i] = 1f;
                whellSegmentWidths[i] = 3f;
                if (whellSegmentValues[i] > 0)
                {
                    // A positive value gets the code letter plus the number, so 'l' and 500 give
                    // "l500". The values -1, -2, -25 and -50 get fixed suffixes, and any other
                    // value leaves the label null.
                    whellSegmentLabels[i] = 'l' + whellSegmentValues[i].ToString();
                }
                else if (whellSegmentValues[i] == -1)
                {
                    whellSegmentLabels[i] = "l0";
                }
                else if (whellSegmentValues[i] == -2)
                {
                    whellSegmentLabels[i] = "l_0";
                }
                else if (whellSegmentValues[i] == -25)
                {
                    whellSegmentLabels[i] = "l_25";
                }
                else if (whellSegmentValues[i] == -50)
                {
                    whellSegmentLabels[i] = "l_50";
                }


                slotKasa[cnt] = whellSegmentValues[i];
                slotSegments[cnt] = i;
                cnt++;
                slotKasa[cnt] = whellSegmentValues[i];
                slotSegments[cnt] = i;
                cnt++;
                slotKasa[cnt] = whellSegmentValues[i];
                slotSegments[cnt] = i;
                cnt++;
            }

            if (whellSegments[i].IndexOf('m') > -1)
            {
                whellSegmentShifts[i] = 0.5f;
                whellSegmentWidths[i] = 2f;
                if (whellSegmentValues[i] > 0)
                {
                    whellSegmentLabels[i] = 'm' + whellSegmentValues[i].ToString();
                }
                else if (whellSegmentValues[i] == -1)
                {
                    whellSegmentLabels[i] = "m0";
                }
                else if (whellSegmentValues[i] == -2)
                {
                    whellSegmentLabels[i] = "m_0";
                }
                else if (whellSegmentValues[i] == -25)
                {
                    whellSegmentLabels[i] = "m_25";
                }
                else if (whellSegmentValues[i] == -50)
                {
                    whellSegmentLabels[i] = "m_50";
                }

                slotKasa[cnt] = whellSegmentValues[i];
                slotSegments[cnt] = i;
                cnt++;
                slotKasa[cnt] = whellSegmentValues[i];
                slotSegments[cnt] = i;
                cnt++;
            }

            if (whellSegments[i].IndexOf('w') > -1)
            {
                whellSegmentShifts[i] = 0f;
                whellSegmentWidths[i] = 1f;
                if (whellSegmentValues[i] > 0)
                {
                    whellSegmentLabels[i] = 'w' + whellSegmentValues[i].ToString();
                }
                else if (whellSegmentValues[i] == -1)
                {
                    whellSegmentLabels[i] = "w0";
                }
                else if (whellSegmentValues[i] == -2)
                {
                    whellSegmentLabels[i] = "w_0";
                }
                else if (whellSegmentValues[i] == -25)
                {
                    whellSegmentLabels[i] = "w_25";
                }
                else if (whellSegmentValues[i] == -50)
                {
                    whellSegmentLabels[i] = "w_50";
                }

                slotKasa[cnt] = whellSegmentValues[i];
                slotSegments[cnt] = i;
                cnt++;
            }
        }

        // koloKasa now refers to the same array as slotKasa, so later writes to one show in the
        // other.
        koloKasa = slotKasa;
    }
}
