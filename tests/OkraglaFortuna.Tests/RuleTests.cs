// Rules the jobs rest on: the files Tools reads and writes, the sprite sheet data and a frame's origin.
using System;
using System.Collections;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace OkraglaFortuna.Tests
{
    /// <summary>
    /// Every test but the last runs through InHome, so each save-file path it checks is built from
    /// the Documents path that InHome hands to the body.
    /// </summary>
    public class RuleTests
    {
        /// <summary>Runs the body on the game thread in a fresh HOME; it gets the Documents path.</summary>
        static void InHome(Action<string> body) => GameRun.OnGameThread(() => body(GameRun.NewHome()));

        /// <summary>
        /// The initializer lists the fields in the order SaveGame joins them with '#', so the
        /// expected text in the first test reads straight across: ANNA#3#2#7#120 gives ktAv 3,
        /// sexAv 2, ktHaslo 7, pkt 120, and so on through language "de" to dOpinia 3 last.
        /// </summary>
        static Tools.HeroAttr Hero(string name, int ktAv, string language) => new Tools.HeroAttr
        {
            name = name, ktAv = ktAv, sexAv = 2, ktHaslo = 7, pkt = 120, zaleglaReklama = 1, ktReklama = 2, ktGra = 9,
            cOpinia = 1, level = 4, sLevel = 5, wLevel = 6, vip = 0, sfx = 1, music = 2, language = language, dOpinia = 3
        };

        [Fact]
        public void ProfileIsSavedTwiceAndLoadedFromTheFirstCopyThenTheSecond()
        {
            InHome(docs =>
            {
                Tools.HeroAttr h = Hero("ANNA", 3, "de");
                // SaveGame writes the same 17-field text to both s_kf.sav and s_kf2.sav.
                Tools.SaveGame(h);
                Assert.Equal("ANNA#3#2#7#120#1#2#9#1#4#5#6#0#1#2#de#3", File.ReadAllText(Path.Combine(docs, "s_kf.sav")));
                Assert.Equal("ANNA#3#2#7#120#1#2#9#1#4#5#6#0#1#2#de#3", File.ReadAllText(Path.Combine(docs, "s_kf2.sav")));

                Tools.HeroAttr second = Hero("OLA", 5, "pl");
                // Only the second copy is overwritten, so the two files now differ, and getting h
                // back shows that LoadGame reads s_kf.sav first.
                Tools.SaveGameFile(second, "s_kf2.sav");
                Assert.Equal(h, Tools.LoadGame());

                // With the first copy gone, LoadGame falls back to s_kf2.sav and returns the OLA
                // profile.
                File.Delete(Path.Combine(docs, "s_kf.sav"));
                Assert.Equal(second, Tools.LoadGame());
            });
        }

        [Fact]
        public void WithoutFilesANewProfileGetsTheDefaultsAndIsSaved()
        {
            InHome(docs =>
            {
                Tools.HeroAttr h = Tools.LoadGame();
                // ktHaslo is only checked to lie in 0..499, so the expected profile copies it
                // instead of fixing it; every other field takes the default shown next.
                Assert.InRange(h.ktHaslo, 0, 499);
                Tools.HeroAttr expected = new Tools.HeroAttr { name = "", ktAv = 1, sexAv = 1, wLevel = 1, sfx = 1, music = 1, language = "", ktHaslo = h.ktHaslo };
                Assert.Equal(expected, h);
                // Loading with no files also saves the new profile to both copies, and a second
                // load reads back the same values.
                Assert.True(File.Exists(Path.Combine(docs, "s_kf.sav")));
                Assert.True(File.Exists(Path.Combine(docs, "s_kf2.sav")));
                Assert.Equal(h, Tools.LoadGame());
            });
        }

        [Fact]
        public void AnOldPerLanguageProfileIsMigratedAndDeleted()
        {
            InHome(docs =>
            {
                // The older short format: name to cOpinia, nine fields.
                File.WriteAllText(Path.Combine(docs, "de_kf.sav"), "HANS#4#2#33#80#0#1#5#1");
                // The nine fields map in order to name, ktAv, sexAv, ktHaslo, pkt, zaleglaReklama,
                // ktReklama, ktGra and cOpinia; wLevel, sfx and music take 1 as for a new profile,
                // and the rest stay 0.
                Tools.HeroAttr h = Tools.LoadGame();
                // The short format has no language field: the migrated profile's language is ""
                // (the game then follows the device locale), not the "de" of the file name.
                Tools.HeroAttr expected = new Tools.HeroAttr
                {
                    name = "HANS", ktAv = 4, sexAv = 2, ktHaslo = 33, pkt = 80, ktReklama = 1, ktGra = 5, cOpinia = 1,
                    wLevel = 1, sfx = 1, music = 1, language = ""
                };
                Assert.Equal(expected, h);
                Assert.False(File.Exists(Path.Combine(docs, "de_kf.sav")));
                // The rewrite uses the full format: the nine old fields, then level 0, sLevel 0,
                // wLevel 1, vip 0, sfx 1, music 1, an empty language (hence the ##) and dOpinia 0.
                Assert.Equal("HANS#4#2#33#80#0#1#5#1#0#0#1#0#1#1##0", File.ReadAllText(Path.Combine(docs, "s_kf.sav")));
            });
        }

        [Fact]
        public void HotSeatListRoundTripsNamesAvatarsAndSex()
        {
            InHome(docs =>
            {
                ArrayList list = new ArrayList
                {
                    new Tools.Gracz { imie = "ALA", kt = 3, mezczyzna = false, score = 50, maxScore = 40, gracz = Tools.RodzajGracza.komputer },
                    new Tools.Gracz { imie = "BOB", kt = 5, mezczyzna = true }
                };
                // SaveHot keeps only a leading player count and each player's name, avatar number
                // and sex, so score, maxScore and gracz are dropped.
                Tools.SaveHot(list);
                string file = Path.Combine(docs, "s_gt.sav");
                // Sex is one letter per player: k for mezczyzna false, m for true.
                Assert.Equal("2#ALA#3#k#BOB#5#m", File.ReadAllText(file));
                // Loaded players come back with zero scores and gracz set to user, whatever they
                // held when saved.
                ArrayList loaded = Tools.LoadHot();
                Assert.Equal(new object[]
                {
                    new Tools.Gracz { imie = "ALA", kt = 3, mezczyzna = false, gracz = Tools.RodzajGracza.user },
                    new Tools.Gracz { imie = "BOB", kt = 5, mezczyzna = true, gracz = Tools.RodzajGracza.user }
                }, loaded.ToArray());

                // A sex letter other than m, here x, loads as mezczyzna false.
                File.WriteAllText(file, "1#OLA#2#x");
                Assert.False(((Tools.Gracz)Tools.LoadHot()[0]).mezczyzna);
            });
        }

        [Fact]
        public void GameSetupDefaultsWhenMissingAndRoundTrips()
        {
            InHome(docs =>
            {
                string file = Path.Combine(docs, "gva.set");
                // A missing gva.set yields wersja 1 with music and sfx on, and that default is
                // written to disk at once.
                Assert.Equal(new Tools.GameSetup { wersja = 1, music = true, sfx = true }, Tools.LoadGameSetup());
                Assert.Equal(Ints(1, 1, 1), File.ReadAllBytes(file));

                Tools.SaveGameSetup(new Tools.GameSetup { wersja = 1, music = true, sfx = false });
                // Each value is stored as a 4-byte int, a true flag as 1 and a false one as 2:
                // wersja 1 with music on and sfx off gives 1, 1, 2.
                Assert.Equal(Ints(1, 1, 2), File.ReadAllBytes(file));
                Assert.Equal(new Tools.GameSetup { wersja = 1, music = true, sfx = false }, Tools.LoadGameSetup());
            });
        }

        /// <summary>
        /// Packs each int into four bytes with BitConverter, so the bytes follow the machine's byte
        /// order; Ints(1, 1, 2) gives 12 bytes with the last int at offset 8.
        /// </summary>
        static byte[] Ints(params int[] v)
        {
            byte[] b = new byte[v.Length * 4];
            for (int i = 0; i < v.Length; i++)
                BitConverter.GetBytes(v[i]).CopyTo(b, i * 4);
            return b;
        }

        /// <summary>
        /// Derives every field from n, so each slot holds different values: Player(1) is P1 with kt
        /// 3, mezczyzna 1, score 100, maxScore 10 and gracz 0, while Player(2) has mezczyzna 0 and
        /// gracz 1.
        /// </summary>
        static Tools.GraczS Player(int n) => new Tools.GraczS { imie = "P" + n, kt = n + 2, mezczyzna = n % 2, score = 100 * n, maxScore = 10 * n, gracz = n > 1 ? 1 : 0 };

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        [InlineData(4)]
        public void ContinuationRoundTripsForEachPlayerCount(int players)
        {
            InHome(docs =>
            {
                Tools.SaveCont save = new Tools.SaveCont
                {
                    zaladowac = 1, cWorld = 1, ktRunda = 2, ktCity = 3, telefonKtGracz = 2, odgadnietaSpolgloska = 1,
                    aktHaslo = "K_T_", ukrHaslo = "KOTY", wybraneLitery = "KT", iloscGraczy = players,
                    g1 = Player(1), g2 = Player(2), g3 = Player(3), g4 = Player(4)
                };
                Tools.GameContinuationSave(save);

                // Only the first iloscGraczy players are stored; the first field is read by
                // cGameContinuationLoad alone.
                Tools.SaveCont expected = save;
                expected.zaladowac = 0;
                if (players < 2) expected.g2 = default;
                if (players < 3) expected.g3 = default;
                if (players < 4) expected.g4 = default;
                // With players = 2, for example, Player(3) and Player(4) are passed in g3 and g4
                // but load back as default values.
                Assert.Equal(expected, Tools.GameContinuationLoad());
            });
        }

        [Fact]
        public void ContinuationIsOfferedOnlyWhenTheFileSaysSo()
        {
            InHome(docs =>
            {
                Assert.False(Tools.cGameContinuationLoad());
                Tools.SaveCont save = new Tools.SaveCont { aktHaslo = "A", ukrHaslo = "A", wybraneLitery = "", iloscGraczy = 1, g1 = Player(1) };
                Tools.GameContinuationSave(save);
                // A saved file with zaladowac left at 0 is still not offered; only after saving
                // with zaladowac 1 does cGameContinuationLoad return true.
                Assert.False(Tools.cGameContinuationLoad());
                save.zaladowac = 1;
                Tools.GameContinuationSave(save);
                Assert.True(Tools.cGameContinuationLoad());
            });
        }

        [Fact]
        public void SpriteSheetRowsAreParsedAndBadRowsSkippedOrRefused()
        {
            InHome(docs =>
            {
                // These three files go into the test's output folder rather than the fresh HOME,
                // so the finally block deletes them whether or not the test passes.
                string content = Path.Combine(AppContext.BaseDirectory, "Content", "ruletest.xnb");
                string data = Path.Combine(AppContext.BaseDirectory, "Assets", "ruletest.txt");
                string image = Path.Combine(AppContext.BaseDirectory, "Assets", "ruletest.png");
                try
                {
                    using (GameRun run = new GameRun())
                    {
                        // The content entry is a copy of mcg.xnb under the test's own name, and
                        // the image is a 4 by 4 PNG.
                        File.Copy(Path.Combine(AppContext.BaseDirectory, "Content", "mcg.xnb"), content, true);
                        using (Texture2D png = new Texture2D(run.Game.GraphicsDevice, 4, 4))
                        using (FileStream f = File.Create(image))
                            png.SaveAsPng(f, 4, 4);
                        SpriteSheetLoader loader = new SpriteSheetLoader(run.Game.Content, run.Game.GraphicsDevice);

                        // Lines starting with #, empty lines and a line holding only \r carry no
                        // frame; each data row has ten ;-separated fields: name, rotated flag,
                        // source x, y, width and height, size width and height, then pivot x and
                        // y.
                        string rows = "# frames\n#hidden;0;0;0;1;1;1;1;0;0\n\n\r\nplain;0;1;2;30;40;30;40;0.5;0.25\nturned;1;10;20;30;40;40;30;0.25;0.75\r\n";
                        File.WriteAllText(data, rows);
                        Assert.True(loader.Load("ruletest.png").IsExist("turned"));

                        // A five-field row is added: the load by bare name with the game skips it,
                        // while the load by the .png name at the end throws InvalidDataException
                        // on it.
                        File.WriteAllText(data, rows + "short;0;1;2;3\n");
                        SpriteSheet sheet = loader.Load("ruletest", run.Game);
                        Assert.False(sheet.IsExist("#hidden"));
                        Assert.False(sheet.IsExist("short"));
                        SpriteFrame plain = sheet.Sprite("plain");
                        Assert.False(plain.IsRotated);
                        Assert.Equal(new Rectangle(1, 2, 30, 40), plain.SourceRectangle);
                        Assert.Equal(new Vector2(30, 40), plain.Size);
                        // Origin is the pivot scaled by the source size: 0.5 × 30 and 0.25 × 40
                        // give (15, 10).
                        Assert.Equal(new Vector2(15, 10), plain.Origin);
                        SpriteFrame turned = sheet.Sprite("turned");
                        Assert.True(turned.IsRotated);
                        Assert.Equal(new Rectangle(10, 20, 30, 40), turned.SourceRectangle);
                        // Size keeps the row's 40;30 as given, even though the source rectangle is
                        // 30 by 40.
                        Assert.Equal(new Vector2(40, 30), turned.Size);
                        // For a rotated frame the origin is ((1 − pivot y) × source width, pivot x
                        // × source height): (1 − 0.75) × 30 = 7.5 and 0.25 × 40 = 10.
                        Assert.Equal(new Vector2(7.5f, 10), turned.Origin);

                        Assert.Throws<InvalidDataException>(() => loader.Load("ruletest.png"));
                    }
                }
                finally
                {
                    File.Delete(content);
                    File.Delete(data);
                    File.Delete(image);
                }
            });
        }

        [Fact]
        public void RotatedFrameOriginSwapsAndMirrorsThePivot()
        {
            Rectangle source = new Rectangle(0, 0, 40, 20);
            Vector2 pivot = new Vector2(0.25f, 0.5f);
            // The texture is null because Origin needs only the source rectangle, pivot and
            // rotated flag; unrotated, 0.25 × 40 and 0.5 × 20 give (10, 10).
            Assert.Equal(new Vector2(10, 10), new SpriteFrame(null, source, new Vector2(40, 20), pivot, false).Origin);
            // Rotated, the pivot's axes swap and the new x is mirrored: (1 − 0.5) × 40 = 20 and
            // 0.25 × 20 = 5.
            Assert.Equal(new Vector2(20, 5), new SpriteFrame(null, source, new Vector2(20, 40), pivot, true).Origin);
        }
    }
}
