/*
 * Drives one game round and the main menu through per-frame action methods that read releases via
 * TouchSelect and move FazaState.state from phase to phase. The action menu leads to the wheel
 * sliding in. The spin result is scored, the wheel slides out, and then either the same player
 * picks a consonant or the turn passes on via ZmianaGracza. All of them share telefonGracze, an
 * ArrayList of Tools.Gracz structs indexed by telefonKtGracz, along with flags such as
 * odgadnietaSpolgloska, brakSpolglosek and cNextUser. SaveProgress flattens that shared state into
 * a Tools.SaveCont and LoadProgress rebuilds it, so the two must stay in step field by field.
 */
using System;
using System.Collections;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;

namespace OkraglaFortuna
{
    partial class GameLevel : DrawableGameComponent
    {
        /// <summary>
        /// Handles the action menu for the player at telefonKtGracz: spin (button2), buy a vowel
        /// (button1), solve (button3) and pass. A tap counts only on a release. The first three
        /// also require the phase to still be WyborAkcji, so once one of them fires, the others are
        /// skipped in the same call.
        /// </summary>
        private void AkcjaWyborAkcji()
        {
            // When isHack is set, a release in the top-left corner, 200 by 100 scaled pixels,
            // copies ukrHaslo into aktHaslo.
            if (isHack)
            {
                if (TouchSelect(new Rectangle(0, 0, (int)(200 * Settings.ScreenScale), (int)(100 * Settings.ScreenScale)), TouchLocationState.Released, TouchLocationState.Released))
                {
                    aktHaslo = ukrHaslo;
                }
            }

            CNextRund(false);

            // Each hit rectangle is centred on its button, sized by its sprite times
            // Settings.ScreenScale. For example, button2 at (400, 300) with a 100 by 50 sprite and
            // ScreenScale 2 gives x = 400 - 100 = 300, y = 300 - 50 = 250, width 200 and height
            // 100. Spinning is refused once brakSpolglosek is set.
            if (TouchSelect(new Rectangle((int)(button2.X) - (int)(buttonsTex.Sprite("but2").Size.X * Settings.ScreenScale) / 2, (int)button2.Y - (int)(buttonsTex.Sprite("but2").Size.Y * Settings.ScreenScale) / 2, (int)(buttonsTex.Sprite("but2").Size.X * Settings.ScreenScale), (int)(buttonsTex.Sprite("but2").Size.Y * Settings.ScreenScale)), TouchLocationState.Released, TouchLocationState.Released) && !brakSpolglosek && (FazaState.state == FazaState.State.WyborAkcji))
            {
                PlaySfx(6);
                // The wheel restarts from whellMinY, and AkcjaWjazdKreciola then lowers Y until it
                // reaches whellMaxY.
                whellPosition.Y = whellMinY;
                FazaState.state = FazaState.State.WjazdKreciola;
            }

            // Buying a vowel needs odgadnietaSpolgloska or brakSpolglosek, and also a score of at
            // least 200. Failing either check leaves the phase unchanged, and this branch does not
            // touch the score.
            if (TouchSelect(new Rectangle((int)(button1.X) - (int)(buttonsTex.Sprite("but1").Size.X * Settings.ScreenScale) / 2, (int)button1.Y - (int)(buttonsTex.Sprite("but1").Size.Y * Settings.ScreenScale) / 2, (int)(buttonsTex.Sprite("but1").Size.X * Settings.ScreenScale), (int)(buttonsTex.Sprite("but1").Size.Y * Settings.ScreenScale)), TouchLocationState.Released, TouchLocationState.Released) && (FazaState.state == FazaState.State.WyborAkcji))
            {
                Tools.Gracz player = (Tools.Gracz)telefonGracze[telefonKtGracz];
                // wynik starts true and either check can clear it, e.g. a score of 150 blocks the
                // purchase even when odgadnietaSpolgloska is set.
                bool wynik = true;

                if (!odgadnietaSpolgloska && !brakSpolglosek)
                {
                    wynik = false;
                }
                if (player.score < 200)
                {
                    wynik = false;
                }
                if (wynik)
                {
                    // tmpKtKlaw is 2 for the vowel phase, 3 for solving and 1 after the wheel
                    // slides out.
                    tmpKtKlaw = 2;
                    FazaState.state = FazaState.State.Samogloska;
                    PlaySfx(6);
                }
            }

            // Solving is offered under the same first condition as buying a vowel, but with no
            // score requirement.
            if (TouchSelect(new Rectangle((int)(button3.X) - (int)(buttonsTex.Sprite("but3").Size.X * Settings.ScreenScale) / 2, (int)(button3.Y) - (int)(buttonsTex.Sprite("but3").Size.Y * Settings.ScreenScale) / 2, (int)(buttonsTex.Sprite("but3").Size.X * Settings.ScreenScale), (int)(buttonsTex.Sprite("but3").Size.Y * Settings.ScreenScale)), TouchLocationState.Released, TouchLocationState.Released) && (FazaState.state == FazaState.State.WyborAkcji))
            {
                if (odgadnietaSpolgloska || brakSpolglosek)
                {
                    tmpKtKlaw = 3;
                    odgHaslo = ukrHaslo;
                    tmpHaslo = ukrHaslo;
                    // Builds the mask shown while solving: every character except spaces and '|'
                    // becomes '#', so "AB C|D" turns into "## #|#". tmpHaslo keeps the full
                    // answer. The loop may index odgHaslo by ukrHaslo.Length because odgHaslo was
                    // just set to ukrHaslo.
                    string tmp = "";
                    for (int i = 0; i < ukrHaslo.Length; i++)
                        if (odgHaslo[i] != ' ' && odgHaslo[i] != '|')
                        {
                            tmp += "#";
                        }
                        else
                        {
                            tmp += odgHaslo[i].ToString();
                        }
                    odgHaslo = tmp;
                    PlaySfx(6);
                    FazaState.state = FazaState.State.Rozwiazanie;
                }

            }

            // Unlike the three buttons above, the pass rectangle uses buttonPass as its top-left
            // corner rather than its centre, and this branch does not check FazaState.state.
            if (TouchSelect(new Rectangle((int)buttonPass.X, (int)buttonPass.Y, (int)(buttonsTex.Sprite("btnpass").Size.X * Settings.ScreenScale), (int)(buttonsTex.Sprite("btnpass").Size.Y * Settings.ScreenScale)), TouchLocationState.Released, TouchLocationState.Released))
            {
                bool czyPass = true;
                // Passing is blocked whenever any computer player takes part, unless the current
                // player's gracz value is user. With humans only, it is always allowed.
                for (int i = 0; i < telefonGracze.Count; i++)
                {
                    if (((Tools.Gracz)telefonGracze[i]).gracz == Tools.RodzajGracza.komputer)
                    {
                        czyPass = false;
                    }
                }
                if (((Tools.Gracz)telefonGracze[telefonKtGracz]).gracz == Tools.RodzajGracza.user)
                {
                    czyPass = true;
                }
                if (czyPass)
                {
                    // zliPass counts passes; AkcjaSpolgloska sets it back to 0 when a consonant is
                    // typed.
                    zliPass++;
                    FazaState.state = FazaState.State.Pass;
                }
            }

        }

