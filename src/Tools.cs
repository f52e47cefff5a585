/*
 * Static helpers for on-device storage and asset loading, plus the record types they read and
 * write. Player progress (HeroAttr) is written as '#'-separated text to two copies, s_kf.sav and
 * s_kf2.sav, and is read from the first copy present. When neither copy exists, files named after
 * a language code are migrated into the pair before a default record is made. The best-players
 * list goes to s_gt.sav, settings go to gva.set as three raw 32-bit integers, and a resumable
 * round goes to prog.sv as '~'-separated text. cGameContinuationLoad checks the leading flag of
 * prog.sv before GameContinuationLoad is used.
 */
using Android.Content;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections;
using System.IO;

namespace OkraglaFortuna
{
    public class Tools
    {
        //Struktura avatara.
        public struct HeroAttr
        {
            public int ktAv;             //Numer avatara.
            public int sexAv;            //Płeć avatara.
            /// <summary>
            /// Written first in the save text and split back out on '#', so it must not contain
            /// '#'.
            /// </summary>
            public String name;          //Imię avatara.
            public int pkt;              //Punkty.
            /// <summary>
            /// In the save text ktHaslo comes before pkt, at index 3 with pkt at 4, and both
            /// loaders expect that order.
            /// </summary>
            public int ktHaslo;          //Numer hasła na następny turniej.
            public int zaleglaReklama;   //Jeżeli gracz chce usunąć reklamę to naliczają się mu rundy na poczet przyszłych reklam.
            public int ktReklama;        //Ile rund pozostało do wyświetlenia reklamy.
            public int ktGra;            //Razy jak uruchomiono grę.
            public int cOpinia;          //Czy wyświetli okienkoz opinią użytkowników.
            public int level;            //Poziomy Samogłoski, Spółgłoski do odkręcenia.
            /// <summary>
            /// Stored at index 10. It defaults to 0 for new records and for records too short to
            /// hold it.
            /// </summary>
            public int sLevel;     
            /// <summary>
            /// Unlike level and sLevel, it defaults to 1 when the record lacks it or no save
            /// exists.
            /// </summary>
            public int wLevel;
            public int vip;              //Czy sprawdzić hasło - dotyczy Spółgłoski.
            public int sfx;              //Efekty muzyczne.
            public int music;            //Tło muzyczne.
            /// <summary>
            /// Index 15 of the save text. LoadGameOld puts the given code here only when it creates
            /// a fresh record, and an empty string when the field is absent.
            /// </summary>
            public String language;      //Rodzaj języka naciągniętego z zewnątrz w od flage.
            /// <summary>
            /// Last field, at index 16. Both loaders fall back to 0 when it is missing or not a
            /// number.
            /// </summary>
            public int dOpinia;          //Po której grze wyswietlic okno z powiadomienej z google

        }

        //Struktura ustawień.
        public struct GameSetup
        {
            /// <summary>
            /// Written first in gva.set. A missing file is created with 1.
            /// </summary>
            public int wersja;      //Wersja struktury.
            /// <summary>
            /// Stored as the integer 1 for true and 2 for false. On load only 1 reads back as true.
            /// </summary>
            public bool music;      //Muzyka.
            public bool sfx;        //Sfx.
        }
        
        //Rodzaj gracza.                                 
        public enum RodzajGracza
        {
            /// <summary>
            /// GraczS keeps this as a plain int, so these numeric values are the form saved in
            /// prog.sv.
            /// </summary>
            user = 0,
            komputer = 1
        }

        //Efekty dźwiękowe, według indeksu w tablicy sfx.
        public enum TypSFX
        {
            button = 1,
            wrongMove = 3,
            win = 4
        }
                
        //Struktura Gracza.
        public struct Gracz
        {
            /// <summary>
            /// Only imie, kt and mezczyzna are kept in s_gt.sav. LoadHot resets the other fields to
            /// a user with zero scores.
            /// </summary>
            public String imie;     //Nick gracza.
            public Int32 kt;        //Avatar.
            public bool mezczyzna;  //Płeć gracza.
            public int score;       //Punkty zdobyte podczas rundowania.
            public int maxScore;    //Maksymalnie zdobyte punkty na jednym haśle.
            public RodzajGracza gracz;  //rodzaj gracza: user lub pc.
        }
        
