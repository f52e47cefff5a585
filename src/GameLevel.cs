/*
 * Holds the state of a drawable game component: flags, counters, wheel and pointer angles, sprite
 * sheets, fonts, sounds, on-screen button positions, timing spans and text fields. Three methods
 * are shown. isInternetConnection probes the network, and Reklama uses it to choose between
 * showing an interstitial ad and raising the cButtonInternet flag. SetupScale turns the current
 * viewport size into scale factors and a centering offset, which it stores in the static Settings
 * class.
 */
using AdMobBuddy;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System;

namespace OkraglaFortuna
{
    partial class GameLevel : DrawableGameComponent
    {
        bool isDrawTabArea;
        bool isHack;
        float whellRotate;
        float pointerRotate;

        private float whellMaxY,
            whellMinY;
        private Vector2 whellPosition;
        private int ktWhellPos;
        private int[] koloKasa;
        private SoundEffect[] sfx;
        private Song music;
        bool cNextUser;

        SpriteSheetLoader spriteSheetLoader;

        private TouchCollection touchCollection;

        private SpriteSheet
            whell1Tex,
            whell2Tex,
            whell3Tex,
            buttonsTex,
            backgroundTex,
            tableTex,
            keyboardTex,
            bravoTex,
            avatarsTex,
            menuTex,
            opcjeTex,
            mcgTex,
            worldTex;

        private SpriteFont
            latoFontBold,
            latoFontBoldC;

        string aktHaslo, ukrHaslo;
        bool cWorld, cLanguage, cOpcje;
        private Game game;
        string language;

        /// <summary>
        /// These are non-generic ArrayList fields, so their elements come out as object and need a
        /// cast before use.
        /// </summary>
        ArrayList 
            alKeys_1,
            alKeys_2,
            alKeys_3;
        string spolgloski, samogloski;
        string[] alPytania;


        Tools.HeroAttr heroAttr = new Tools.HeroAttr();

        bool cButtonRate;
        ArrayList telefonGracze;
        int telefonKtGracz;
        bool odgadnietaSpolgloska;
        bool brakSpolglosek;
        string pytanieText;
        ArrayList imieM, imieW;
        int ktRunda;
        string odgHaslo, tmpHaslo;
        int zliPass;
        string wybraneLitery;
        int automatKasa;
        bool cZmianaGracza;
        int tmpWysp;
        float zliPauza;
        bool nextAutomat;
        string odS, doS, roS;
        string tmpKlaw;
        int automatFake;
        int ktBravo;
        int zliBravo;
        bool cButtonPurchase;
        bool cButtonInfo;
        int setAvatarTab;

        float moveX, memMoveX;
        bool cRuchSlizg;
        int faza;
        int zli;
        public bool cButtonBackPress;
        bool cButtonInternet;
        float lastPointerRotate;
        bool cStartGame;
        bool cConfirmProgress;
        float worldPosY;
        float worldMaxPosY;
        float worldMinPosY;
        float worldTmpPosY;
        Rectangle worldButtonBack, worldButtonGo;
        Vector2 buttonRate;
        string automatLitera;
        FazaState.State nextState;
        bool automatWyswietlWynik;
        bool cWyswietlicWynik2;
        bool cWyswietlicWynik1;
        IList<Rectangle> drawTapArea;
        TimeSpan nowTime;
        TimeSpan nowTimeZ;
        TimeSpan dtFrameZ;
        TimeSpan timePerFrameZ;
        TimeSpan previousFrameChangeTimeZ;

        Vector2 buttonOpExit,
            buttonSfx,
            buttonMus,
            buttonNick,
            buttonLang,
            buttonOcena,
            buttonMilion,
            buttonOpc,
            button1,
            button2,
            button3,
            button4,
            buttonPP,
            buttonPurchase,
            buttonAnuluj1,
            buttonTab1,
            buttonTab2;
        Vector2[] buttonAv;
        Vector2[] imageAv;
        Rectangle[] buttonWybGracz;
        Vector2[] imageWybGracz;
        Vector2 buttonPass;
        Rectangle buttonConfirmOk,
            buttonConfirmNo,
            buttonAli;
        bool drawWhellWynik;
        int zliWhellWynik;
        TimeSpan previousFrameChangeTime;
        TimeSpan dtFrame;
        TimeSpan timePerFrame;
        ArrayList alPointerMove;
        bool cPointerMove;
        float kreciol;
        float rotKreciol;