        /// <summary>
        /// Slides the wheel in by lowering whellPosition.Y at 1.9 scaled units per millisecond,
        /// e.g. a 16 ms frame at ScreenScale 1 moves it 30.4. The frame that crosses whellMaxY
        /// clamps Y to it and starts the Kreciol phase, so Y never ends past the target.
        /// </summary>
        private void AkcjaWjazdKreciola(GameTime gameTime)
        {
            if (whellPosition.Y >= whellMaxY)
            {
                // delta is the frame's elapsed milliseconds, which ties the slide speed to time
                // rather than to frame count.
                float delta = (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                whellPosition.Y -= 1.9f * Settings.ScreenScale * delta;
                if (whellPosition.Y < whellMaxY)
                {
                    whellPosition.Y = whellMaxY;
                    FazaState.state = FazaState.State.Kreciol;
                }
            }
            else
            {
                // If Y is already below whellMaxY on entry, it is snapped up to it and the spin
                // phase starts at once.
                whellPosition.Y = whellMaxY;
                FazaState.state = FazaState.State.Kreciol;
            }
        }

        /// <summary>
        /// Slides the wheel out by raising whellPosition.Y at 1.6 scaled units per millisecond,
        /// e.g. 25.6 per 16 ms frame at ScreenScale 1.
        /// </summary>
        private void AkcjaZjazdKreciola(GameTime gameTime)
        {
            // Once the wheel is at or below whellMinY it is snapped there. Without cNextUser the
            // same player goes on to pick a consonant. Otherwise a player with gracz value user gets
            // the action menu and any other player is run by Automat.
            if (whellPosition.Y >= whellMinY)
            {
                whellPosition.Y = whellMinY;
                // tmpKtKlaw is set to 1 on every exit, whichever phase follows.
                tmpKtKlaw = 1;

                if ((!cNextUser))
                {
                    FazaState.state = FazaState.State.Spolgloska;

                }
                else
                {
                    if (((Tools.Gracz)telefonGracze[telefonKtGracz]).gracz == Tools.RodzajGracza.user)
                    {
                        FazaState.state = FazaState.State.WyborAkcji;
                    }
                    else
                    {
                        FazaState.state = FazaState.State.Automat;
                    }

                }
            }
            else
            {
                // Unlike the slide-in, this step can carry Y past whellMinY for one frame; the
                // next call snaps it back and picks the phase.
                float delta = (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                whellPosition.Y += 1.6f * Settings.ScreenScale * delta;
            }
        }

        /// <summary>
        /// Scores the spin: KtoryWynik gives the wheel slot and koloKasa gives its value. A
        /// positive value keeps the turn and leads through the slide-out to consonant entry. Any
        /// other value ends the turn after an optional score penalty, so 0 or an unlisted negative
        /// value changes no score.
        /// </summary>
        private void AkcjaZakrecone()
        {
            ktWhellPos = KtoryWynik();
            int wynik = koloKasa[ktWhellPos];

            if (wynik > 0)
            {
                cNextUser = false;
                FazaState.state = FazaState.State.ZjazdKreciola;
            }
            else
            {
                if (wynik == -2)
                {
                    // Tools.Gracz is a struct, so unboxing from the ArrayList yields a copy. The
                    // changed copy has to be written back into telefonGracze[telefonKtGracz] or
                    // the new score is lost, and the same holds for the two penalties below.
                    Tools.Gracz tmp = (Tools.Gracz)telefonGracze[telefonKtGracz];
                    tmp.score = 0; //Bankrut
                    telefonGracze[telefonKtGracz] = tmp;
                }
                else
                    if (wynik == -25)
                {
                    Tools.Gracz tmp = (Tools.Gracz)telefonGracze[telefonKtGracz];
                    // Keeps three quarters rounded up, e.g. 1001 becomes Math.Ceiling(750.75) =
                    // 751, and 0 stays 0.
                    tmp.score = (int)Math.Ceiling((double)tmp.score * 0.75);
                    telefonGracze[telefonKtGracz] = tmp;
                }
                else
                        if (wynik == -50)
                {
                    Tools.Gracz tmp = (Tools.Gracz)telefonGracze[telefonKtGracz];
                    // Halves rounded up, e.g. 1001 becomes Math.Ceiling(500.5) = 501, and 1 stays
                    // 1.
                    tmp.score = (int)Math.Ceiling((double)tmp.score / 2);
                    telefonGracze[telefonKtGracz] = tmp;
                }
                // With cNextUser set, AkcjaZjazdKreciola routes by the player at telefonKtGracz as
                // it stands when the wheel is down, which is after ZmianaGracza has run here.
                cNextUser = true;
                FazaState.state = FazaState.State.ZjazdKreciola;
                ZmianaGracza();
            }
        }

        /// <summary>
        /// Copies the round into a Tools.SaveCont and hands it to Tools.GameContinuationSave.
        /// Players go into the fixed slots g1 to g4 by list position. Slots past iloscGraczy are
        /// not filled here, and a fifth or later player is not stored. zaladowac is stored as
        /// given, and every call in this file passes 1.
        /// </summary>
        private void SaveProgress(int zaladowac)
        {
            Tools.SaveCont data = new Tools.SaveCont();
            data.zaladowac = zaladowac;
            data.ktCity = ktCity;

            // cWorld and odgadnietaSpolgloska are stored as ints, 1 for true and 0 for false, and
            // LoadProgress treats only 1 as true.
            if (cWorld)
            {
                data.cWorld = 1;
            }
            else
            {
                data.cWorld = 0;
            }

            data.ktRunda = ktRunda;
            data.aktHaslo = aktHaslo;
            data.ukrHaslo = ukrHaslo;
            data.wybraneLitery = wybraneLitery;
            data.telefonKtGracz = telefonKtGracz;
            if (odgadnietaSpolgloska)
            {
                data.odgadnietaSpolgloska = 1;
            }
            else
            {
                data.odgadnietaSpolgloska = 0;
            }

            // iloscGraczy records the real count, which LoadProgress uses to decide how many slots
            // to read back. telefonGracze[0] is read unconditionally, so the list must hold at
            // least one player.
            data.iloscGraczy = telefonGracze.Count;
            Tools.Gracz gr1 = (Tools.Gracz)telefonGracze[0];
            data.g1 = new Tools.GraczS();

            // The save format inverts the flag, storing 1 for a player whose gracz value is user and
            // 0 for everyone else. LoadProgress maps 1 back to user, so both sides must change
            // together.
            data.g1.gracz = (gr1.gracz == Tools.RodzajGracza.user ? 1 : 0);

            data.g1.imie = gr1.imie;
            data.g1.kt = gr1.kt;
            if (gr1.mezczyzna)
            {
                data.g1.mezczyzna = 1;
            }
            else
            {
                data.g1.mezczyzna = 0;
            }
            data.g1.maxScore = gr1.maxScore;
            data.g1.score = gr1.score;

            // Slots g2 to g4 repeat the g1 mapping for the next list positions.
            if (data.iloscGraczy > 1)
            {
                Tools.Gracz gr2 = (Tools.Gracz)telefonGracze[1];
                data.g2 = new Tools.GraczS();
                data.g2.gracz = (gr2.gracz == Tools.RodzajGracza.user ? 1 : 0);

                data.g2.imie = gr2.imie;
                data.g2.kt = gr2.kt;
                if (gr2.mezczyzna)
                {
                    data.g2.mezczyzna = 1;
                }
                else
                {
                    data.g2.mezczyzna = 0;
                }
                data.g2.maxScore = gr2.maxScore;
                data.g2.score = gr2.score;
            }

            if (data.iloscGraczy > 2)
            {
                Tools.Gracz gr3 = (Tools.Gracz)telefonGracze[2];
                data.g3 = new Tools.GraczS();
                data.g3.gracz = (gr3.gracz == Tools.RodzajGracza.user ? 1 : 0);

                data.g3.imie = gr3.imie;
                data.g3.kt = gr3.kt;
                if (gr3.mezczyzna)
                {
                    data.g3.mezczyzna = 1;
                }
                else
                {
                    data.g3.mezczyzna = 0;
                }
                data.g3.maxScore = gr3.maxScore;
                data.g3.score = gr3.score;
            }

            if (data.iloscGraczy > 3)
            {
                Tools.Gracz gr4 = (Tools.Gracz)telefonGracze[3];
                data.g4 = new Tools.GraczS();
                data.g4.gracz = (gr4.gracz == Tools.RodzajGracza.user ? 1 : 0);

                data.g4.imie = gr4.imie;
                data.g4.kt = gr4.kt;
                if (gr4.mezczyzna)
                {
                    data.g4.mezczyzna = 1;
                }
                else
                {
                    data.g4.mezczyzna = 0;
                }
                data.g4.maxScore = gr4.maxScore;
                data.g4.score = gr4.score;
            }

            Tools.GameContinuationSave(data);
        }

        /// <summary>
        /// Rebuilds the round from Tools.GameContinuationLoad, mirroring SaveProgress field by
        /// field, then restarts the wheel and enters the tournament at the action menu. The stored
        /// zaladowac value is not read here.
        /// </summary>
        private void LoadProgress()
        {
            Tools.SaveCont data = Tools.GameContinuationLoad();

            if (data.cWorld == 1)
            {
                cWorld = true;
            }
            else
            {
                cWorld = false;
            }

            ktCity = data.ktCity;
            ktRunda = data.ktRunda;
            aktHaslo = data.aktHaslo;
            ukrHaslo = data.ukrHaslo;
            wybraneLitery = data.wybraneLitery;
            telefonKtGracz = data.telefonKtGracz;
            if (data.odgadnietaSpolgloska == 1)
            {
                odgadnietaSpolgloska = true;
            }
            else
            {
                odgadnietaSpolgloska = false;
            }

            // A new ArrayList replaces the current players. g1 is always read, and g2 to g4 only
            // when iloscGraczy exceeds 1, 2 and 3, matching the slots SaveProgress filled.
            int iloscGraczy = data.iloscGraczy;
            telefonGracze = new ArrayList();
            // new Tools.Gracz() starts every field at its default before the saved values
            // overwrite them.
            Tools.Gracz gr = new Tools.Gracz();

            // This reverses the mapping in SaveProgress: a stored 1 becomes gracz value user, and
            // anything else becomes a computer player.
            gr.gracz = (data.g1.gracz == 1 ? Tools.RodzajGracza.user : Tools.RodzajGracza.komputer);

            gr.imie = data.g1.imie;
            gr.kt = data.g1.kt;
            if (data.g1.mezczyzna == 1)
            {
                gr.mezczyzna = true;
            }
            else
            {
                gr.mezczyzna = false;
            }
            gr.maxScore = data.g1.maxScore;
            gr.score = data.g1.score;

            telefonGracze.Add(gr);

            if (iloscGraczy > 1)
            {
                Tools.Gracz gr2 = new Tools.Gracz();


                gr2.gracz = (data.g2.gracz == 1 ? Tools.RodzajGracza.user : Tools.RodzajGracza.komputer);

                gr2.imie = data.g2.imie;
                gr2.kt = data.g2.kt;
                if (data.g2.mezczyzna == 1)
                {
                    gr2.mezczyzna = true;
                }
                else
                {
                    gr2.mezczyzna = false;
                }
                gr2.maxScore = data.g2.maxScore;
                gr2.score = data.g2.score;

                telefonGracze.Add(gr2);
            }

            if (iloscGraczy > 2)
            {
                Tools.Gracz gr3 = new Tools.Gracz();

                gr3.gracz = (data.g3.gracz == 1 ? Tools.RodzajGracza.user : Tools.RodzajGracza.komputer);

                gr3.imie = data.g3.imie;
                gr3.kt = data.g3.kt;
                if (data.g3.mezczyzna == 1)
                {
                    gr3.mezczyzna = true;
                }
                else
                {
                    gr3.mezczyzna = false;
                }
                gr3.maxScore = data.g3.maxScore;
                gr3.score = data.g3.score;
                telefonGracze.Add(gr3);
            }

            if (iloscGraczy > 3)
            {
                Tools.Gracz gr4 = new Tools.Gracz();

                gr4.gracz = (data.g4.gracz == 1 ? Tools.RodzajGracza.user : Tools.RodzajGracza.komputer);

                gr4.imie = data.g4.imie;
                gr4.kt = data.g4.kt;
                if (data.g4.mezczyzna == 1)
                {
                    gr4.mezczyzna = true;
                }
                else
                {
                    gr4.mezczyzna = false;
                }
                gr4.maxScore = data.g4.maxScore;
                gr4.score = data.g4.score;
                telefonGracze.Add(gr4);
            }
            // Whatever phase was active when the game was saved, loading resumes at WyborAkcji
            // with the restored telefonKtGracz.
            StopMusic();
            GenerateWhell();
            GameState.stateGame = GameState.StateGame.Turniej;
            FazaState.state = FazaState.State.WyborAkcji;

        }

        /// <summary>
        /// Handles the main menu each frame: the resume prompt, the rating button, the four game
        /// buttons, the options screen and the language screen. While cConfirmProgress is set, only
        /// the prompt's No and OK buttons are checked.
        /// </summary>
        private void AkcjaMainMenu(GameTime gameTime)
        {
            // cStartGame is a one-shot flag that is cleared at once. The check for a stored
            // continuation runs only on that call and decides whether the resume prompt appears.
            if (cStartGame)
            {
                cStartGame = false;
                if (Tools.cGameContinuationLoad())
                {
                    cConfirmProgress = true;
                }
                else
                {
                    cConfirmProgress = false;
                }
            }

            // A new Random is created on every call; it feeds ktCity, opponent names and opponent
            // avatars.
            Random rand = new Random();

            if (!cConfirmProgress)
            {
                // The rating button is live only when heroAttr.ktGra is 8 or more and
                // heroAttr.dOpinia is 0.
                if (heroAttr.ktGra > 7)
                {
                    if (heroAttr.dOpinia == 0)
                    {
                        if (TouchSelect(new Rectangle((int)buttonRate.X, (int)buttonRate.Y, (int)(195 * Settings.ScreenScale), (int)(65 * Settings.ScreenScale)), TouchLocationState.Released, TouchLocationState.Released))
                        {
                            Rate();
                        }
                    }
                }
                // The game buttons respond only while no purchase, info, options or language
                // overlay is open. cWorld is cleared on every such call, so a game started from
                // these buttons begins with it false.
                if (GameState.stateGame == GameState.StateGame.MainMenu && !cButtonPurchase && !cButtonInfo && !cOpcje && !cLanguage)
                {
                    cWorld = false;

                    // The options hit area is widened by 30 scaled pixels. x moves left by 30 and
                    // the width grows by 30, so the right edge stays at the sprite's edge; the
                    // height grows by 30 downward. Opening options clears wybraneLitery.
                    if (TouchSelect(new Rectangle((int)buttonOpc.X - (int)(30 * Settings.ScreenScale), (int)buttonOpc.Y, (int)(menuTex.Sprite("c").Size.X * Settings.ScreenScale) + (int)(30 * Settings.ScreenScale), (int)(menuTex.Sprite("c").Size.Y * Settings.ScreenScale + (int)(30 * Settings.ScreenScale))), TouchLocationState.Released, TouchLocationState.Released))
                    {
                        wybraneLitery = "";
                        cOpcje = true;
                    }
                    // The four game buttons share one hit size: the m1 sprite at 80 percent,
                    // centred on each button. button4 sets up players from Tools.LoadHot and moves
                    // to WyborGraczy rather than straight into the tournament.
                    if (TouchSelect(new Rectangle((int)(button4.X) - (int)(menuTex.Sprite("m1").Size.X * Settings.ScreenScale * 0.8) / 2, (int)button4.Y - (int)(menuTex.Sprite("m1").Size.Y * Settings.ScreenScale * 0.8) / 2, (int)(menuTex.Sprite("m1").Size.X * Settings.ScreenScale * 0.8), (int)(menuTex.Sprite("m1").Size.Y * Settings.ScreenScale * 0.8)), TouchLocationState.Released, TouchLocationState.Released))
                    {
                        ktRunda = 0;
                        // rand.Next(0, 83) gives 0 to 82 inclusive.
                        ktCity = rand.Next(0, 83);
                        GenerateWhell();
                        StopMusic();
                        heroAttr.zaleglaReklama = 0;
                        Tools.SaveGame(heroAttr);
                        ZerujGre();
                        telefonGracze = new ArrayList();
                        // ktHaslo advances by one and wraps at alPytania.Length, e.g. with 50
                        // entries 49 becomes 50 and then 0. It is saved before PrzygotowaniaHasla
                        // runs, and the same steps appear in each new-game button and in the
                        // language picker.
                        heroAttr.ktHaslo += 1;
                        if (heroAttr.ktHaslo >= alPytania.Length)
                        {
                            heroAttr.ktHaslo = 0;
                        }
                        Tools.SaveGame(heroAttr);
                        PrzygotowaniaHasla();
                        telefonKtGracz = 0;
                        telefonGracze = Tools.LoadHot();
                        // If Tools.LoadHot returns no players, a single user player is built from
                        // heroAttr with zero scores; sexAv 0 maps to mezczyzna true.
                        if (telefonGracze.Count < 1)
                        {
                            Tools.Gracz gr;
                            gr.gracz = Tools.RodzajGracza.user;
                            gr.imie = heroAttr.name;
                            gr.kt = heroAttr.ktAv;
                            gr.mezczyzna = (heroAttr.sexAv == 0 ? true : false);
                            gr.maxScore = 0;
                            gr.score = 0;
                            telefonGracze.Add(gr);

                        }

                        // Fresh arrays give the selection screen four player slots.
                        buttonWybGracz = new Rectangle[4];
                        imageWybGracz = new Vector2[4];

                        FazaState.state = FazaState.State.WyborAkcji;
                        GameState.stateGame = GameState.StateGame.WyborGraczy;
                        telefonKtGracz = 0;
                    }

                    // button1 starts a tournament of the user against two computer players and
                    // saves it at once, so it can be resumed.
                    if (TouchSelect(new Rectangle((int)(button1.X) - (int)(menuTex.Sprite("m1").Size.X * Settings.ScreenScale * 0.8) / 2, (int)button1.Y - (int)(menuTex.Sprite("m1").Size.Y * Settings.ScreenScale * 0.8) / 2, (int)(menuTex.Sprite("m1").Size.X * Settings.ScreenScale * 0.8), (int)(menuTex.Sprite("m1").Size.Y * Settings.ScreenScale * 0.8)), TouchLocationState.Released, TouchLocationState.Released))
                    {
                        ktRunda = 0;
                        ktCity = rand.Next(0, 83);
                        StopMusic();
                        GenerateWhell();
                        heroAttr.zaleglaReklama = 0;
                        Tools.SaveGame(heroAttr);
                        ZerujGre();
                        ktRunda = 0;
                        telefonKtGracz = 0;
                        telefonGracze = new ArrayList();

                        heroAttr.ktHaslo += 1;
                        if (heroAttr.ktHaslo >= alPytania.Length)
                        {
                            heroAttr.ktHaslo = 0;
                        }
                        Tools.SaveGame(heroAttr);
                        PrzygotowaniaHasla();

                        Tools.Gracz gr;
                        gr.gracz = Tools.RodzajGracza.user;
                        gr.imie = heroAttr.name;
                        gr.kt = heroAttr.ktAv;
                        gr.mezczyzna = (heroAttr.sexAv == 0 ? true : false);
                        gr.maxScore = 0;
                        gr.score = 0;
                        telefonGracze.Add(gr);

                        int userKt = heroAttr.ktAv;
                        int ktPop = -1;
                        // Each of the two opponents gets gracz komputer. The 50/50 draw stores the
                        // int value of RodzajGracza.user or RodzajGracza.komputer in plec. A plec
                        // of 0 then picks a name from imieM and sets mezczyzna, and any other
                        // value picks from imieW.
                        for (int i = 0; i < 2; i++)
                        {
                            int plec = rand.Next(0, 100);
                            if (plec < 50)
                            {
                                plec = (int)Tools.RodzajGracza.user;
                            }
                            else
                            {
                                plec = (int)Tools.RodzajGracza.komputer;
                            }

                            Tools.Gracz gr2;
                            gr2.gracz = Tools.RodzajGracza.komputer;

                            if (plec == 0)
                            {
                                gr2.imie = imieM[rand.Next(0, imieM.Count)].ToString();
                            }
                            else
                            {
                                gr2.imie = imieW[rand.Next(0, imieW.Count)].ToString();
                            }

                            // Avatars are drawn from 1 to 8 and redrawn until they differ from the
                            // user's ktAv and from the previous opponent's avatar, kept in ktPop.
                            // ktPop starts at -1, so the first opponent is checked only against
                            // the user. At most two of the eight values are excluded, so the loop
                            // ends.
                            gr2.kt = rand.Next(1, 9);
                            while ((gr2.kt == userKt) || (gr2.kt == ktPop))
                            {
                                gr2.kt = rand.Next(1, 9);
                            }
                            ktPop = gr2.kt;

                            gr2.mezczyzna = (plec == 0 ? true : false);
                            gr2.maxScore = 0;
                            gr2.score = 0;
                            telefonGracze.Add(gr2);
                        }

                        // SaveProgress reads telefonGracze, so it runs only after all three
                        // players are added.
                        SaveProgress(1);
                        FazaState.state = FazaState.State.WyborAkcji;
                        GameState.stateGame = GameState.StateGame.Turniej;
                    }
                    // button3 starts a tournament with the user as the only player, saved at once
                    // like button1.
                    if (TouchSelect(new Rectangle((int)(button3.X) - (int)(menuTex.Sprite("m1").Size.X * Settings.ScreenScale * 0.8) / 2, (int)(button3.Y) - (int)(menuTex.Sprite("m1").Size.Y * Settings.ScreenScale * 0.8) / 2, (int)(menuTex.Sprite("m1").Size.X * Settings.ScreenScale * 0.8), (int)(menuTex.Sprite("m1").Size.Y * Settings.ScreenScale * 0.8)), TouchLocationState.Released, TouchLocationState.Released))
                    {
                        StopMusic();
                        ktRunda = 0;
                        ktCity = rand.Next(0, 83);
                        GenerateWhell();
                        heroAttr.zaleglaReklama = 0;
                        Tools.SaveGame(heroAttr);
                        ZerujGre();
                        ktRunda = 0;
                        telefonKtGracz = 0;
                        telefonGracze = new ArrayList();
                        heroAttr.ktHaslo += 1;
                        if (heroAttr.ktHaslo >= alPytania.Length)
                        {
                            heroAttr.ktHaslo = 0;
                        }
                        Tools.SaveGame(heroAttr);
                        PrzygotowaniaHasla();

                        Tools.Gracz gr;
                        gr.gracz = Tools.RodzajGracza.user;
                        gr.imie = heroAttr.name;
                        gr.kt = heroAttr.ktAv;
                        gr.mezczyzna = (heroAttr.sexAv == 0 ? true : false);
                        gr.maxScore = 0;
                        gr.score = 0;
                        telefonGracze.Add(gr);

                        SaveProgress(1);
                        FazaState.state = FazaState.State.WyborAkcji;
                        GameState.stateGame = GameState.StateGame.Turniej;

                    }
                    // button2 moves to the World state after resetting ktRunda and regenerating
                    // the wheel; no players are set up here.
                    if (TouchSelect(new Rectangle((int)(button2.X) - (int)(menuTex.Sprite("m1").Size.X * Settings.ScreenScale * 0.8) / 2, (int)button2.Y - (int)(menuTex.Sprite("m1").Size.Y * Settings.ScreenScale * 0.8) / 2, (int)(menuTex.Sprite("m1").Size.X * Settings.ScreenScale * 0.8), (int)(menuTex.Sprite("m1").Size.Y * Settings.ScreenScale * 0.8)), TouchLocationState.Released, TouchLocationState.Released))
                    {
                        ktRunda = 0;
                        GenerateWhell();
                        GameState.stateGame = GameState.StateGame.World;
                    }
                    // The idle wheel turns 0.5 whellRotate units per second, e.g. 1.0 after two
                    // seconds.
                    float delta = (float)gameTime.ElapsedGameTime.TotalSeconds;
                    whellRotate += delta * 0.5f;
                }
                else //Opcje
                {
                    // On the options screen, hit sizes use opcScale rather than
                    // Settings.ScreenScale, and each setting change is saved to heroAttr right
                    // away.
                    if (GameState.stateGame == GameState.StateGame.MainMenu && cOpcje)
                    {
                        if (TouchSelect(new Rectangle((int)buttonOpExit.X, (int)buttonOpExit.Y, (int)(opcjeTex.Sprite("op0").Size.X * opcScale), (int)(opcjeTex.Sprite("op0").Size.Y * opcScale)), TouchLocationState.Released, TouchLocationState.Released))
                        {
                            cOpcje = false;
                        }
                        if (TouchSelect(new Rectangle((int)buttonPP.X, (int)buttonPP.Y, (int)(opcjeTex.Sprite("pp").Size.X * opcScale), (int)(opcjeTex.Sprite("pp").Size.Y * opcScale)), TouchLocationState.Released, TouchLocationState.Released))
                        {
                            PolitykaPrywatnosci();
                        }
                        if (TouchSelect(new Rectangle((int)buttonSfx.X, (int)buttonSfx.Y, (int)(opcjeTex.Sprite("op2").Size.X * opcScale), (int)(opcjeTex.Sprite("op2").Size.Y * opcScale)), TouchLocationState.Released, TouchLocationState.Released))
                        {
                            // sfx and music each flip between 0 and 1; turning music on also
                            // starts it, and turning it off stops it.
                            if (heroAttr.sfx == 0)
                            {
                                heroAttr.sfx = 1;
                            }
                            else
                            {
                                heroAttr.sfx = 0;
                            }
                            Tools.SaveGame(heroAttr);
                        }
                        if (TouchSelect(new Rectangle((int)buttonMus.X, (int)buttonMus.Y, (int)(opcjeTex.Sprite("op3").Size.X * opcScale), (int)(opcjeTex.Sprite("op3").Size.Y * opcScale)), TouchLocationState.Released, TouchLocationState.Released))
                        {
                            if (heroAttr.music == 0)
                            {
                                heroAttr.music = 1;
                                PlayMusic();
                            }
                            else
                            {
                                heroAttr.music = 0;
                                StopMusic();
                            }
                            Tools.SaveGame(heroAttr);
                        }
                        // Sets cOpinia to 1 and saves before leaving through GoOcena.
                        if (TouchSelect(new Rectangle((int)buttonOcena.X, (int)buttonOcena.Y, (int)(opcjeTex.Sprite("op6").Size.X * opcScale), (int)(opcjeTex.Sprite("op6").Size.Y * opcScale)), TouchLocationState.Released, TouchLocationState.Released))
                        {
                            heroAttr.cOpinia = 1;
                            Tools.SaveGame(heroAttr);
                            GoOcena();
                        }

                        if (TouchSelect(new Rectangle((int)buttonMilion.X, (int)buttonMilion.Y, (int)(opcjeTex.Sprite("rekk").Size.X * opcScale), (int)(opcjeTex.Sprite("rekk").Size.Y * opcScale)), TouchLocationState.Released, TouchLocationState.Released))
                        {
                            GoMilionerzy();
                        }
                        if (TouchSelect(new Rectangle((int)buttonNick.X, (int)buttonNick.Y, (int)(opcjeTex.Sprite("op5").Size.X * opcScale), (int)(opcjeTex.Sprite("op5").Size.Y * opcScale)), TouchLocationState.Released, TouchLocationState.Released))
                        {
                            // Copies the current name in upper case, the avatar and the sex into
                            // the editing fields. It then resets moveX, memMoveX and cRuchSlizg
                            // before switching to SetAvatar.
                            setAvatarName = heroAttr.name.ToUpper();
                            setAvatar = heroAttr.ktAv;
                            setAvatarSex = heroAttr.sexAv;
                            // setAvatarTab is the opposite of setAvatarSex, so the avatar screen
                            // opens on the tab for the current sex.
                            if (setAvatarSex == 1)
                            {
                                setAvatarTab = 0;
                            }
                            else
                            {
                                setAvatarTab = 1;
                            }
                            cOpcje = false;
                            moveX = 0;
                            memMoveX = 0;
                            cRuchSlizg = false;
                            GameState.stateGame = GameState.StateGame.SetAvatar;
                        }
                        // The language button's hit size uses the op5 sprite, the same as the name
                        // button.
                        if (TouchSelect(new Rectangle((int)buttonLang.X, (int)buttonLang.Y, (int)(opcjeTex.Sprite("op5").Size.X * opcScale), (int)(opcjeTex.Sprite("op5").Size.Y * opcScale)), TouchLocationState.Released, TouchLocationState.Released))
                        {
                            cOpcje = false;
                            cLanguage = true;
                        }
                    }
                    else
                    {
                        // On the language screen, its exit returns to options instead of the main
                        // menu.
                        if (GameState.stateGame == GameState.StateGame.MainMenu && cLanguage)
                        {
                            if (TouchSelect(new Rectangle((int)buttonOpExit.X, (int)buttonOpExit.Y, (int)(opcjeTex.Sprite("op0").Size.X * opcScale), (int)(opcjeTex.Sprite("op0").Size.Y * opcScale)), TouchLocationState.Released, TouchLocationState.Released))
                            {
                                cLanguage = false;
                                cOpcje = true;
                            }
                            // Each language button's rectangle starts at its own x and y, with w
                            // and h multiplied by that button's scale.
                            for (int i = 0; i < buttonChLang.Length; i++)
                            {
                                ButtonLang button = buttonChLang[i];
                                if (TouchSelect(new Rectangle((int)buttonChLang[i].x, (int)buttonChLang[i].y, (int)(buttonChLang[i].w * button.scale), (int)(buttonChLang[i].h * button.scale)), TouchLocationState.Released, TouchLocationState.Released))
                                {
                                    // Choosing a language reloads texts through Lokalizacja,
                                    // advances ktHaslo, prepares a new puzzle and returns to
                                    // options. heroAttr is saved twice, and only the second save
                                    // carries the new language.
                                    language = button.js;
                                    Lokalizacja();
                                    heroAttr.ktHaslo += 1;
                                    if (heroAttr.ktHaslo >= alPytania.Length)
                                    {
                                        heroAttr.ktHaslo = 0;
                                    }
                                    Tools.SaveGame(heroAttr);
                                    PrzygotowaniaHasla();
                                    cLanguage = false;
                                    cOpcje = true;
                                    heroAttr.language = button.js;
                                    Tools.SaveGame(heroAttr);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // No drops the prompt and leaves the menu ready for a new game; OK also runs
                // LoadProgress, which switches to the tournament.
                if (TouchSelect(buttonConfirmNo, TouchLocationState.Released, TouchLocationState.Released))
                {
                    PlaySfx(6);
                    cConfirmProgress = false;
                }
                if (TouchSelect(buttonConfirmOk, TouchLocationState.Released, TouchLocationState.Released))
                {
                    PlaySfx(6);
                    cConfirmProgress = false;
                    LoadProgress();
                }
            }
        }

        /// <summary>
        /// Runs consonant entry in three steps within one method: read a key, check it, then route
        /// the turn. Each of the first two steps sets FazaState.state to Pauza, with nextState
        /// naming the following step. The checks run in order on the same state, so a call that
        /// enters Pauza skips the later steps.
        /// </summary>
        private void AkcjaSpolgloska()
        {
            if (FazaState.state == FazaState.State.Spolgloska)
            {
                // OdczytKlawiatury returns an empty string until a key is chosen, so this step
                // waits across calls.
                tmpKlaw = OdczytKlawiatury(1, touchCollection);
                if (tmpKlaw != "")
                {
                    zliPass = 0;
                    nextState = FazaState.State.SprawdzSpolgloske;
                    zliPauza = 0f;
                    FazaState.state = FazaState.State.Pauza;
                    // The first pause shows only result 1, the pause after checking shows both,
                    // and both are cleared once the turn is routed.
                    cWyswietlicWynik1 = true;
                    cWyswietlicWynik2 = false;
                }
            }

            if (FazaState.state == FazaState.State.SprawdzSpolgloske)
            {
                nextState = FazaState.State.SprawdzSpolgloske2;
                // SprawdzSpolgloske works on tmpKlaw, the key read in the first step; the next
                // step decides by tmpWysp.
                SprawdzSpolgloske(tmpKlaw);
                FazaState.state = FazaState.State.Pauza;
                zliPauza = 0f;
                cWyswietlicWynik1 = true;
                cWyswietlicWynik2 = true;

            }
            if (FazaState.state == FazaState.State.SprawdzSpolgloske2)
            {
                cWyswietlicWynik1 = false;
                cWyswietlicWynik2 = false;

                // A tmpWysp above 0 keeps the turn. The flag set here unlocks buying a vowel and
                // solving in the action menu, and the game is saved before returning there.
                if (tmpWysp > 0)
                {
                    odgadnietaSpolgloska = true;
                    SaveProgress(1);
                    FazaState.state = FazaState.State.WyborAkcji;
                }
                else
                {
                    // The progress is saved only when the next turn belongs to a player with gracz
                    // value user, so a resumed game never starts on a computer turn.
                    ZmianaGracza();

                    if (((Tools.Gracz)telefonGracze[telefonKtGracz]).gracz == Tools.RodzajGracza.user)
                    {
                        SaveProgress(1);
                        FazaState.state = FazaState.State.WyborAkcji;
                    }
                    else
                    {
                        FazaState.state = FazaState.State.Automat;
                    }
                }
            }
        }
    }
}