        //Struktura Gracza.
        public struct GraczS
        {
            /// <summary>
            /// Int-only counterpart of Gracz used for prog.sv. Each player is written as six fields
            /// in the order gracz, kt, mezczyzna, maxScore, score, imie.
            /// </summary>
            public String imie;     //Nick gracza.
            public Int32 kt;        //Avatar.
            public int mezczyzna;   //Płeć gracza.
            public int score;       //Punkty zdobyte podczas rundowania.
            public int maxScore;    //Maksymalnie zdobyte punkty na jednym haśle.
            public int gracz;       //rodzaj gracza: user lub pc.
        }
        
        //Kontynuacja programu. 
        public struct SaveCont
        {
            /// <summary>
            /// Only cGameContinuationLoad reads this back. GameContinuationLoad skips index 0, so
            /// the value stays 0 in the loaded struct.
            /// </summary>
            public int zaladowac;             //[0] - nowy program, [1] kontynuacja programu.
            public int cWorld;                //Rozdział
            public int ktRunda;               //Aktualna runda.
            public int telefonKtGracz;        //Numer gracza, od którego można dostać podpowiedź. 0 - nie używano, 1..3 gracz numerowo.
            public int odgadnietaSpolgloska;  //1, jeżeli odgadnięto spółgłoskę. WAŻNE: ALIAS TURNIEJ WYGRANY
            /// <summary>
            /// Saved at index 3, between ktRunda and telefonKtGracz, not in declaration order.
            /// </summary>
            public int ktCity;                //Rozdział.
            /// <summary>
            /// This and the next two strings are split back out on '~', so none of them may contain
            /// '~'.
            /// </summary>
            public String aktHaslo;           //Aktualne hasło tworzone poprzez odgadnięte samogłoski oraz spółgłoski.
            public String ukrHaslo;           //Ukryte hasło.
            public String wybraneLitery;      //Wybrane litery, aby zakryć, aby nie wybierano wybranych.
            public GraczS g1;                 //Gracz 1.
            public GraczS g2;                 //Gracz 2.
            public GraczS g3;                 //Gracz 3.
            public GraczS g4;                 //Gracz 4.
            /// <summary>
            /// Decides how many players are written and read: g1 always, g2 above 1, g3 above 2 and
            /// g4 above 3. For example, 3 gives 10 header fields plus 18 player fields.
            /// </summary>
            public int iloscGraczy;           //Ilość graczy. WAŻNE: ALIAS TURNIEJ WYGRANY
        }

        /// <summary>
        /// Opens the file from the Android activity's packaged assets, decodes it into a new
        /// texture on the given device, then disposes the stream. Nothing is cached, so each call
        /// decodes again.
        /// </summary>
        public static Texture2D LoadTexture(string file, GraphicsDevice graphicsDevice)
        {
            Stream lf = OkraglaFortuna.Activity.Assets.Open(file);
            Texture2D result = Texture2D.FromStream(graphicsDevice, lf);
            lf.Dispose();
            return result;

        }

        //Procedura zapisuje strukturę h do pliku f.
        public static void SaveGameFile(HeroAttr h, String f)
        {
            // Fields are joined with '#' by position: 0 name, 1 ktAv, 2 sexAv, 3 ktHaslo, 4 pkt,
            // then indexes 5 to 16 for the remaining fields in declaration order. Both loaders
            // read by these indexes.
            String path = Path.Combine(System.Environment.GetFolderPath
                (Environment.SpecialFolder.MyDocuments), f);
            String al = h.name + "#" + h.ktAv.ToString() + "#" + h.sexAv.ToString()
                + "#" + h.ktHaslo.ToString() + "#" + h.pkt.ToString() + "#" + h.zaleglaReklama.ToString()
                + "#" + h.ktReklama.ToString() + "#" + h.ktGra.ToString() + "#" + h.cOpinia.ToString() + "#"
                + h.level.ToString() + "#" + h.sLevel.ToString() + "#" + h.wLevel.ToString() + "#" + h.vip.ToString()
                + "#" + h.sfx.ToString() + "#" + h.music.ToString() + "#" + h.language + "#" + h.dOpinia.ToString();
            // WriteAllText replaces any existing file as a whole.
            File.WriteAllText(path, al);
        }

