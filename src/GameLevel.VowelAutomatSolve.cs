/*
 * Handles per-frame touch and keyboard input for several GameLevel screens: buying a vowel, the
 * computer player's turn, typing a full solution into the puzzle board, leaving the podium,
 * editing the avatar and building the list of human players. Most methods test FazaState.state in
 * a chain of separate ifs, so a state set by one block can be handled by the next block in the
 * same call. Steps that need a visible delay set FazaState.state to Pauza, reset zliPauza and
 * record the follow-up state in nextState. Players live in the telefonGracze ArrayList as
 * Tools.Gracz values indexed by telefonKtGracz; each score change reads an entry, edits the copy
 * and stores it back. The puzzle strings ukrHaslo, odgHaslo and aktHaslo share one cell layout in
 * which '#' and '|' are cells that never hold a letter.
 */
using Microsoft.Xna.Framework;
using System;
using System.Collections;
using System.Linq;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace OkraglaFortuna
{
    partial class GameLevel : DrawableGameComponent
    {
        /// <summary>
        /// Runs a vowel purchase as three states, each in its own if: Samogloska waits for a key
        /// and charges 200 points, SprawdzSamogloske checks the stored key, and SprawdzSamogloske2
        /// decides who plays next. Each step ends by setting the state to Pauza with nextState
        /// naming the following step, so no two steps run in the same call. The key is kept in the
        /// tmpKlaw field between them.
        /// </summary>
        private void AkcjaSamogloska()
        {
            if (FazaState.state == FazaState.State.Samogloska)
            {
                // OdczytKlawiatury is read with mode 2 here, while the solution and name screens
                // use mode 3; an empty string means no key was taken this frame.
                tmpKlaw = OdczytKlawiatury(2, touchCollection);
                if (tmpKlaw != "")
                {
                    zliPass = 0;

                    // Tools.Gracz is a struct (AkcjaWyborGraczy fills one field by field without
                    // new), so gracz is a copy and a changed score only counts once it is written
                    // back into telefonGracze.
                    Tools.Gracz gracz = (Tools.Gracz)telefonGracze[telefonKtGracz];
                    // With fewer than 200 points the key is ignored and the state stays
                    // Samogloska. Example: 350 points becomes 150 and the purchase goes ahead,
                    // while 199 points does nothing.
                    if (gracz.score >= 200)
                    {
                        gracz.score -= 200;
                        telefonGracze[telefonKtGracz] = gracz;
                        // The key itself is not checked here; the SprawdzSamogloske step reads
                        // tmpKlaw again after the pause, so nothing may overwrite tmpKlaw in
                        // between.
                        nextState = FazaState.State.SprawdzSamogloske;
                        zliPauza = 0;
                        FazaState.state = FazaState.State.Pauza;
                        cWyswietlicWynik1 = true;
                        cWyswietlicWynik2 = false;
                    }
                }
                // The button is placed at buttonAnuluj1 and sized from the bk4 sprite times
                // ScreenScale times 2. Tapping it goes back to WyborAkcji after SaveProgress(1);
                // cancelling charges nothing, since the 200 points are only taken in the key
                // branch above.
                if (TouchSelect(new Rectangle(
                    (int)buttonAnuluj1.X,
                    (int)buttonAnuluj1.Y,
                    (int)(keyboardTex.Sprite("bk4").Size.X * GameLevel.Settings.ScreenScale * 2),
                    (int)(keyboardTex.Sprite("bk4").Size.Y * GameLevel.Settings.ScreenScale * 2))))
                {
                    PlaySfx((int)Tools.TypSFX.button);
                    SaveProgress(1);
                    FazaState.state = FazaState.State.WyborAkcji;
                }
            }
            // nextState is pointed at SprawdzSamogloske2 before SprawdzSamogloske is called with
            // the key stored in the first step.
            if (FazaState.state == FazaState.State.SprawdzSamogloske)
            {
                nextState = FazaState.State.SprawdzSamogloske2;
                SprawdzSamogloske(tmpKlaw);
                FazaState.state = FazaState.State.Pauza;
                zliPauza = 0;
                // Unlike the first pause, both display flags are set here; SprawdzSamogloske2
                // clears both again.
                cWyswietlicWynik1 = true;
                cWyswietlicWynik2 = true;
            }
            if (FazaState.state == FazaState.State.SprawdzSamogloske2)
            {
                cWyswietlicWynik1 = false;
                cWyswietlicWynik2 = false;
                // A positive tmpWysp, read after SprawdzSamogloske has run, keeps the turn with
                // the same player, who returns to the action menu with progress saved.
                if (tmpWysp > 0)
                {
                    SaveProgress(1);
                    FazaState.state = FazaState.State.WyborAkcji;
                    return;
                }
                // Otherwise the turn passes. The player that telefonKtGracz points to after
                // ZmianaGracza decides the branch: a user gets the action menu, any other kind
                // goes to Automat.
                ZmianaGracza();
                if (((Tools.Gracz)telefonGracze[telefonKtGracz]).gracz == Tools.RodzajGracza.user)
                {
                    SaveProgress(1);
                    FazaState.state = FazaState.State.WyborAkcji;
                    return;
                }
                FazaState.state = FazaState.State.Automat;
            }
        }

        /// <summary>
        /// Makes one decision for a computer player on each call in the Automat state. It measures
        /// how much of the puzzle is revealed as a whole-number percentage. It then asks
        /// ObliczBoot, with that percentage and a different selector for each question, whether to
        /// try the full solution, buy a vowel or spin for a consonant, and whether the guess is
        /// right. Vowel purchases are charged 200 points after the Automat helper returns.
        /// </summary>
        private void AkcjaAutomat()
        {
            // This block comes before the Automat check, so if ZmianaGraczaAutomat leaves the
            // state at Automat, the next player already acts in this same call.
            if (FazaState.state == FazaState.State.AutomatZmianaGracza)
            {
                ZmianaGraczaAutomat();
            }

            if (FazaState.state == FazaState.State.Automat)
            {
                Tools.Gracz gracz = (Tools.Gracz)telefonGracze[telefonKtGracz];
                int ilZnakow = 0;
                int ilOdgadnietych = 0;
                // ilOdgadnietych counts the cells of ukrHaslo that hold a letter, so '#', '|' and
                // space are all left out.
                for (int i = 0; i < ukrHaslo.Length; i++)
                {
                    switch (ukrHaslo[i])
                    {
                        // A continue inside the switch moves the for loop to its next cell, so
                        // separator cells are skipped without being counted.
                        case '#':
                            continue;
                        case '|':
                            continue;
                        default:
                            if (ukrHaslo[i] != ' ') ilOdgadnietych++;
                            break;
                    }
                }
                // ilZnakow counts every cell of aktHaslo except '#' and '|'; spaces are included
                // here, unlike in the loop above.
                for (int i = 0; i < aktHaslo.Length; i++)
                {
                    switch (aktHaslo[i])
                    {
                        case '#':
                            continue;
                        case '|':
                            continue;
                        default:
                            ilZnakow++;
                            break;
                    }
                }
                // Integer division runs before the conversion to float, so the percentage is
                // truncated: 7 revealed of 30 cells gives 700 / 30 = 23, not 23.33. aktHaslo must
                // hold at least one cell other than '#' and '|', or this integer division by zero
                // throws.
                float proc = (ilOdgadnietych * 100) / ilZnakow;
                // bezSpolglosek (no consonants left) is true when CzySpolgloski()
                // returns false, and likewise bezSamoglosek for CzySamogloski().
                bool bezSpolglosek = !CzySpolgloski();
                bool bezSamoglosek = !CzySamogloski();

                // When odgadnietaSpolgloska or bezSpolglosek is set, the computer may try the full
                // solution or buy a vowel. Otherwise it only spins for a consonant, or buys a
                // vowel when bezSpolglosek rules out spinning.
                if (odgadnietaSpolgloska || bezSpolglosek)
                {
                    // Selector 4 and then selector 5 must both succeed before
                    // AutomatOdgadywanieHasla is tried. If 4 succeeds but 5 fails, this method
                    // does nothing further and leaves the state at Automat, so the decision is
                    // made again on a later call.
                    if (ObliczBoot(0, proc, 4))
                    {
                        if (ObliczBoot(0, proc, 5))
                        {
                            AutomatOdgadywanieHasla();
                        }
                    }
                    else
                    {
                        // A vowel is bought only when selector 1 agrees, at least one vowel
                        // remains and the player has at least 200 points (score > 199). Selector 2
                        // then picks the right-vowel or the wrong-vowel helper, and both paths
                        // charge 200.
                        if (ObliczBoot(0, proc, 1) && !bezSamoglosek && gracz.score > 199)
                        {
                            if (ObliczBoot(0, proc, 2))
                            {
                                AutomatPoprawnaSamogloska();
                                // The player is read again from the list after the helper returns,
                                // so anything the helper stored there is kept and only the
                                // 200-point charge is added on top; the earlier copy would
                                // overwrite such changes.
                                gracz = (Tools.Gracz)telefonGracze[telefonKtGracz];
                                gracz.score -= 200;
                                telefonGracze[telefonKtGracz] = gracz;
                            }
                            else
                            {
                                AutomatNiepoprawnaSamogloska();
                                gracz = (Tools.Gracz)telefonGracze[telefonKtGracz];
                                gracz.score -= 200;
                                telefonGracze[telefonKtGracz] = gracz;
                            }
                        }
                        else
                        {
                            if (!bezSpolglosek)
                            {
                                // Spin: Random.Next(0, 500) gives 0 to 499, so whellRotate falls
                                // between 0.00 and 4.99; for example, 237 gives 2.37. KtoryWynik
                                // then supplies the index into koloKasa, and automatKasa keeps the
                                // drawn value.
                                int tmpPos = new Random().Next(0, 500);
                                whellRotate = tmpPos / 100f;
                                ktWhellPos = KtoryWynik();
                                int tmpKasa = koloKasa[ktWhellPos];
                                automatKasa = tmpKasa;
                                // Only a positive value lets the computer call a consonant, with
                                // selector 0 deciding whether the guess is right. Every value of
                                // zero or below ends the turn through a Pauza whose nextState is
                                // AutomatZmianaGracza.
                                if (tmpKasa > 0)
                                {
                                    if (ObliczBoot(0, proc, 0))
                                    {
                                        AutomatPoprawnaSpolgloska();
                                    }
                                    else
                                    {
                                        AutomatNiepoprawnaSpolgloska();
                                    }
                                }
                                else
                                {
                                    // -25 keeps three quarters of the score, rounded up: 150
                                    // points gives 112.5, which is stored as 113. All three
                                    // score-changing outcomes set automatFake to -2.
                                    if (tmpKasa == -25)
                                    {
                                        PlaySfx((int)Tools.TypSFX.wrongMove);
                                        gracz = (Tools.Gracz)telefonGracze[telefonKtGracz];
                                        gracz.score = (int)Math.Ceiling((double)(gracz.score) * 3 / 4);
                                        telefonGracze[telefonKtGracz] = gracz;
                                        automatFake = -2;
                                        nextState = FazaState.State.AutomatZmianaGracza;
                                        zliPauza = 0;
                                        automatWyswietlWynik = true;
                                        cWyswietlicWynik2 = true;
                                        FazaState.state = FazaState.State.Pauza;
                                    }
                                    else if (tmpKasa == -50)
                                    {
                                        // -50 halves the score, rounded up: 75 points gives 37.5,
                                        // which is stored as 38.
                                        PlaySfx((int)Tools.TypSFX.wrongMove);
                                        gracz = (Tools.Gracz)telefonGracze[telefonKtGracz];
                                        gracz.score = (int)Math.Ceiling((double)(gracz.score) / 2);
                                        telefonGracze[telefonKtGracz] = gracz;
                                        automatFake = -2;
                                        nextState = FazaState.State.AutomatZmianaGracza;
                                        zliPauza = 0;
                                        automatWyswietlWynik = true;
                                        cWyswietlicWynik2 = true;
                                        FazaState.state = FazaState.State.Pauza;
                                    }
                                    else if (tmpKasa == -2)
                                    {
                                        // -2 sets the score to 0, whatever it was.
                                        PlaySfx((int)Tools.TypSFX.wrongMove);
                                        gracz = (Tools.Gracz)telefonGracze[telefonKtGracz];
                                        gracz.score = 0;
                                        telefonGracze[telefonKtGracz] = gracz;
                                        automatFake = -2;
                                        nextState = FazaState.State.AutomatZmianaGracza;
                                        zliPauza = 0;
                                        automatWyswietlWynik = true;
                                        cWyswietlicWynik2 = true;
                                        FazaState.state = FazaState.State.Pauza;
                                    }
                                    else
                                    {
                                        // Any other value of zero or below leaves the score
                                        // unchanged and sets automatFake to -1 instead of -2.
                                        PlaySfx((int)Tools.TypSFX.wrongMove);
                                        automatFake = -1;
                                        nextState = FazaState.State.AutomatZmianaGracza;
                                        zliPauza = 0;
                                        automatWyswietlWynik = true;
                                        cWyswietlicWynik2 = true;
                                        FazaState.state = FazaState.State.Pauza;
                                    }
                                }
                            }
                            else
                            {
                                // This branch is reached only when no consonant is left. With
                                // fewer than 200 points nothing is done, and this method leaves
                                // the state at Automat.
                                if (gracz.score > 199)
                                {
                                    if (ObliczBoot(0, proc, 2) && (gracz.score > 199))
                                    {
                                        AutomatPoprawnaSamogloska();
                                        gracz = (Tools.Gracz)telefonGracze[telefonKtGracz];
                                        gracz.score -= 200;
                                        telefonGracze[telefonKtGracz] = gracz;
                                    }
                                    else
                                    {
                                        AutomatNiepoprawnaSamogloska();
                                        gracz = (Tools.Gracz)telefonGracze[telefonKtGracz];
                                        gracz.score -= 200;
                                        telefonGracze[telefonKtGracz] = gracz;
                                    }
                                }
                            }
                        }

                    }
                }
                else
                {
                    // Same spin-and-guess logic as the branch above, used when neither
                    // odgadnietaSpolgloska nor bezSpolglosek holds. Changes to one copy must be
                    // mirrored in the other.
                    if (!bezSpolglosek)
                    {
                        int tmpPos = new Random().Next(0, 500);
                        whellRotate = tmpPos / 100f;
                        ktWhellPos = KtoryWynik();
                        int tmpKasa = koloKasa[ktWhellPos];
                        automatKasa = tmpKasa;
                        if (tmpKasa > 0)
                        {
                            if (ObliczBoot(0, proc, 0))
                            {
                                AutomatPoprawnaSpolgloska();
                            }
                            else
                            {
                                AutomatNiepoprawnaSpolgloska();
                            }
                        }
                        else
                        {
                            if (tmpKasa == -25)
                            {
                                PlaySfx((int)Tools.TypSFX.wrongMove);
                                gracz = (Tools.Gracz)telefonGracze[telefonKtGracz];
                                gracz.score = (int)Math.Ceiling((double)(gracz.score) * 3 / 4);
                                telefonGracze[telefonKtGracz] = gracz;
                                automatFake = -2;
                                nextState = FazaState.State.AutomatZmianaGracza;
                                zliPauza = 0;
                                automatWyswietlWynik = true;
                                cWyswietlicWynik2 = true;
                                FazaState.state = FazaState.State.Pauza;
                            }
                            else if (tmpKasa == -50)
                            {
                                PlaySfx((int)Tools.TypSFX.wrongMove);
                                gracz = (Tools.Gracz)telefonGracze[telefonKtGracz];
                                gracz.score = (int)Math.Ceiling((double)(gracz.score) / 2);
                                telefonGracze[telefonKtGracz] = gracz;
                                automatFake = -2;
                                nextState = FazaState.State.AutomatZmianaGracza;
                                zliPauza = 0;
                                automatWyswietlWynik = true;
                                cWyswietlicWynik2 = true;
                                FazaState.state = FazaState.State.Pauza;
                            }
                            else if (tmpKasa == -2)
                            {
                                PlaySfx((int)Tools.TypSFX.wrongMove);
                                gracz = (Tools.Gracz)telefonGracze[telefonKtGracz];
                                gracz.score = 0;
                                telefonGracze[telefonKtGracz] = gracz;
                                automatFake = -2;
                                nextState = FazaState.State.AutomatZmianaGracza;
                                zliPauza = 0;
                                automatWyswietlWynik = true;
                                cWyswietlicWynik2 = true;
                                FazaState.state = FazaState.State.Pauza;
                            }
                            else
                            {
                                PlaySfx((int)Tools.TypSFX.wrongMove);
                                automatFake = -1;
                                nextState = FazaState.State.AutomatZmianaGracza;
                                zliPauza = 0;
                                automatWyswietlWynik = true;
                                cWyswietlicWynik2 = true;
                                FazaState.state = FazaState.State.Pauza;
                            }
                        }
                    }
                    else
                    {
                        if (gracz.score > 199)
                        {
                            if (ObliczBoot(0, proc, 2) && (gracz.score > 199))
                            {
                                AutomatPoprawnaSamogloska();
                                gracz = (Tools.Gracz)telefonGracze[telefonKtGracz];
                                gracz.score -= 200;
                                telefonGracze[telefonKtGracz] = gracz;
                            }
                            else
                            {
                                AutomatNiepoprawnaSamogloska();
                                gracz = (Tools.Gracz)telefonGracze[telefonKtGracz];
                                gracz.score -= 200;
                                telefonGracze[telefonKtGracz] = gracz;
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Handles typing a full solution. Keys write letters into the selected cell of both
        /// ukrHaslo and odgHaslo, and "&lt;" clears the rightmost filled cell. The bk4-sized button
        /// at buttonAnuluj1 submits the attempt through CNextRund(true).
        /// </summary>
        private void AkcjaRozwiazanie()
        {
            if (TouchSelect(new Rectangle(
                    (int)buttonAnuluj1.X,
                    (int)buttonAnuluj1.Y,
                    (int)(keyboardTex.Sprite("bk4").Size.X * GameLevel.Settings.ScreenScale * 2),
                    (int)(keyboardTex.Sprite("bk4").Size.Y * GameLevel.Settings.ScreenScale * 2))))
            {
                // A true result from CNextRund counts as solved. While ktRunda is below 3 the game
                // shows RozwiazanieOK with zliBravo set to 22 and plays the win sound; from round
                // 3 on, EndRund takes over.
                if (CNextRund(true))
                {
                    if (ktRunda < 3)
                    {
                        zliBravo = 22;
                        FazaState.state = FazaState.State.RozwiazanieOK;
                        PlaySfx((int)Tools.TypSFX.win);
                    }
                    else
                    {
                        EndRund();
                    }
                }
                else
                {
                    // On a wrong solution, ukrHaslo is set back to tmpHaslo, which drops the typed
                    // letters from that string; odgHaslo is not touched on this path. The turn
                    // then passes as it does after a wrong vowel.
                    ukrHaslo = tmpHaslo;
                    PlaySfx((int)Tools.TypSFX.wrongMove);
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
            // Mode 3 keyboard: "<" is the delete key, and any other non-empty string is written
            // into the selected cell.
            tmpKlaw = OdczytKlawiatury(3, touchCollection);
            if (tmpKlaw != "" && tmpKlaw != "<")
            {
                zliPass = 0;
                string tmp = "";
                string tmpOdg = "";
                // GetPosTable gives the selection, with X used as the column and Y as the row; an
                // X below 0 means no cell is selected, and the key is then dropped.
                Vector2 tmpPos = GetPosTable();
                if (tmpPos.X > -1)
                {
                    // Rows 0 and 3 have their column reduced by one before the row start is added,
                    // and the row starts are 0, 12, 26 and 40. So row 3, column 5 maps to index 40
                    // + 4 = 44, and row 1, column 3 maps to 12 + 3 = 15.
                    if (tmpPos.Y == 3 || tmpPos.Y == 0)
                    {
                        tmpPos.X = tmpPos.X - 1;
                    }
                    int start = 0;
                    if (tmpPos.Y == 1) start = 12;
                    else if (tmpPos.Y == 2) start = 26;
                    else if (tmpPos.Y == 3) start = 40;
                    // Both strings are rebuilt cell by cell with the key placed at the computed
                    // index; an index outside ukrHaslo changes nothing. odgHaslo is read with the
                    // same index, so it must be at least as long as ukrHaslo.
                    for (int i = 0; i < ukrHaslo.Length; i++)
                    {
                        if (i != (start + tmpPos.X))
                        {
                            tmp += ukrHaslo[i].ToString();
                        }
                        else
                        {
                            tmp += tmpKlaw;
                        }
                        if (i != (start + tmpPos.X))
                        {
                            tmpOdg += odgHaslo[i].ToString();
                        }
                        else
                        {
                            tmpOdg += tmpKlaw;
                        }
                    }
                    ukrHaslo = tmp;
                    odgHaslo = tmpOdg;
                }
            }
            else if (tmpKlaw == "<")
            {
                // bSpace ends as the highest index in odgHaslo that holds something other than
                // space, '|' or '#'. So "<" clears the rightmost filled cell, not necessarily the
                // one typed last: with letters at 3 and 15, cell 15 goes first. With no such cell,
                // nothing changes.
                int bSpace = -1;
                for (int i = 0; i < odgHaslo.Length; i++)
                {
                    if (odgHaslo[i] != ' ' && odgHaslo[i] != '|' && odgHaslo[i] != '#') bSpace = i;
                }
                if (bSpace > -1)
                {
                    // The chosen cell becomes a space in both ukrHaslo and odgHaslo, so the two
                    // strings stay aligned.
                    string tmp = "";
                    string tmpOdg = "";
                    for (int i = 0; i < ukrHaslo.Length; i++)
                    {
                        if (i != bSpace)
                        {
                            tmp += ukrHaslo[i].ToString();
                        }
                        else
                        {
                            tmp += " ";
                        }
                        if (i != bSpace)
                        {
                            tmpOdg += odgHaslo[i].ToString();
                        }
                        else
                        {
                            tmpOdg += " ";
                        }
                    }
                    ukrHaslo = tmp;
                    odgHaslo = tmpOdg;
                }
            }
        }

        /// <summary>
        /// Leaves the podium when the buttonAnuluj1 button is pressed, with the two Pressed states
        /// passed on to TouchSelect. Reklama and PlayMusic run first. The game then returns to
        /// MainMenu, or, when cWorld is set, to World.
        /// </summary>
        private void AkcjaPodium()
        {
            if (TouchSelect(new Rectangle(
                    (int)buttonAnuluj1.X,
                    (int)buttonAnuluj1.Y,
                    (int)(keyboardTex.Sprite("bk4").Size.X * GameLevel.Settings.ScreenScale * 2),
                    (int)(keyboardTex.Sprite("bk4").Size.Y * GameLevel.Settings.ScreenScale * 2)), TouchLocationState.Pressed, TouchLocationState.Pressed))
            {
                Reklama();
                PlayMusic();
                if (!cWorld)
                {
                    GameState.stateGame = GameState.StateGame.MainMenu;
                }
                else
                {
                    Tools.Gracz tmpGracz1 = (Tools.Gracz)telefonGracze[0];
                    Tools.Gracz tmpGracz2 = (Tools.Gracz)telefonGracze[1];
                    Tools.Gracz tmpGracz3 = (Tools.Gracz)telefonGracze[2];
                    // Player 0 triggers WorldNewLevel when its maxScore is at least that of
                    // players 1 and 2, so a tie still counts; for example, 500, 500 and 300
                    // advances. telefonGracze must hold at least three entries here, or the
                    // ArrayList index throws.
                    if (tmpGracz1.maxScore >= tmpGracz2.maxScore && tmpGracz1.maxScore >= tmpGracz3.maxScore)
                    {
                        WorldNewLevel();
                    }
                    GameState.stateGame = GameState.StateGame.World;
                }
            }
        }

        /// <summary>
        /// Drives the avatar editor. Two tab buttons choose between two sets of nine cards, a
        /// horizontal drag scrolls the card strip, and a tap on a card picks it. Keyboard mode 3
        /// edits a name of up to ten characters, and the confirm button saves the result into
        /// heroAttr. AkcjaWyborGraczy repeats the same strip and name logic for adding a player.
        /// </summary>
        private void AkcjaAvatar()
        {
            if (TouchSelect(new Rectangle(
                    (int)buttonTab1.X,
                    (int)buttonTab1.Y,
                    (int)(keyboardTex.Sprite("bk5").Size.X * GameLevel.Settings.ScreenScale * 2),
                    (int)(keyboardTex.Sprite("bk5").Size.Y * GameLevel.Settings.ScreenScale * 2))))
            {
                PlaySfx((int)Tools.TypSFX.button);
                // Switching tabs resets the scroll offset, the drag anchor and the drag flag, so
                // the new strip starts unshifted.
                moveX = 0;
                memMoveX = 0;
                cRuchSlizg = false;
                setAvatarTab = 0;
            }
            if (TouchSelect(new Rectangle(
                    (int)buttonTab2.X,
                    (int)buttonTab2.Y,
                    (int)(keyboardTex.Sprite("bk5").Size.X * GameLevel.Settings.ScreenScale * 2),
                    (int)(keyboardTex.Sprite("bk5").Size.Y * GameLevel.Settings.ScreenScale * 2))))
            {
                PlaySfx((int)Tools.TypSFX.button);
                moveX = 0;
                memMoveX = 0;
                cRuchSlizg = false;
                setAvatarTab = 1;
            }
            if (TouchSelect(new Rectangle(
                    (int)buttonAnuluj1.X,
                    (int)buttonAnuluj1.Y,
                    (int)(keyboardTex.Sprite("bk4").Size.X * GameLevel.Settings.ScreenScale * 2),
                    (int)(keyboardTex.Sprite("bk4").Size.Y * GameLevel.Settings.ScreenScale * 2))))
            {
                // An empty name leaves the editor open and the tap is ignored. Otherwise the name
                // goes through ToMyUpper, heroAttr is saved with Tools.SaveGame, and the game
                // returns to MainMenu.
                if (setAvatarName.Length > 0)
                {
                    heroAttr.name = ToMyUpper(setAvatarName);
                    heroAttr.ktAv = setAvatar;
                    heroAttr.sexAv = setAvatarSex;
                    Tools.SaveGame(heroAttr);
                    PlayMusic();
                    GameState.stateGame = GameState.StateGame.MainMenu;
                }
            }
            // scHeight holds the viewport width, the visible span of the strip. boxLeft and maxIn
            // set the scroll limit: with ScreenScale 1 and an 800-pixel viewport, the lowest moveX
            // is -7 * 201 + 800 = -607, and a viewport of 1407 or more keeps moveX at 0.
            int scHeight = GraphicsDevice.Viewport.Width;
            float boxLeft = 201 * GameLevel.Settings.ScreenScale;
            int maxIn = 7;
            // TouchSelectMove returns (-1, -1) when no Moved touch lies in the strip area, which
            // spans y 200 to 562 and a width of maxWidth, all times ScreenScale.
            Vector2 retHold = TouchSelectMove(new Rectangle(0, (int)(200 * GameLevel.Settings.ScreenScale), (int)(maxWidth * GameLevel.Settings.ScreenScale), (int)(362 * GameLevel.Settings.ScreenScale)), TouchLocationState.Moved);
            if (retHold != new Vector2(-1, -1))
            {
                // A memMoveX of 0 means no anchor yet, so the first move only records where the
                // finger is.
                if (memMoveX == 0)
                {
                    memMoveX = retHold.X;
                }
                else
                {
                    // Movement within 9 pixels of the anchor does not scroll or set the drag flag,
                    // so a slightly moving tap can still pick a card. Beyond that, moveX moves by
                    // 0.8 of the distance and the anchor jumps to the finger; dragging from 400 to
                    // 350 subtracts 40. moveX is then clamped between the lower limit and 0.
                    if (retHold.X - memMoveX > 9 || retHold.X - memMoveX < -9)
                    {
                        moveX = moveX + ((retHold.X - memMoveX) * 0.8f);
                        if (moveX > 0) moveX = 0;
                        memMoveX = retHold.X;
                        if (moveX < (maxIn * boxLeft * -1) + scHeight)
                        {
                            moveX = (maxIn * boxLeft * -1) + scHeight;
                        }
                        if (maxIn * boxLeft <= scHeight)
                        {
                            moveX = 0;
                        }
                        // cRuchSlizg marks a drag in progress. While it is set, card taps are
                        // ignored, until a Released touch in the strip clears it.
                        cRuchSlizg = true;
                    }
                }
            }
            else
            {
                // Without a Moved touch in the strip, the anchor is cleared so the next drag
                // starts fresh.
                memMoveX = 0;
            }
            for (int i = 0; i < 9; i++)
            {
                // Card i starts at 10 + 218 * i, shifted by moveX, all times ScreenScale. With
                // scale 1 and moveX -40, card 2 starts at 10 + 436 - 40 = 406 and is 198 wide.
                Rectangle tmpRect = new Rectangle(
                    (int)(10 * GameLevel.Settings.ScreenScale + i * (218 * GameLevel.Settings.ScreenScale) + (moveX * GameLevel.Settings.ScreenScale)),
                    (int)(200 * GameLevel.Settings.ScreenScale),
                    (int)(198 * GameLevel.Settings.ScreenScale),
                    (int)(362 * GameLevel.Settings.ScreenScale));
                if (TouchSelect(tmpRect) && !cRuchSlizg)
                {
                    // Tab 0 sets setAvatarSex to 1 and tab 1 sets it to 0; setAvatar is 1-based,
                    // from 1 to 9. AkcjaWyborGraczy turns a setAvatarSex of 0 into mezczyzna =
                    // true.
                    if (setAvatarTab == 0)
                    {
                        PlaySfx((int)Tools.TypSFX.button);
                        setAvatarSex = 1;
                        setAvatar = i + 1;
                    }
                    else
                    {
                        PlaySfx((int)Tools.TypSFX.button);
                        setAvatarSex = 0;
                        setAvatar = i + 1;
                    }
                }
            }
            // A Released touch in the strip ends the drag, so later taps select cards again.
            if (TouchSelectMove(new Rectangle(0, (int)(200 * GameLevel.Settings.ScreenScale), (int)(maxWidth * GameLevel.Settings.ScreenScale), (int)(362 * GameLevel.Settings.ScreenScale)), TouchLocationState.Released) != new Vector2(-1, -1))
            {
                memMoveX = 0;
                cRuchSlizg = false;
            }
            // The name grows by one key string while it is shorter than 10 characters. "<" removes
            // the last character, and an empty name stays empty.
            tmpKlaw = OdczytKlawiatury(3, touchCollection);
            if (tmpKlaw != "" && tmpKlaw != "<")
            {
                if (setAvatarName.Length < 10)
                {
                    setAvatarName = setAvatarName + tmpKlaw;
                }
            }
            else if (tmpKlaw == "<")
            {
                if (setAvatarName.Length > 0)
                {
                    setAvatarName = setAvatarName.Substring(0, setAvatarName.Length - 1);
                }
                else
                {
                    setAvatarName = "";
                }
            }
        }

        /// <summary>
        /// Manages the list of human players before a tournament. Outside WyborGraczy it shows four
        /// slots backed by telefonGracze: tapping a filled slot removes that player, tapping an
        /// empty one opens the add-player form, and the confirm button starts play once at least
        /// two players are listed. Inside WyborGraczy it runs the same card strip and name entry as
        /// AkcjaAvatar. While the form is open, it also toggles migTbl on a 0.2-second timer.
        /// </summary>
        private void AkcjaWyborGraczy(GameTime gameTime)
        {
            wybraneLitery = "";
            if (FazaState.state != FazaState.State.WyborGraczy)
            {
                // Starting needs more than one entry in telefonGracze. The list is stored with
                // Tools.SaveHot before ZerujGre and PrzygotowaniaHasla run. The state then moves
                // to WyborAkcji inside Turniej.
                if (TouchSelect(new Rectangle(
                   (int)buttonAnuluj1.X,
                   (int)buttonAnuluj1.Y,
                   (int)(keyboardTex.Sprite("bk4").Size.X * GameLevel.Settings.ScreenScale * 2),
                   (int)(keyboardTex.Sprite("bk4").Size.Y * GameLevel.Settings.ScreenScale * 2))) && telefonGracze.Count > 1)
                {
                    Tools.SaveHot(telefonGracze);
                    ZerujGre();
                    PlaySfx((int)Tools.TypSFX.button);
                    PrzygotowaniaHasla();
                    FazaState.state = FazaState.State.WyborAkcji;
                    GameState.stateGame = GameState.StateGame.Turniej;
                }
                for (int i = 0; i < 4; i++)
                {
                    if (TouchSelect(buttonWybGracz[i]))
                    {
                        // A filled slot is removed by copying every other entry into a new
                        // ArrayList, so later players shift down one slot; removing slot 1 from
                        // [A, B, C] leaves [A, C].
                        if (telefonGracze.Count > i)
                        {
                            ArrayList tmpTelefonGracze = new ArrayList();
                            for (int j = 0; j < telefonGracze.Count; j++)
                            {
                                if (j != i)
                                {
                                    tmpTelefonGracze.Add(telefonGracze[j]);
                                }
                            }
                            telefonGracze = tmpTelefonGracze;
                        }
                        else
                        {
                            // An empty slot clears the name field and opens the form. Because the
                            // WyborGraczy block below is a separate if, the form already runs in
                            // this same call.
                            setAvatarName = "";
                            FazaState.state = FazaState.State.WyborGraczy;
                        }
                    }
                }
            }
            if (FazaState.state == FazaState.State.WyborGraczy)
            {
                // Tab taps choose which set of cards the strip offers.
                if (TouchSelect(new Rectangle(
                    (int)buttonTab1.X,
                    (int)buttonTab1.Y,
                    (int)(keyboardTex.Sprite("bk5").Size.X * GameLevel.Settings.ScreenScale * 2),
                    (int)(keyboardTex.Sprite("bk5").Size.Y * GameLevel.Settings.ScreenScale * 2))))
                {
                    PlaySfx((int)Tools.TypSFX.button);
                    setAvatarTab = 0;
                }
                if (TouchSelect(new Rectangle(
                        (int)buttonTab2.X,
                        (int)buttonTab2.Y,
                        (int)(keyboardTex.Sprite("bk5").Size.X * GameLevel.Settings.ScreenScale * 2),
                        (int)(keyboardTex.Sprite("bk5").Size.Y * GameLevel.Settings.ScreenScale * 2))))
                {
                    PlaySfx((int)Tools.TypSFX.button);
                    setAvatarTab = 1;
                }
                if (TouchSelect(new Rectangle(
                    (int)buttonAnuluj1.X,
                    (int)buttonAnuluj1.Y,
                    (int)(keyboardTex.Sprite("bk4").Size.X * GameLevel.Settings.ScreenScale * 2),
                    (int)(keyboardTex.Sprite("bk4").Size.Y * GameLevel.Settings.ScreenScale * 2))))
                {
                    // With a non-empty name the form always closes to Undefined, which brings back
                    // the slot view on the next call. The player is added only while fewer than
                    // four are listed; otherwise the entry is dropped.
                    if (setAvatarName.Length > 0)
                    {
                        if (telefonGracze.Count < 4)
                        {
                            // tmpGracz is a struct declared without new, so every field must be
                            // assigned before the Add, and a new field in Tools.Gracz needs a line
                            // here too. New players always have the user type and start with both
                            // scores at 0.
                            Tools.Gracz tmpGracz;
                            tmpGracz.imie = ToMyUpper(setAvatarName);
                            tmpGracz.kt = setAvatar;
                            tmpGracz.mezczyzna = setAvatarSex == 0 ? true : false;
                            tmpGracz.gracz = Tools.RodzajGracza.user;
                            tmpGracz.maxScore = 0;
                            tmpGracz.score = 0;
                            telefonGracze.Add(tmpGracz);
                        }
                        FazaState.state = FazaState.State.Undefined;
                    }
                }
                // These tab checks also reset the scroll offset and the drag state, as in
                // AkcjaAvatar.
                if (TouchSelect(new Rectangle(
                  (int)buttonTab1.X,
                  (int)buttonTab1.Y,
                  (int)(keyboardTex.Sprite("bk5").Size.X * GameLevel.Settings.ScreenScale * 2),
                  (int)(keyboardTex.Sprite("bk5").Size.Y * GameLevel.Settings.ScreenScale * 2))))
                {
                    PlaySfx((int)Tools.TypSFX.button);
                    moveX = 0;
                    memMoveX = 0;
                    cRuchSlizg = false;
                    setAvatarTab = 0;
                }
                if (TouchSelect(new Rectangle(
                        (int)buttonTab2.X,
                        (int)buttonTab2.Y,
                        (int)(keyboardTex.Sprite("bk5").Size.X * GameLevel.Settings.ScreenScale * 2),
                        (int)(keyboardTex.Sprite("bk5").Size.Y * GameLevel.Settings.ScreenScale * 2))))
                {
                    PlaySfx((int)Tools.TypSFX.button);
                    moveX = 0;
                    memMoveX = 0;
                    cRuchSlizg = false;
                    setAvatarTab = 1;
                }
                TouchSelect(new Rectangle((int)buttonAnuluj1.X, (int)buttonAnuluj1.Y, (int)(keyboardTex.Sprite("bk4").Size.X * GameLevel.Settings.ScreenScale * 2), (int)(keyboardTex.Sprite("bk4").Size.Y * GameLevel.Settings.ScreenScale * 2)));
                // Scrolling, card picking and name entry below follow the same limits and numbers
                // as in AkcjaAvatar.
                int scHeight = GraphicsDevice.Viewport.Width;
                float boxLeft = 201 * GameLevel.Settings.ScreenScale;
                int maxIn = 7;
                Vector2 retHold = TouchSelectMove(new Rectangle(0, (int)(200 * GameLevel.Settings.ScreenScale), (int)(maxWidth * GameLevel.Settings.ScreenScale), (int)(362 * GameLevel.Settings.ScreenScale)), TouchLocationState.Moved);
                if (retHold != new Vector2(-1, -1))
                {
                    if (memMoveX == 0)
                    {
                        memMoveX = retHold.X;
                    }
                    else
                    {
                        if (retHold.X - memMoveX > 9 || retHold.X - memMoveX < -9)
                        {
                            moveX = moveX + ((retHold.X - memMoveX) * 0.8f);
                            if (moveX > 0) moveX = 0;
                            memMoveX = retHold.X;
                            if (moveX < (maxIn * boxLeft * -1) + scHeight)
                            {
                                moveX = (maxIn * boxLeft * -1) + scHeight;
                            }
                            if (maxIn * boxLeft <= scHeight)
                            {
                                moveX = 0;
                            }
                            cRuchSlizg = true;
                        }
                    }
                }
                else
                {
                    memMoveX = 0;
                }
                for (int i = 0; i < 9; i++)
                {
                    Rectangle tmpRect = new Rectangle(
                        (int)(10 * GameLevel.Settings.ScreenScale + i * (218 * GameLevel.Settings.ScreenScale) + (moveX * GameLevel.Settings.ScreenScale)),
                        (int)(200 * GameLevel.Settings.ScreenScale),
                        (int)(198 * GameLevel.Settings.ScreenScale),
                        (int)(362 * GameLevel.Settings.ScreenScale));
                    if (TouchSelect(tmpRect) && !cRuchSlizg)
                    {
                        if (setAvatarTab == 0)
                        {
                            setAvatarSex = 1;
                            setAvatar = i + 1;
                            PlaySfx((int)Tools.TypSFX.button);
                        }
                        else
                        {
                            setAvatarSex = 0;
                            setAvatar = i + 1;
                            PlaySfx((int)Tools.TypSFX.button);
                        }
                    }
                }
                if (TouchSelectMove(new Rectangle(0, (int)(200 * GameLevel.Settings.ScreenScale), (int)(maxWidth * GameLevel.Settings.ScreenScale), (int)(362 * GameLevel.Settings.ScreenScale)), TouchLocationState.Released) != new Vector2(-1, -1))
                {
                    memMoveX = 0;
                    cRuchSlizg = false;
                }
                tmpKlaw = OdczytKlawiatury(3, touchCollection);
                if (tmpKlaw != "" && tmpKlaw != "<")
                {
                    if (setAvatarName.Length < 10)
                    {
                        setAvatarName = setAvatarName + tmpKlaw;
                    }
                }
                else if (tmpKlaw == "<")
                {
                    if (setAvatarName.Length > 0)
                    {
                        setAvatarName = setAvatarName.Substring(0, setAvatarName.Length - 1);
                    }
                    else
                    {
                        setAvatarName = "";
                    }
                }
                // migTbl flips between "tbl2" and "tbl3" on the first call after more than 0.2 s
                // has passed since the last flip, and any other value becomes "tbl2". The check
                // only runs while WyborGraczy is active.
                nowTime = gameTime.TotalGameTime;
                dtFrame = nowTime - previousFrameChangeTime;
                timePerFrame = TimeSpan.FromSeconds(0.2f);
                if (dtFrame > timePerFrame)
                {
                    previousFrameChangeTime = nowTime;
                    if (migTbl == "tbl2")
                    {
                        migTbl = "tbl3";
                    }
                    else
                    {
                        migTbl = "tbl2";
                    }
                }

            }
        }
    }
}