        /// <summary>
        /// Reports a connection when a read stream to a fixed web address opens. The stream is
        /// never read. WebClient.OpenRead is synchronous, so the calling thread waits until the
        /// request succeeds or fails.
        /// </summary>
        public static bool isInternetConnection()
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    // The nested using disposes the returned stream, and then the client, before
                    // true is handed back.
                    using (client.OpenRead("http://www.google.com"))
                    {
                        return true;
                    }
                }
            }
            catch
            {
                // The bare catch treats every exception as no connection, whether it comes from
                // name resolution, a timeout or a refused request.
                return false;
            }
        }

        /// <summary>
        /// Does nothing unless cReklama is set and heroAttr.vip is not 10. Without a connection it
        /// only sets cButtonInternet. With one, it requests an interstitial ad from the registered
        /// IAdManager service and then stops the current song.
        /// </summary>
        void Reklama()
        {
            // The else binds to the nearest if, the connection check. When the outer condition is
            // false, neither branch runs and no flag changes.
            if (cReklama && heroAttr.vip != 10)
                if (!isInternetConnection())
                    cButtonInternet = true;
                else
                {
                    Game.Services.GetService<IAdManager>().DisplayInterstitialAd();
                    // The MediaPlayer stop comes after the ad request, so music is halted only on
                    // the branch where an ad is asked for.
                    MediaPlayer.Stop();
                }
        }

        float[] whellSegmentShifts, whellSegmentWidths;
        string[] whellSegmentLabels;
        int[] slotKasa, slotSegments;
        int ktCity;
        string[] whellSegments;
        int[] whellSegmentValues;

        string lng_game_name,
            lng_trening,
            lng_turniej,
            lng_rywalizacja,
            lng_ok_button,
            lng_cancel_button,
            lng_options,
            lng_options_rateapp,
            lng_nick_change_button,
            lng_avatar_change_button,
            lng_nick_change_popup,
            lng_nick_change_exist,
            lng_avatar_change_popup,
            lng_avatar_change_woman,
            lng_avatar_change_man,
            lng_iap_no_ads,
            lng_gameroom_vowel_button,
            lng_gameroom_no_vowels,
            lng_gameroom_spin_button,
            lng_gameroom_no_consonants,
            lng_gameroom_solve_button,
            lng_gameroom_choose_letter,
            lng_gameroom_buy_vowel,
            lng_gameroom_solve_panel,
            lng_gameroom_forward_button,
            lng_no_internet_panel,
            lng_rateapp_panel,
            lng_rateapp_panel_great_button_1,
            lng_rateapp_panel_great_button_2,
            lng_rateapp_panel_nope_button,
            lng_world,
            lng_ads_ok,
            lng_ads_nook,
            lng_ads_wait,
            lng_language,
            lng_continue;
        string[] lng_world_city;

        ButtonLang[] buttonChLang;

        /// <summary>
        /// Worked example with maxWidth 1280 and maxHeight 720 on a 2400x1080 viewport: ScreenScale
        /// = 1.5, the fitted size is 1920x1080, ScreenScenterVector is (240, 0), dx = 1.875, dy =
        /// 1.5 and ScreenScale2 = 1.875.
        /// </summary>
        public void SetupScale()
        {
            // The float cast keeps the ratio fractional. Integer division would turn 1080/720 into
            // 1.
            Settings.ScreenScale = (float)base.GraphicsDevice.Viewport.Height / maxHeight;
            // The fitted height always equals the viewport height, because ScreenScale is derived
            // from height alone. Only the width can fall short of the viewport or spill past it.
            float fScreenFitHeight = maxHeight * Settings.ScreenScale;
            float fScreenFitWidth = maxWidth * Settings.ScreenScale;
            // The offset goes negative when the viewport is narrower than the fitted width. With
            // the same maxima, a 1440x1080 viewport gives x = (1440 - 1920) / 2 = -240, so the
            // content overhangs both sides equally.
            Settings.ScreenCenterVector = new Vector2((base.GraphicsDevice.Viewport.Width - fScreenFitWidth) / 2,
            (base.GraphicsDevice.Viewport.Height - fScreenFitHeight) / 2);
            // Both axis ratios use the float cast for the same reason as ScreenScale, so they keep
            // their fractional part.
            float dx = (float)base.GraphicsDevice.Viewport.Width / maxWidth;
            float dy = (float)base.GraphicsDevice.Viewport.Height / maxHeight;
            // ScreenScale2 takes the larger axis ratio. Scaling by it fills the viewport on both
            // axes and crops the other axis. ScreenScale instead follows height only, and the
            // separate dx and dy values are kept for non-uniform scaling.
            Settings.ScreenScale2 = Math.Max(dx, dy);
            Settings.ScreenScaleHeight = dy;
            Settings.ScreenScaleWidth = dx;
        }

        IList<Test1> test;
    }
}