        //Procedura zapisuje postęp gracza.
        public static void SaveGame(HeroAttr h)
        {
            // Each copy gets one more attempt when its first write throws. An exception from that
            // second attempt propagates, and if it happens on s_kf.sav, s_kf2.sav is not written.
            try
            {
                SaveGameFile(h, "s_kf.sav");
            }
            catch
            {
                SaveGameFile(h, "s_kf.sav");
            }
            try
            {
                SaveGameFile(h, "s_kf2.sav");
            }
            catch
            {
                SaveGameFile(h, "s_kf2.sav");
            }

        }

        //Starszy dysk.
        public static HeroAttr LoadGameOld(String lng)
        {
            // Reads a save named after a language code, such as 'pl_kf.sav', falling back to
            // 'pl_kf2.sav', and accepts records with fewer fields than the current layout.
            // Whatever it reads or creates is rewritten to the s_kf pair through SaveGame.
            HeroAttr h = new HeroAttr();
            String fileMainStorage = Path.Combine(System.Environment.GetFolderPath
                (Environment.SpecialFolder.MyDocuments), lng + "_kf.sav");
            String fileMainStorage2 = Path.Combine(System.Environment.GetFolderPath
                (Environment.SpecialFolder.MyDocuments), lng + "_kf2.sav");
            // With neither file present, a fresh record is built with a random ktHaslo in 0..499
            // and the given code as language, then saved and returned.
            if (fileMainStorage == null || !File.Exists(fileMainStorage))
            {
                if(fileMainStorage2 == null || !File.Exists(fileMainStorage2))
                {
                    Random r = new Random();
                    h.ktHaslo = r.Next(0, 500);
                    h.ktAv = 1;
                    h.name = "";
                    h.pkt = 0;
                    h.sexAv = 1;
                    h.zaleglaReklama = 0;
                    h.ktReklama = 0;
                    h.ktGra = 0;
                    h.cOpinia = 0;

                    h.level = 0; 
                    h.sLevel = 0; 
                    h.wLevel = 1;

                    h.vip = 0;
                    h.sfx = 1;
                    h.music = 1;
                    h.language = lng;
                    SaveGame(h);
                    return h;
                }
            }
            // Reaching here means at least one file exists, so when the first is missing the
            // second path is used instead.
            if(fileMainStorage == null || !File.Exists(fileMainStorage))
            {
                if (File.Exists(fileMainStorage2))
                {
                    fileMainStorage = Path.Combine(System.Environment.GetFolderPath
                        (Environment.SpecialFolder.MyDocuments), lng + "_kf2.sav");
                }
            }
            try
            {
                String text = File.ReadAllText(fileMainStorage);
                String[] kt = text.Split('#');
                // Indexes 1 to 6 are read without a length check. A shorter record throws, and the
                // outer catch returns h as filled so far without saving it.
                if (kt.Length > 0)
                {
                    h.name = kt[0];
                    h.ktAv = Convert.ToInt32(kt[1]);
                    h.sexAv = Convert.ToInt32(kt[2]);
                    h.ktHaslo = Convert.ToInt32(kt[3]);
                    h.pkt = Convert.ToInt32(kt[4]);
                    h.zaleglaReklama = Convert.ToInt32(kt[5]);
                    h.ktReklama = Convert.ToInt32(kt[6]);
                    // Each later group is chosen by field count. For example, a 12-field record
                    // gets ktGra, cOpinia and the three levels from the file, then vip 0, sfx and
                    // music 1, language '' and dOpinia 0.
                    if (kt.Length > 7)
                    {
                        h.ktGra = Convert.ToInt32(kt[7]);
                        h.cOpinia = Convert.ToInt32(kt[8]);
                    }
                    else
                    {
                        h.ktGra = 0;
                        h.cOpinia = 0;
                    }
                    if (kt.Length > 9)
                    {
                        h.level = Convert.ToInt32(kt[9]); h.sLevel = Convert.ToInt32(kt[10]); h.wLevel = Convert.ToInt32(kt[11]);
                    }
                    else
                    {
                        h.level = 0; h.sLevel = 0; h.wLevel = 1;
                    }
                    if (kt.Length > 12)
                    {
                        h.vip = Convert.ToInt32(kt[12]);
                    }
                    else
                    {
                        h.vip = 0;
                    }
                    if (kt.Length > 13)
                    {
                        h.sfx = Convert.ToInt32(kt[13]); h.music = Convert.ToInt32(kt[14]);
                    }
                    else
                    {
                        h.sfx = 1; h.music = 1;
                    }
                    try
                    {
                        h.language = kt[15];
                    }
                    catch
                    {
                        h.language = "";
                    }
                    try
                    {
                        h.dOpinia = Convert.ToInt32(kt[16]);
                    }
                    catch
                    {
                        h.dOpinia = 0;
                    }
                    // Writing back to the s_kf pair completes the migration. LoadGame deletes the
                    // language-named file afterwards.
                    SaveGame(h);
                }

            }
            catch 
            {
                
            }
            return h;
        }

