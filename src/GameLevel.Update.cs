/*
 * Runs one frame of the level's logic: it samples the touch panel, advances whichever screen
 * GameState.stateGame names and, on the Turniej screen, whichever phase FazaState.state names,
 * then steps the wheel spin and a 0.2-second tick that drives blinking, timed pauses and turn
 * changes. Dialog flags (back-press confirmation, rating prompt, internet notice, info box) are
 * handled after that logic. While the back-press or internet dialog is open, the phases, the wheel
 * spin and the tick are all frozen. The intro fade runs whatever the flags say. AkcjaWorld leads
 * from the world screen into a new tournament by setting up the answer, three players and the
 * starting phase.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using System;
using System.Collections;


namespace OkraglaFortuna
{
    internal partial class GameLevel : DrawableGameComponent{
        public struct ButtonLang
        {
            public float x;
            public float y;
            public int w;
            public int h;
            public string js;
            public float scale;
        }
        public struct PointerMove
        {
            public Vector2 pos;
            public double time;
        }
        public struct Key
        {
            public Vector2 position;
            public float y;
            public float width;
            public float height;
            public string key;
            public float scale;
            public float keyScale;
            public Vector2 keyOrigin;
            public Vector2 keyPosition;


        }
        public struct Test1
        {
            public float obr_t;
            public float obr_p;
        }
        /// <summary>
        /// Shared static scaling values. The defaults of 1 for the scales and Vector2.Zero for the
        /// centre mean no scaling and no offset until something assigns them.
        /// </summary>
        private static class Settings
        {
            public static float ScreenScale { get; set; } = 1.0f;
            public static Vector2 ScreenCenterVector { get; set; } = Vector2.Zero;
            public static float ScreenScale2 { get; set; } = 1.0f;
            public static float ScreenScaleWidth { get; set; } = 1.0f;
            public static float ScreenScaleHeight { get; set; } = 1.0f;
        }


        /// <summary>
        /// Handles the world screen's two buttons. Back returns to the main menu. Go builds a fresh
        /// tournament: it resets the round and game state, moves on to the next answer, adds the
        /// user's player entry and then two computer players, saves progress and opens Turniej in
        /// the WyborAkcji phase. telefonKtGracz 0 then points at the user's entry.
        /// </summary>
        void AkcjaWorld()
        {

            if (TouchSelect(this.worldButtonBack, TouchLocationState.Released, TouchLocationState.Released))
            {
                GameState.stateGame = GameState.StateGame.MainMenu;
            }

            if (TouchSelect(this.worldButtonGo, TouchLocationState.Released, TouchLocationState.Released))
            {
                // ktCity starts from the hero's saved level, and the wheel is rebuilt before the
                // answer is prepared.
                this.ktRunda = 0;
                this.ktCity = heroAttr.sLevel;

                this.GenerateWhell();

                this.StopMusic();
                
                // The game is saved here with the cleared zaleglaReklama, and saved again once
                // ktHaslo has changed.
                heroAttr.zaleglaReklama = 0;
                Tools.SaveGame(heroAttr);
                this.ZerujGre();
                this.telefonKtGracz = 0;
                // A new list drops the players of any earlier tournament. Index 0 will hold the
                // user, which matches telefonKtGracz = 0.
                this.telefonGracze = new System.Collections.ArrayList();
                // Steps to the next answer and wraps around: with 10 entries in alPytania, ktHaslo
                // 9 becomes 10 and is reset to 0.
                heroAttr.ktHaslo++;
                if (heroAttr.ktHaslo >= this.alPytania.Length)
                {
                    heroAttr.ktHaslo = 0;
                }
                Tools.SaveGame(heroAttr);
                // Runs only after the new ktHaslo has been stored and saved.
                this.PrzygotowaniaHasla();

                Tools.Gracz gracz;
                gracz.gracz = Tools.RodzajGracza.user;
                gracz.imie = heroAttr.name;
                gracz.kt = heroAttr.ktAv;

                // sexAv 0 marks a male avatar; any other value is female.
                if (heroAttr.sexAv == 0)
                {
                    gracz.mezczyzna = true;
                }
                else
                {
                    gracz.mezczyzna = false;
                }
                
                gracz.maxScore = 0;
                gracz.score = 0;

                this.telefonGracze.Add(gracz);



                // ktAvUser holds the user's avatar and ktAvKomputer the first computer's (-1 until one is
                // chosen), so all three avatars end up different.
                int ktAvUser = heroAttr.ktAv;
                int ktAvKomputer = -1;
                // Adds exactly two computer opponents, which gives three players in total.
                for (int i = 0; i < 2; i++)
                {
                    Random los = new Random();
                    int ktoraPlec = los.Next(0, 100);
                    // A draw from 0 to 99 splits the sex evenly: 0 to 49 becomes male (0) and 50
                    // to 99 becomes female (1).
                    if (ktoraPlec < 50) { ktoraPlec = 0; } else { ktoraPlec = 1; }


                    Tools.Gracz gracz2 = default;
                    gracz2.gracz = Tools.RodzajGracza.komputer;

                    if (ktoraPlec == 0)
                    {
                        // Names come from imieM or imieW. Next's upper bound is exclusive, so any
                        // index from 0 to Count-1 can be picked.
                        gracz2.imie = this.imieM[los.Next(0, this.imieM.Count)].ToString();
                    }
                    else
                    {
                        gracz2.imie = this.imieW[los.Next(0, this.imieW.Count)].ToString();
                    }

                    // Next(1, 9) draws from 1 to 8. Example: the user's avatar is 3; the first
                    // computer draws 3, loops and draws 5; the second computer then loops past any
                    // 3 or 5. At most two of the eight values are ever excluded, so choices always
                    // remain.
                    gracz2.kt = los.Next(1, 9);
                    while (gracz2.kt == ktAvUser || gracz2.kt == ktAvKomputer)
                    {
                        gracz2.kt = los.Next(1, 9);
                    }

                    // Kept so that the second computer avoids it; nothing reads it after the
                    // second pass.
                    ktAvKomputer = gracz2.kt;




                    if (ktoraPlec == 0)
                    {
                        gracz2.mezczyzna = true;
                    }
                    else
                    {
                        gracz2.mezczyzna = false;
                    }

                    gracz2.maxScore = 0;
                    gracz2.score = 0;

                    this.telefonGracze.Add(gracz2);
                }

                this.SaveProgress(1);

                // The phase is set before the screen changes, and cWorld is set to true only on
                // this path.
                FazaState.state = FazaState.State.WyborAkcji;
                GameState.stateGame = GameState.StateGame.Turniej;
                this.cWorld = true;
            }
        }




        /// <summary>
        /// Called once per frame, in a fixed order: the gated game logic first, then the dialogs,
        /// then the intro. A dialog closed in this frame therefore lets the game logic resume only
        /// in the next frame.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            this.nowTime = gameTime.TotalGameTime;
            // Touch state is sampled once here and kept in the field for the rest of the frame.
            touchCollection = TouchPanel.GetState();

            
            // Gate: while either of these dialogs is up, phase handling, the wheel spin and the
            // 0.2-second tick all pause.
            if (!cButtonBackPress && !this.cButtonInternet)
            {

                // The phase checks are separate ifs, not else-if, and each one rereads
                // FazaState.state. A handler that moves to a phase checked further down therefore
                // lets that phase's handler run in the same frame.
                if (GameState.stateGame == GameState.StateGame.Turniej)
                {
                    if (FazaState.state == FazaState.State.Kreciol)
                    {
                        Krecenie(gameTime);
                    }
                    if (FazaState.state == FazaState.State.Zakrecone)
                    {
                        AkcjaZakrecone();
                    }
                    if (FazaState.state == FazaState.State.WyborAkcji)
                    {
                        AkcjaWyborAkcji();
                    }
                    if (FazaState.state == FazaState.State.WjazdKreciola)
                    {
                        AkcjaWjazdKreciola(gameTime);
                    }
                    if (FazaState.state == FazaState.State.ZjazdKreciola)
                    {
                        AkcjaZjazdKreciola(gameTime);
                    }
                    if (FazaState.state == FazaState.State.Spolgloska || FazaState.state == FazaState.State.SprawdzSpolgloske || FazaState.state == FazaState.State.SprawdzSpolgloske2)
                    {
                        AkcjaSpolgloska();
                    }
                    if (FazaState.state == FazaState.State.AutomatZmianaGracza || FazaState.state == FazaState.State.Automat)
                    {
                        AkcjaAutomat();
                    }
                    if (FazaState.state == FazaState.State.Rozwiazanie)
                    {
                        AkcjaRozwiazanie();
                    }
                    if (FazaState.state == FazaState.State.Samogloska || FazaState.state == FazaState.State.SprawdzSamogloske || FazaState.state == FazaState.State.SprawdzSamogloske2)
                    {
                        AkcjaSamogloska();
                    }
                    if (FazaState.state == FazaState.State.Podium)
                    {
                        AkcjaPodium();
                    }
                }
                else if (GameState.stateGame == GameState.StateGame.MainMenu)
                {
                    AkcjaMainMenu(gameTime);
                }
                else if (GameState.stateGame == GameState.StateGame.SetAvatar)
                {
                    AkcjaAvatar();
                }
                else if (GameState.stateGame == GameState.StateGame.WyborGraczy)
                {
                    AkcjaWyborGraczy(gameTime);
                }
                else if (GameState.stateGame == GameState.StateGame.World)
                {
                    this.AkcjaWorld();
                }


                // kreciol is the spin speed in radians per millisecond, so rotation advances with
                // elapsed time: 16.7 ms at 0.02 gives about 0.33 rad. This runs whenever kreciol
                // is positive and the gate is open, on any screen.
                if (kreciol > 0)
                {
                    float milliseconds = (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                    float move = milliseconds * kreciol;

                    whellRotate += move;
                    // Once past roughly 2π, the angle goes back to 0 and the overshoot is dropped.
                    if (whellRotate >= 6.28f)
                    {
                        whellRotate = 0;
                    }

                    // Slowdown is applied per frame, not per millisecond: a fixed 0.0000035714286
                    // plus 0.1% of the current speed. Example: 0.02 loses 0.0000235714 in one
                    // frame, leaving 0.0199764. The fixed part lets the speed actually reach zero.
                    float b = 0.0000035714286f + kreciol / 1000;
                    kreciol -= b;
                    // When the wheel stops, speed is clamped to 0 and the phase becomes
                    // KreciolWynik, whose display time is counted by the tick below.
                    if (kreciol == 0 || kreciol < 0)
                    {
                        kreciol = 0;
                        FazaState.state = FazaState.State.KreciolWynik;
                        
                        this.PlaySfx(8);
                    }
                }

                // The tick does not run in the Kreciol phase, and previousFrameChangeTime is not
                // advanced then. The first frame after leaving Kreciol therefore fires a tick at
                // once.
                if (!(FazaState.state == FazaState.State.Kreciol))
                {
                    nowTime = gameTime.TotalGameTime;


                    dtFrame = nowTime - previousFrameChangeTime;
                    timePerFrame = TimeSpan.FromSeconds(0.2f);
                    // The marker is set to the current time rather than advanced by 0.2 s, so
                    // whatever time runs past 0.2 s is dropped on each tick.
                    if (dtFrame > timePerFrame)
                    {
                        previousFrameChangeTime = nowTime;
                        // ktBravo cycles 1, 2, 3, 4, 1, and a starting 0 steps to 1.
                        ktBravo++;
                        if (ktBravo > 4)
                        {
                            ktBravo = 1;
                        }
                        drawWhellWynik = true;
                        // migTbl alternates between tbl2 and tbl3 on each tick; any other value
                        // becomes tbl2.
                        if (migTbl == "tbl2")
                        {
                            migTbl = "tbl3";
                        }
                        else
                        {
                            migTbl = "tbl2";
                        }


                        // Pauza lasts 7 ticks (zliPauza counts 1 to 7, about 1.4 s) before
                        // switching to the stored nextState.
                        if (FazaState.state == FazaState.State.Pauza)
                        {
                            zliPauza++;
                            if (zliPauza > 6)
                            {
                                this.automatWyswietlWynik = false;
                                automatFake = 1;
                                zliPauza = 0;
                                FazaState.state = this.nextState;
                            }
                        }
                        // The wheel result stays up for 5 ticks, about 1 s. drawWhellWynik is set
                        // to true on every tick above and cleared only here.
                        if (FazaState.state == FazaState.State.KreciolWynik)
                        {
                            zliWhellWynik++;
                            if (zliWhellWynik > 4)
                            {
                                zliWhellWynik = 0;
                                drawWhellWynik = false;
                                FazaState.state = FazaState.State.Zakrecone;
                            }
                        }

                        // zliBravo counts down one per tick from whatever it held on entering
                        // RozwiazanieOK, and the next round starts when it drops below 1. Example:
                        // a start of 5 gives about 1 s.
                        if (FazaState.state == FazaState.State.RozwiazanieOK)
                        {
                            zliBravo--;
                            if (zliBravo < 1)
                            {
                                zliBravo = 0;

                                this.NextRund();
                            }
                        }


                        // Pass hands the turn on. While zliPass is below the player count (3 after
                        // AkcjaWorld), the player changes: a user gets WyborAkcji once progress is
                        // saved, and a computer gets Automat with zliPass reset. Once zliPass
                        // reaches the count, the player also changes, and then NextRund runs while
                        // ktRunda is below 3 and EndRund runs after that.
                        if (FazaState.state == FazaState.State.Pass)
                        {
                            if (zliPass < this.telefonGracze.Count)
                            {

                                this.ZmianaGracza();
                                if (((Tools.Gracz)this.telefonGracze[this.telefonKtGracz]).gracz == Tools.RodzajGracza.user)
                                {
                                    this.SaveProgress(1);

                                    FazaState.state = FazaState.State.WyborAkcji;
                                }
                                else
                                {
                                    zliPass = 0;
                                    FazaState.state = FazaState.State.Automat;
                                    

                                }


                            }
                            else
                            {
                                zliPass = 0;

                                // The next player's phase is chosen before NextRund is called.
                                if (ktRunda < 3)
                                {
                                    this.ZmianaGracza();
                                    if (((Tools.Gracz)this.telefonGracze[this.telefonKtGracz]).gracz == Tools.RodzajGracza.user)
                                    {
                                        this.SaveProgress(1);

                                        FazaState.state = FazaState.State.WyborAkcji;
                                    }
                                    else
                                    {

                                       FazaState.state = FazaState.State.Automat;

                                    }

                                    this.NextRund();
                                }
                                else
                                {
                                    this.ZmianaGracza();
                                    if (((Tools.Gracz)this.telefonGracze[this.telefonKtGracz]).gracz == Tools.RodzajGracza.user)
                                    {
                                        this.SaveProgress(1);

                                        FazaState.state = FazaState.State.WyborAkcji;
                                    }
                                    else
                                    {

                                        FazaState.state = FazaState.State.Automat;

                                    }

                                    this.EndRund();

                                }





                            }

                        }



                    }
                }

            }

            
                // On the avatar screen the back-press flag is cleared every frame, so that
                // confirmation never stays open there.
                if (GameState.stateGame == GameState.StateGame.SetAvatar)
                {
                this.cButtonBackPress = false;
            }

            // Back-press confirmation. No closes it. The Ali button calls AutoreklamaAli and
            // leaves it open. Ok goes to the main menu with music from any other screen, and sets
            // Exit when already on the main menu.
            if (this.cButtonBackPress)
            {
                
                if (TouchSelect(this.buttonConfirmNo, TouchLocationState.Released, TouchLocationState.Released))
                {
                    
                    this.PlaySfx(6);
                    this.cButtonBackPress = false;
                }

                if (TouchSelect(this.buttonAli, TouchLocationState.Released, TouchLocationState.Released))
                {

                    
                    this.AutoreklamaAli();
                    
                }

                if (TouchSelect(this.buttonConfirmOk, TouchLocationState.Released, TouchLocationState.Released))
                {

                    this.PlaySfx(6);



                    if (GameState.stateGame != GameState.StateGame.MainMenu)
                    {
                        this.PlayMusic();
                        GameState.stateGame = GameState.StateGame.MainMenu;
                    }
                    else
                    {
                        GameState.stateGame = GameState.StateGame.Exit;
                    }

                    this.cButtonBackPress = false;
                }

            }


            // Either answer sets cOpinia to 1 and saves, so the prompt counts as answered
            // whichever button is pressed; only Ok also calls Rate.
            if (cButtonRate)
            {
                if (TouchSelect(this.buttonConfirmNo, TouchLocationState.Released, TouchLocationState.Released))
                {
                    this.PlaySfx(6);

                    this.cButtonRate = false;
                    heroAttr.cOpinia = 1;
                    Tools.SaveGame(heroAttr);
                }

                if (TouchSelect(this.buttonConfirmOk, TouchLocationState.Released, TouchLocationState.Released))
                {
                    this.PlaySfx(6);

                    this.cButtonRate = false;
                    heroAttr.cOpinia = 1;
                    Tools.SaveGame(heroAttr);
                    this.Rate();

                }
            }

            // The internet notice has only an Ok button, which closes it and calls Reklama.
            if (this.cButtonInternet)
            {          
                if (TouchSelect(this.buttonConfirmOk, TouchLocationState.Released, TouchLocationState.Released))
                {
                    this.cButtonInternet = false;
                    this.PlaySfx(6);
                    this.Reklama();

                }
            }

            if (this.cButtonInfo)
            {
                if (TouchSelect(this.buttonConfirmOk, TouchLocationState.Released, TouchLocationState.Released))
                {
                    this.cButtonInfo = false;
                    this.PlaySfx(6);

                }
            }
            

            // The intro runs outside the dialog gate. The wheel turns at 0.0008 rad per ms (about
            // 0.013 rad in a 16.7 ms frame) with no wrap here, while a 20 ms tick steps a fade
            // through three stages held in faza.
            if (GameState.stateGame == GameState.StateGame.Intro)
            {
                this.cStartGame = true;
                float elapsedTimeMs = (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                whellRotate += 0.0008f * elapsedTimeMs;

                this.nowTimeZ = gameTime.TotalGameTime;

                this.dtFrameZ = nowTimeZ - this.previousFrameChangeTimeZ;
                // A tick needs more than 20 ms since the last one, so at 60 frames per second it
                // fires about every second frame.
                this.timePerFrameZ = TimeSpan.FromSeconds(0.02f);
                if (this.dtFrameZ > this.timePerFrameZ)
                {
                    this.previousFrameChangeTimeZ = nowTimeZ;

                    // Stage 0 lowers mAlphaValue by 6 per tick. From 255 that takes 43 steps down
                    // to -3; the next tick clamps it to 0 and moves to stage 1.
                    if (this.faza == 0)
                    {
                        mAlphaObValue = 255;
                        if (mAlphaValue > 0)
                        {
                            this.mAlphaValue = mAlphaValue - 6;
                        }
                        else
                        {
                            this.faza = 1;
                            mAlphaValue = 0;
                        }
                    }
                    else if (this.faza == 1)
                    {
                        // Stage 1 is a hold. If zli starts at 0 it lasts 21 ticks, since zli must
                        // go past 20.
                        zli++;
                        if (this.zli > 20)
                        {
                            this.faza = 2;
                        }

                    }
                    else if (this.faza == 2)
                    {
                        // Stage 2 raises mAlphaValue by 6 per tick. From 0 it reaches 258 after 43
                        // steps, and the next tick clamps it to 255 and leaves the intro.
                        if (mAlphaValue < 255)
                        {
                            this.mAlphaValue = mAlphaValue + 6;
                        }
                        else
                        {
                            mAlphaValue = 255;

                            // An empty hero name leads to avatar setup; otherwise music starts and
                            // the main menu opens.
                            if (heroAttr.name == "")
                            {
                                GameState.stateGame = GameState.StateGame.SetAvatar;
                            }
                            else
                            {
                                this.PlayMusic();
                                GameState.stateGame = GameState.StateGame.MainMenu;
                            }

                        }

                    }



                }
            }

            }



    }
}