        //Procedura odczytuje z dysku plik *_kf.sav
        public static HeroAttr LoadGame()
        {
            // Loads progress from s_kf.sav or, if absent, from s_kf2.sav, expecting every field up
            // to index 15. When neither file exists it first migrates language-named saves, then
            // reads the pair they produced. It creates a default record only if nothing was found.
            String fileMainStorage = Path.Combine(System.Environment.GetFolderPath
                (Environment.SpecialFolder.MyDocuments), "s_kf.sav");
            String fileMainStorage2 = Path.Combine(System.Environment.GetFolderPath
                (Environment.SpecialFolder.MyDocuments), "s_kf2.sav");
            if (fileMainStorage == null || !File.Exists(fileMainStorage))
            {
                if (fileMainStorage2 == null || !File.Exists(fileMainStorage2))
                {
                    //Odczyt starszych plików.
                    String[] places = { "pl", "en", "bg", "hr", "cs", "da", "fi", "el", "es", "de", "pt", "ru", "ro", "sk", "tr", "hu", "it" };
                    // Every listed code is tried, and each file found is migrated and then
                    // deleted. When several exist, the last one in list order overwrites the
                    // others in the new pair.
                    for (int l = 0; l < places.Length; l++)
                    {
                        String fileOldPlayerStorage = Path.Combine(System.Environment.GetFolderPath
                                                                (Environment.SpecialFolder.MyDocuments), places[l] + "_kf.sav");
                        if (File.Exists(fileOldPlayerStorage))
                        {
                            LoadGameOld(places[l]);
                            File.Delete(fileOldPlayerStorage);
                        }
                    }
                }
            }
            HeroAttr h = new HeroAttr();
            // Checked again because the migration above may have just created the files.
            if (fileMainStorage == null || !File.Exists(fileMainStorage))
            {
                if (fileMainStorage2 == null || !File.Exists(fileMainStorage2))
                {
                    // Same defaults as LoadGameOld, except that language is empty and dOpinia is
                    // set explicitly.
                    Random r = new Random();
                    h.ktHaslo = r.Next(0, 500);
                    h.ktAv = 1;
                    h.name = "";
                    h.pkt = 0;
                    h.sexAv = 1;
                    h.zaleglaReklama = 0;
                    h.ktReklama = 0;
                    h.ktGra = 0;
                    h.cOpinia = 0;
                    
                    h.level = 0; h.sLevel = 0; h.wLevel = 1;

                    h.vip = 0;
                    h.sfx = 1;
                    h.music = 1;
                    h.language = "";
                    h.dOpinia = 0;
                    SaveGame(h);
                    return h;
                }
            }
            if (fileMainStorage == null || !File.Exists(fileMainStorage))
            {
                if (File.Exists(fileMainStorage2))
                {
                    fileMainStorage = Path.Combine(System.Environment.GetFolderPath
                        (Environment.SpecialFolder.MyDocuments), "s_kf2.sav");
                }
            }
            try
            {
                String text = File.ReadAllText(fileMainStorage);
                String[] kt = text.Split('#');
                // Indexes 1 to 15 are all required here. A shorter or non-numeric record throws,
                // and the empty catch returns h with only the fields set before the failure.
                if (kt.Length > 0)
                {
                    h.name = kt[0];
                    h.ktAv = Convert.ToInt32(kt[1]);
                    h.sexAv = Convert.ToInt32(kt[2]);
                    h.ktHaslo = Convert.ToInt32(kt[3]);
                    h.pkt = Convert.ToInt32(kt[4]);
                    h.zaleglaReklama = Convert.ToInt32(kt[5]);
                    h.ktReklama = Convert.ToInt32(kt[6]);
                    h.ktGra = Convert.ToInt32(kt[7]);
                    h.cOpinia = Convert.ToInt32(kt[8]);
                    h.level = Convert.ToInt32(kt[9]); h.sLevel = Convert.ToInt32(kt[10]); h.wLevel = Convert.ToInt32(kt[11]);
                    h.vip = Convert.ToInt32(kt[12]);
                    h.sfx = Convert.ToInt32(kt[13]); h.music = Convert.ToInt32(kt[14]);
                    h.language = kt[15];
                    // dOpinia alone may be missing and then defaults to 0.
                    try
                    {
                        h.dOpinia = Convert.ToInt32(kt[16]);
                    }
                    catch
                    {
                        h.dOpinia = 0;
                    }
                }

            }
            catch 
            { 
            }
            return h;
        }

        //Procedura odczytuje z dysku plik archiwum najlepszych graczy.
        public static ArrayList LoadHot()
        {
            // The file holds a count followed by one triple per player: name, avatar number, and
            // 'm' or another sex marker. For example, '2#A#3#k#B#1#m' yields two entries.
            ArrayList listaGraczy = new ArrayList();
            String fileMainStorage = Path.Combine(System.Environment.GetFolderPath
                (Environment.SpecialFolder.MyDocuments), "s_gt.sav");
            try
            {
                String text = File.ReadAllText(fileMainStorage);
                String[] kt = text.Split('#');
                int x = 1;
                // The count is parsed again on each pass. A missing file, a bad number or too few
                // fields throws into the empty catch, which returns the players read so far.
                for (int i = 0; i < Convert.ToInt32(kt[0]); i++)
                {
                    Gracz g = new Gracz();
                    g.imie = kt[x]; x++;
                    g.kt = Convert.ToInt32(kt[x]); x++;
                    // Any marker other than 'm' reads as false.
                    g.mezczyzna = kt[x] == "m"? true : false; x++;
                    g.gracz = RodzajGracza.user;
                    g.maxScore = 0;
                    g.score = 0;
                    listaGraczy.Add(g);
                }
            }
            catch 
            {
            }
            return listaGraczy;
        }

        //Procedura zapisuje najlepszych do pliku.
        public static void SaveHot(ArrayList listaGraczy)
        {
            String fileMainStorage = Path.Combine(System.Environment.GetFolderPath
                (Environment.SpecialFolder.MyDocuments), "s_gt.sav");
            // The count goes first so LoadHot knows how many triples follow. score, maxScore and
            // gracz are not stored.
            String al = listaGraczy.Count.ToString();
            for (int i = 0; i < listaGraczy.Count; i++)
            {
                // Unboxes each element, so the list must hold only Gracz values or the cast
                // throws.
                Gracz g = (Gracz)listaGraczy[i];
                String pl = g.mezczyzna ? "m" : "k";
                al = al + "#" + g.imie + "#" + g.kt.ToString() + "#" + pl;
            }
            File.WriteAllText(fileMainStorage, al);
        }

        //Procedura zapisuje ustawienia gry.
        public static void SaveGameSetup(GameSetup gameSetup)
        {
            String path = Path.Combine(System.Environment.GetFolderPath
                (Environment.SpecialFolder.MyDocuments), "gva.set");
            // Booleans become 1 or 2, not 1 or 0, and LoadGameSetup treats only 1 as true.
            int music = gameSetup.music ? 1 : 2;
            int sfx = gameSetup.sfx ? 1 : 2;
            // Writes three 4-byte integers in BitConverter's platform byte order, 12 bytes in all,
            // which matches the 12-byte read in LoadGameSetup.
            Java.IO.FileOutputStream fos = new Java.IO.FileOutputStream(path);
            fos.Write(BitConverter.GetBytes(gameSetup.wersja));
            fos.Write(BitConverter.GetBytes(music));
            fos.Write(BitConverter.GetBytes(sfx));
            fos.Flush();
            fos.Close();
        }

        //Procedura odczytuje z dysku ustawienia gry.
        public static GameSetup LoadGameSetup()
        {
            String fileGameSetup = Path.Combine(System.Environment.GetFolderPath
                (Environment.SpecialFolder.MyDocuments), "gva.set");
            // A missing file is first created with version 1 and both sounds on, so the read below
            // has a file to open.
            if (fileGameSetup == null || !File.Exists(fileGameSetup))
            {
                GameSetup gameSetup = new GameSetup();
                gameSetup.wersja = 1;
                gameSetup.music = true;
                gameSetup.sfx = true;
                SaveGameSetup(gameSetup);
            }
            Java.IO.FileInputStream fil = new Java.IO.FileInputStream(fileGameSetup);
            byte[] b = new byte[12];
            // A single Read into 12 bytes. Any bytes not filled stay 0, which decode as false for
            // music and sfx.
            fil.Read(b);
            fil.Close();
            // 12 / 4 gives three integers at offsets 0, 4 and 8: version, music and sfx.
            int[] v = new int[b.Length / 4];
            for (int i = 0; i < v.Length; i++)
            {
                v[i] = BitConverter.ToInt32(b, i * 4);
            }
            int x = 0;
            GameSetup gameSetup1 = new GameSetup();
            gameSetup1.wersja = v[x]; x++;
            gameSetup1.music = v[x] == 1 ? true : false; x++;
            gameSetup1.sfx = v[x] == 1 ? true : false; x++;
            return gameSetup1;
        }

        //Procedura zapisuje plan kontynuacji gry.
        public static void GameContinuationSave(SaveCont save)
        {
            String path = Path.Combine(System.Environment.GetFolderPath
                (Environment.SpecialFolder.MyDocuments), "prog.sv");
            // Every field is followed by '~', so the text ends with a separator and Split yields
            // one trailing empty element. Index order is 0 zaladowac, 1 cWorld, 2 ktRunda, 3
            // ktCity, 4 telefonKtGracz, 5 odgadnietaSpolgloska, 6 to 8 the three strings, 9
            // iloscGraczy, then six fields per player from 10.
            String sv = "";
            sv = sv + save.zaladowac.ToString() + "~";
            sv = sv + save.cWorld.ToString() + "~";
            sv = sv + save.ktRunda.ToString() + "~";
            sv = sv + save.ktCity.ToString() + "~";
            sv = sv + save.telefonKtGracz.ToString() + "~";
            sv = sv + save.odgadnietaSpolgloska.ToString() + "~";
            sv = sv + save.aktHaslo + "~";
            sv = sv + save.ukrHaslo + "~";
            sv = sv + save.wybraneLitery + "~";
            sv = sv + save.iloscGraczy.ToString() + "~";
            sv = sv + save.g1.gracz.ToString() + "~";
            sv = sv + save.g1.kt.ToString() + "~";
            sv = sv + save.g1.mezczyzna.ToString() + "~";
            sv = sv + save.g1.maxScore.ToString() + "~";
            sv = sv + save.g1.score.ToString() + "~";
            sv = sv + save.g1.imie + "~";
            // Players beyond iloscGraczy are skipped. With 2, for example, the record stops after
            // index 21.
            if (save.iloscGraczy > 1)
            {
                sv = sv + save.g2.gracz.ToString() + "~";
                sv = sv + save.g2.kt.ToString() + "~";
                sv = sv + save.g2.mezczyzna.ToString() + "~";
                sv = sv + save.g2.maxScore.ToString() + "~";
                sv = sv + save.g2.score.ToString() + "~";
                sv = sv + save.g2.imie + "~";
            }
            if (save.iloscGraczy > 2)
            {
                sv = sv + save.g3.gracz.ToString() + "~";
                sv = sv + save.g3.kt.ToString() + "~";
                sv = sv + save.g3.mezczyzna.ToString() + "~";
                sv = sv + save.g3.maxScore.ToString() + "~";
                sv = sv + save.g3.score.ToString() + "~";
                sv = sv + save.g3.imie + "~";
            }
            if (save.iloscGraczy > 3)
            {
                sv = sv + save.g4.gracz.ToString() + "~";
                sv = sv + save.g4.kt.ToString() + "~";
                sv = sv + save.g4.mezczyzna.ToString() + "~";
                sv = sv + save.g4.maxScore.ToString() + "~";
                sv = sv + save.g4.score.ToString() + "~";
                sv = sv + save.g4.imie + "~";
            }
            File.WriteAllText(path, sv);
        }

        //Procedura pobiera/odczytuje z dysku plan kontynuacji gry.
        public static SaveCont GameContinuationLoad()
        {
            String path = Path.Combine(System.Environment.GetFolderPath
                (Environment.SpecialFolder.MyDocuments), "prog.sv");
            SaveCont save = new SaveCont();
            // Reads prog.sv without an existence check, so cGameContinuationLoad, which tests the
            // file and its flag, belongs first. Missing fields or non-numbers throw to the caller.
            String sv = File.ReadAllText(path);
            String[] li = sv.Split('~');
            // Index 0 is skipped, so zaladowac keeps its default 0.
            save.cWorld = Convert.ToInt32(li[1]);
            save.ktRunda = Convert.ToInt32(li[2]);
            save.ktCity = Convert.ToInt32(li[3]);
            save.telefonKtGracz = Convert.ToInt32(li[4]);
            save.odgadnietaSpolgloska = Convert.ToInt32(li[5]);
            save.aktHaslo = li[6];
            save.ukrHaslo = li[7];
            save.wybraneLitery = li[8];
            save.iloscGraczy = Convert.ToInt32(li[9]);
            save.g1.gracz = Convert.ToInt32(li[10]);
            save.g1.kt = Convert.ToInt32(li[11]);
            save.g1.mezczyzna = Convert.ToInt32(li[12]);
            save.g1.maxScore = Convert.ToInt32(li[13]);
            save.g1.score = Convert.ToInt32(li[14]);
            save.g1.imie = li[15];
            // Player blocks start at 10 + 6 × (n − 1): g2 at 16, g3 at 22 and g4 at 28.
            if (save.iloscGraczy > 1)
            {
                save.g2.gracz = Convert.ToInt32(li[16]);
                save.g2.kt = Convert.ToInt32(li[17]);
                save.g2.mezczyzna = Convert.ToInt32(li[18]);
                save.g2.maxScore = Convert.ToInt32(li[19]);
                save.g2.score = Convert.ToInt32(li[20]);
                save.g2.imie = li[21];
            }
            if (save.iloscGraczy > 2)
            {
                save.g3.gracz = Convert.ToInt32(li[22]);
                save.g3.kt = Convert.ToInt32(li[23]);
                save.g3.mezczyzna = Convert.ToInt32(li[24]);
                save.g3.maxScore = Convert.ToInt32(li[25]);
                save.g3.score = Convert.ToInt32(li[26]);
                save.g3.imie = li[27];
            }
            if (save.iloscGraczy > 3)
            {
                save.g4.gracz = Convert.ToInt32(li[28]);
                save.g4.kt = Convert.ToInt32(li[29]);
                save.g4.mezczyzna = Convert.ToInt32(li[30]);
                save.g4.maxScore = Convert.ToInt32(li[31]);
                save.g4.score = Convert.ToInt32(li[32]);
                save.g4.imie = li[33];
            }
            return save;
        }

        //Funkcja sprawdza poprawność wczytanego pliku kontynuacji.
        public static bool cGameContinuationLoad()
        {
            String path = Path.Combine(System.Environment.GetFolderPath
                (Environment.SpecialFolder.MyDocuments), "prog.sv");
            if (!File.Exists(path))
                return false;
            String sv = File.ReadAllText(path);
            String[] li = sv.Split('~');
            // Only the exact text '0' in the first field means there is nothing to resume. Any
            // other value, including an empty file whose first element is '', counts as resumable.
            if (li[0] == "0")
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
