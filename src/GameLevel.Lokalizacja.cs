/*
 * Loads every piece of language-dependent content for the current value of the shared language
 * field into fields of the partial GameLevel class. Lokalizacja first reads the asset language +
 * "_p.lang" and splits it into alPytania. It then recreates the two name lists and a 17-slot
 * ButtonLang array, and switches on the language code. Each case builds three keyboards through
 * GenerateKeyboard (ids 1, 2 and 3), assigns the lng_ strings and lng_world_city, and fills imieM
 * and imieW. Because it reads language and overwrites shared fields, language must be set before
 * the call, and the fields hold only the latest call's values. A code that matches no case still
 * gets alPytania, lng_language and the emptied lists, but leaves the lng_ fields and keyboards
 * from any earlier call untouched.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.IO;
using System.Collections;
using Android.Content;


namespace OkraglaFortuna
{
    partial class GameLevel : Microsoft.Xna.Framework.DrawableGameComponent
    {
        /// <summary>
        /// Takes no arguments and returns nothing. It works entirely through class fields: it reads
        /// language and writes alPytania, buttonChLang, imieM, imieW, lng_language, the
        /// per-language lng_ fields, and whatever GenerateKeyboard sets. The asset read comes
        /// first, so if that read throws, the exception leaves the method before any of these
        /// fields are reassigned.
        /// </summary>
        private void Lokalizacja()
        {
            // Holds the whole text of the phrase asset. The same variable is then reused for the
            // cleaned-up text that gets split, so the raw file text is not kept after that step.
            string phrases;
            // The asset name comes from the language code, for example "pl" gives "pl_p.lang".
            // StreamReader is given no encoding, so it detects a byte-order mark and otherwise
            // reads UTF-8. The using block disposes the reader, and with it the asset stream, even
            // when reading throws. An asset that cannot be opened throws out of Lokalizacja at
            // this point.
            using (StreamReader sr = new StreamReader(Game.Activity.Assets.Open(language + "_p.lang")))
            {
                // ReadToEnd returns all remaining text in one string. An empty asset yields "",
                // and the split below then produces a one-element array holding "".
                phrases = sr.ReadToEnd();
            }

            // Allocates a fresh array of 17 slots, each a null reference, and replaces any array
            // from an earlier call. Nothing in this method fills the slots, so every element stays
            // null until something assigns it.
            buttonChLang = new ButtonLang[17];

            // Turns line breaks into the '}' separator. Every "\n" is removed and every "\r"
            // becomes '}', so "A\r\nB\r\n" becomes "A}B}". For CRLF text the order of the two
            // Replace calls does not change the result. Lines separated only by "\n" are joined
            // with nothing between them, because only "\r" produces a separator.
            phrases = phrases.Replace("\n", "").Replace("\r", "}");
            // Splitting "A}B}" gives three entries: "A", "B" and a trailing "". A final line break
            // therefore adds an empty last element. A literal '}' inside a line of the asset also
            // splits that line into two entries, because it is indistinguishable from a converted
            // "\r".
            alPytania = phrases.Split('}');

            // Creates a new male-name list on every call so that names from a previous language do
            // not pile up. It must exist before the switch, because each case calls Add on it
            // straight away.
            imieM = new ArrayList();
            // Same reason as the male list: created fresh before the switch, so an unmatched
            // language code leaves it empty (Count 0) rather than null.
            imieW = new ArrayList();

            // Set before the switch and the same for every code, so it is assigned even when the
            // language code matches no case.
            lng_language = "Language";

            // C# string switch compares ordinally and is case-sensitive, so only the exact
            // lowercase two-letter codes below match. Values such as "PL" or "pl-PL" fall through
            // with no case, and there is no default branch.
            switch (language)
            {
                // Each case follows the same pattern: three GenerateKeyboard calls with ids 1, 2
                // and 3, the lng_ strings, the lng_world and lng_world_city values, the
                // ad-purchase messages, then the male and female name lists. The case ends with
                // break, which C# requires because cases cannot fall through.
                case "pl":
                    // Id 1 receives the 23 consonant characters. The digits of "797" add up to 7 +
                    // 9 + 7 = 23, matching the character count. If letters are added or removed,
                    // the digits no longer add up unless one of them is changed as well.
                    GenerateKeyboard("BCĆDFGHJKLŁMNŃPRSŚTWZŹŻ", "797", 1);
                    // Id 2 receives nine characters: A, Ą, E, Ę, I, O, Ó, U, Y. Their count
                    // matches 5 + 4 = 9 from "54", and none of them appear in the id 1 string.
                    GenerateKeyboard("AĄEĘIOÓUY", "54", 2);
                    // Id 3 receives the 23 consonants and 9 vowels from the two calls above, plus
                    // a trailing '<', for 33 characters. The layout string matches: 7 + 7 + 7 + 7
                    // + 5 = 33. '<' is the only character in it that is not a letter.
                    GenerateKeyboard("AĄBCĆDEĘFGHIJKLŁMNŃOÓPRSŚTUWYZŹŻ<", "77775", 3);
                    // The '#' is an ordinary character of the stored value. Lokalizacja splits
                    // only the phrase file, on '}', and never touches '#'. The @ prefix has no
                    // effect on this literal, because it contains no backslashes.
                    lng_continue = @"Kontynuować#przerwaną grę?";
                    lng_game_name = @"Okrągła fortuna";
                    lng_trening = @"TRENING";
                    lng_turniej = @"TURNIEJ";
                    // Each mode label (training, tournament, and the one held in lng_rywalizacja)
                    // is a fixed literal for this language. Nothing here derives one from another.
                    lng_rywalizacja = @"GORĄCY TELEFON";
                    // Unlike most other cases, where this field holds a longer phrase, here it is
                    // the plain two-letter "OK". The variable name fixes nothing about its length,
                    // so any layout that uses it must cope with both.
                    lng_ok_button = "OK";
                    lng_cancel_button = @"ANULUJ";
                    lng_options = @"OPCJE";
                    // The rating prompt in the options screen is stored in mixed case, while the
                    // surrounding button labels are in capitals. Case is kept exactly as typed,
                    // because only lng_world goes through ToUpper.
                    lng_options_rateapp = "Ocenisz nas?";
                    lng_nick_change_button = "Zmień nick / avatar";
                    lng_avatar_change_button = "Zmień avatar";
                    lng_nick_change_popup = "PODAJ NICK";
                    // Stored with a trailing full stop and in capitals, as written. Checking for
                    // an existing nickname is not done here; this method only sets the message
                    // text.
                    lng_nick_change_exist = "TAKI NICK JUŻ ISTNIEJE.";
                    lng_avatar_change_popup = "WYBIERZ SWÓJ AVATAR";
                    lng_avatar_change_woman = "KOBIETA";
                    lng_avatar_change_man = "MĘŻCZYZNA";
                    // Label for the ad-removal purchase option. The separate result messages for
                    // that purchase are lng_ads_ok, lng_ads_nook and lng_ads_wait further down in
                    // this case.
                    lng_iap_no_ads = "BRAK REKLAM";
                    //gameroom
                    lng_gameroom_vowel_button = "SAMOGŁOSKA";
                    // Game-room labels are plain literals. The solve button and the solve panel
                    // are separate fields, so they can differ, as they do here.
                    lng_gameroom_spin_button = "ZAKRĘĆ";
                    // Two words separated by '#' rather than a space. The '#' stays in the value
                    // exactly as written.
                    lng_gameroom_no_consonants = "BRAK#SPÓŁGŁOSEK";
                    lng_gameroom_solve_button = "ROZWIĄŻ";
                    lng_gameroom_choose_letter = "PODAJ SPÓŁGŁOSKĘ";
                    lng_gameroom_buy_vowel = "KUP SAMOGŁOSKĘ";
                    lng_gameroom_solve_panel = "ODGADNIJ HASŁO";
                    lng_gameroom_forward_button = "DALEJ";
                    //no internet panel
                    lng_no_internet_panel = "Brak połączenia#z Internetem.";
                    //rateapp panel
                    lng_rateapp_panel = "JAK SIĘ WAM GRA?";
                    // The rating panel uses three answer fields. Two of them (great_button_1 and
                    // great_button_2) are separate literals, not one string cut in two, so each
                    // can be changed on its own.
                    lng_rateapp_panel_great_button_1 = "ŚWIETNIE";
                    lng_rateapp_panel_great_button_2 = "OCENIAM";
                    // A two-part answer joined by '#'. It is stored unchanged, like the other '#'
                    // values.
                    lng_rateapp_panel_nope_button = "BYWAŁO#LEPIEJ";

                    // ToUpper runs each time this line executes, using the thread's current
                    // culture, so "turne" becomes "TURNE". A literal already in capitals, as in
                    // several other cases, passes through unchanged.
                    lng_world = "turne".ToUpper();
                    // A new array is allocated on every call and replaces the previous one. Its
                    // first entry is Berlin and its last is Münster, the same cities that open and
                    // close every other case's array, so those two indexes name the same city
                    // whatever the language. Entries are stored exactly as typed, spacing
                    // included.
                    lng_world_city = new string[] { "Berlin", "Madryt", "Rzym", "Paryż", "Wiedeń", "Bukareszt", "Warszawa", "Hamburg", "Budapeszt", "Barcelona", "Monachium", "Mediolan", "Praga", "Sofia", "Kolonia", "Neapol", "Sztokholm", "Turyn", "Marsylia", "Amsterdam", "Zagrzeb", "Walencja", "Kraków", "Frankfurt", "Sewilla", "Łódź", "Palermo", "Saragossa", "Ateny", "Helsinki", "Wrocław", "Ryga", "Rotterdam", "Stuttgart", "Düsseldorf", "Kopenhaga", "Göteborg", "Dortmund", "Essen", "Lipsk", "Genua", "Malaga", "Brema", "Dublin", "Drezno", "Poznań", "Wilno", "Hanower", "Haga", "Antwerpia", "Norymberga", "Lyon", "Lizbona", "Duisburg", "Tuluza", "Gdańsk", "Murcja", "Tallinn", "Palma de Mallorca", "Bratysława", "Brno", "Szczecin", "Las Palmas", "Bolonia", "Florencja", "Jassy", "Płowdiw", "Bochum", "Wuppertal", "Bydgoszcz", "Utrecht", "Bilbao", "Nicea", "Lublin", "Warna", "Bielefeld", "Alicante", "Kordoba", "Bonn", "Kluż-Napoka", "Bari", "Timișoara", "Saloniki", "Münster" };
                    // The three ad-purchase messages (success, failure and waiting for payment)
                    // are assigned together here. Only the waiting message contains a '#' in this
                    // case.
                    lng_ads_ok = "Reklamy usunięte";
                    lng_ads_nook = "Błąd zakupu";
                    lng_ads_wait = "Oczekiwanie#na płatność";

                    // Male names are appended in order, so index 0 is the first Add and the list
                    // ends with 33 entries. ArrayList stores them as object, so whatever reads
                    // them has to cast back to string.
                    imieM.Add("Paweł");
                    imieM.Add("Andrzej");
                    imieM.Add("Robert");
                    imieM.Add("Marek");
                    imieM.Add("Filip");
                    imieM.Add("Dominik");
                    imieM.Add("Tomek");
                    imieM.Add("Przemek");
                    imieM.Add("Wojtek");
                    imieM.Add("Adam");
                    imieM.Add("Piotr");
                    imieM.Add("Julek");
                    imieM.Add("Wacek");
                    imieM.Add("Witek");
                    imieM.Add("Zenek");
                    imieM.Add("Grzesiek");
                    imieM.Add("Sebastian");
                    imieM.Add("Janek");
                    imieM.Add("Maciek");
                    imieM.Add("Dawid");
                    imieM.Add("Michał");
                    imieM.Add("Kamil");
                    imieM.Add("Łukasz");
                    imieM.Add("Sylwek");
                    imieM.Add("Tymek");
                    imieM.Add("Bartek");
                    imieM.Add("Kajtek");
                    imieM.Add("Mikołaj");
                    imieM.Add("Mateusz");
                    imieM.Add("Damian");
                    imieM.Add("Franek");
                    imieM.Add("Jarek");
                    imieM.Add("Patryk");

                    // Female names follow the same rules as the male list and give 35 entries
                    // here. The two lists are independent, so their lengths differ freely.
                    imieW.Add("Ania");
                    imieW.Add("Dominika");
                    imieW.Add("Basia");
                    imieW.Add("Kasia");
                    imieW.Add("Gosia");
                    imieW.Add("Ela");
                    imieW.Add("Magda");
                    imieW.Add("Justyna");
                    imieW.Add("Agata");
                    imieW.Add("Wiktoria");
                    imieW.Add("Karolina");
                    imieW.Add("Bernada");
                    imieW.Add("Paulina");
                    imieW.Add("Wiesia");
                    imieW.Add("Kinga");
                    imieW.Add("Monika");
                    imieW.Add("Aga");
                    imieW.Add("Ola");
                    imieW.Add("Danuta");
                    imieW.Add("Gabriela");
                    imieW.Add("Karina");
                    imieW.Add("Wiola");
                    imieW.Add("Zuzia");
                    imieW.Add("Janina");
                    imieW.Add("Zosia");
                    imieW.Add("Julka");
                    imieW.Add("Emila");
                    imieW.Add("Milena");
                    imieW.Add("Marysia");
                    imieW.Add("Elwira");
                    imieW.Add("Martyna");
                    imieW.Add("Patrycja");
                    imieW.Add("Natalia");
                    imieW.Add("Diana");
                    imieW.Add("Sylwia");

                    // Leaves the switch. Nothing follows it in the method, so Lokalizacja returns
                    // here.
                    break;

                // Bulgarian case. The keyboard strings below are checked by character count
                // against their layout digits, the same way as the Polish ones.
                case "bg":
                    // The consonant string has 23 characters, and the digits of "797" add up to
                    // 23. The characters are passed to GenerateKeyboard exactly as they appear in
                    // the literal.
                    GenerateKeyboard("БBГДЖЗЙKЛMHПPCTФXЦЧШЩЪЬ", "797", 1);
                    // Seven vowel characters against 4 + 3 = 7 from "43". A two-digit layout
                    // string is used here, just as for Polish, although the vowel count is
                    // smaller.
                    GenerateKeyboard("AEИOУЮЯ", "43", 2);
                    // The 23 consonants and 7 vowels plus '<' make 31 characters, and 8 + 8 + 8 +
                    // 7 = 31. The combined string uses four digits here, where the Polish one used
                    // five.
                    GenerateKeyboard("AБBГДEЖЗИЙKЛMHOПPCTУФXЦЧШЩЪЬЮЯ<", "8887", 3);
                    lng_continue = @"Продължаване#на играта?";
                    lng_game_name = @"Кръгло богатство";
                    lng_trening = @"ОБУЧЕНИЕ";
                    lng_turniej = @"ТУРНИРИ";
                    lng_rywalizacja = @"ТЕЛЕФОНЪТ ПÁРИ";
                    // The value differs in meaning from the Polish "OK". The two values differ in
                    // both length and wording, so a layout cannot assume a fixed width.
                    lng_ok_button = @"Влезте с";
                    lng_cancel_button = @"АНУЛИРАЙ";
                    lng_options = @"ОПЦИИ";
                    lng_options_rateapp = "Оценка";
                    lng_nick_change_button = "Смени ника / аватара";
                    lng_avatar_change_button = "Смени аватара";
                    lng_nick_change_popup = "НАПИШИ НИКА";
                    lng_nick_change_exist = "ТОЗИ НИК ВЕЧЕ СЪЩЕСТВУВА.";
                    lng_avatar_change_popup = "ИЗБЕРИ АВАТАРА СИ";
                    lng_avatar_change_woman = "ЖЕНА";
                    lng_avatar_change_man = "МЪЖ";
                    lng_iap_no_ads = "БЕЗ РЕКЛАМИ";

                    //gameroom
                    lng_gameroom_vowel_button = "ГЛАСНА";
                    lng_gameroom_spin_button = "ЗАВЪРТИ";
                    lng_gameroom_no_consonants = "БЕЗ#СЪГЛАСНИ";
                    lng_gameroom_solve_button = "РЕШИ";
                    lng_gameroom_choose_letter = "ДАЙ СЪГЛАСНА";
                    lng_gameroom_buy_vowel = "КУПИ ГЛАСНА";
                    lng_gameroom_solve_panel = "ОТГАТНИ ПАРОЛАТА";
                    lng_gameroom_forward_button = "ПРОДЪЛЖИ";
                    //no internet panel
                    lng_no_internet_panel = @"Няма връзка#с Интернет.";
                    //rateapp panel
                    lng_rateapp_panel = "КАК Е";
                    lng_rateapp_panel_great_button_1 = "СТРАХОТНА";
                    lng_rateapp_panel_great_button_2 = "ОЦЕНЯВАМ";
                    // Two parts joined by '#', stored as written.
                    lng_rateapp_panel_nope_button = "БИЛО Е#И ПО-ДОБРЕ";

                    // "обиколка".ToUpper() turns Cyrillic lowercase into its uppercase
                    // counterparts under the current culture. This is the only lng_ value in the
                    // case that is computed rather than a literal.
                    lng_world = "обиколка".ToUpper();
                    // Starts with Берлин and ends with Мюнстер, matching the first and last
                    // positions of the other cases' arrays. Entries are kept exactly as typed.
                    lng_world_city = new string[] { "Берлин", "Мадрид", "Рим", "Париж", "Виена", "Букурещ", "Варшава", "Хамбург", "Будапеща", "Барселона", "Мюнхен", "Милано", "Прага", "София", "Кьолн", "Неапол", "Стокхолм", "Торино", "Марсилия", "Амстердам", "Загреб", "Валенсия", "Краков", "Франкфурт", "Севиля", "Лодз", "Палермо", "Сарагоса", "Атина", "Хелзинки", "Вроцлав", "Рига", "Ротердам", "Щутгарт", "Дюселдорф", "Копенхаген", "Гьотеборг", "Дортмунд", "Есен", "Лайпциг", "Геноа", "Малага", "Бремен", "Дъблин", "Дрезден", "Познан", "Вилнюс", "Хановер", "Хага", "Антверпен", "Нюрнберг", "Лион", "Лисабон", "Дуисбург", "Тулуза", "Гданск", "Мурсия", "Талин", "Палма де Майорка", "Братислава", "Бърно", "Шчечин", "Лас Палмас", "Болоня", "Флоренция", "Яш", "Пловдив", "Бохум", "Вупертал", "Бидгошч", "Утрехт", "Билбао", "Ница", "Люблин", " Варна", "Билефелд", "Аликанте", "Кордоба", "Бон", "Клуж-Напока", "Бари", "Тимишоара", "Солун", "Мюнстер" };
                    // The success message is split with '#'. The Polish success message has no
                    // '#', so this character's presence varies between languages.
                    lng_ads_ok = "Рекламите#са премахнати";
                    lng_ads_nook = "Грешка при покупка";
                    lng_ads_wait = "Очаква плащане";

                    // Fills the male list with 22 entries, in order.
                    imieM.Add("Георги");
                    imieM.Add("Александър");
                    imieM.Add("Мартин");
                    imieM.Add("Иван");
                    imieM.Add("Димитър");
                    imieM.Add("Николай");
                    imieM.Add("Даниел");
                    imieM.Add("Никола");
                    imieM.Add("Виктор");
                    imieM.Add("Кристиян");
                    imieM.Add("Петър");
                    imieM.Add("Христо");
                    imieM.Add("Йордан");
                    imieM.Add("Стефан");
                    imieM.Add("Васил");
                    imieM.Add("Апостол");
                    imieM.Add("Дмитрий");
                    imieM.Add("Борис");
                    imieM.Add("Дамян");
                    imieM.Add("Драго");
                    imieM.Add("Генади");
                    imieM.Add("Иларион");

                    // Fills the female list with 19 entries. It is shorter than the male list
                    // here, so nothing in this method keeps the two lengths equal.
                    imieW.Add("Виктория");
                    imieW.Add("Мария");
                    imieW.Add("Никол");
                    imieW.Add("Александра");
                    imieW.Add("Габриела");
                    imieW.Add("Рая");
                    imieW.Add("Йоана");
                    imieW.Add("Симона");
                    imieW.Add("Сияна");
                    imieW.Add("Дария");
                    imieW.Add("Иванка");
                    imieW.Add("Елена");
                    imieW.Add("Йорданка");
                    imieW.Add("Пенка");
                    imieW.Add("Марийка");
                    imieW.Add("Росица");
                    imieW.Add("Даниела");
                    imieW.Add("Десислава");
                    imieW.Add("Петя");
                    // Ends the Bulgarian case.
                    break;

                // Czech case. It has the largest consonant set so far, and the layout digits grow
                // with it.
                case "cs":
                    // Twenty-seven consonant characters. "999" gives 9 + 9 + 9 = 27.
                    GenerateKeyboard("BCČDĎFGHJKLMNŇPQRŘSŠTŤVWXZŽ", "999", 1);
                    // Fourteen vowel characters, including several accented forms. "77" gives 7 +
                    // 7 = 14.
                    GenerateKeyboard("AÁEÉĚIÍOÓUÚŮYÝ", "77", 2);
                    // 27 + 14 + 1 ('<') = 42 characters, and 9 + 9 + 9 + 8 + 7 = 42. As in the
                    // Polish case, the combined layout has five digits.
                    GenerateKeyboard("AÁBCČDĎEÉĚFGHIÍJKLMNŇOÓPQRŘSŠTŤUÚŮVWXYÝZŽ<", "99987", 3);
                    lng_continue = @"Pokračovat#ve hře?";
                    lng_game_name = @"Kulaté jmění";
                    lng_trening = @"VÝCVIK";
                    lng_turniej = @"TURNAJE";
                    lng_rywalizacja = @"HORKÝ TELEFON";
                    // Contains a '#' between its two parts, whereas the Polish value of this field
                    // is a single short word. The character is stored unchanged.
                    lng_ok_button = @"Přihlásit se#pomocí";
                    lng_cancel_button = @"ZRUŠIT";
                    lng_options = @"NASTAVENÍ";
                    lng_options_rateapp = "Ohodnoťte nás";
                    lng_nick_change_button = "Změnit nick / avatar";
                    lng_avatar_change_button = "Změnit avatar";
                    lng_nick_change_popup = "ZADEJTE NICK";
                    lng_nick_change_exist = "TENTO NICK JIŽ EXISTUJE.";
                    lng_avatar_change_popup = "VYBERTE SVŮJ AVATAR";
                    lng_avatar_change_woman = "ŽENA";
                    lng_avatar_change_man = "MUŽ";
                    lng_iap_no_ads = "ŽÁDNÉ REKLAMY";
                    //gameroom
                    lng_gameroom_vowel_button = "SAMOHLÁSKA";
                    lng_gameroom_spin_button = "ROZTOČIT";
                    lng_gameroom_no_consonants = "ŽÁDNÉ#SOUHLÁSKY";
                    lng_gameroom_solve_button = "VYŘEŠIT";
                    lng_gameroom_choose_letter = "VYBRAT SOUHLÁSKU";
                    lng_gameroom_buy_vowel = "KOUPIT SAMOHLÁSKU";
                    lng_gameroom_solve_panel = "UHÁDNOUT HESLO";
                    lng_gameroom_forward_button = "DÁLE";
                    //no internet panel
                    lng_no_internet_panel = @"Nejste připojeni#k internetu.";
                    //rateapp panel
                    lng_rateapp_panel = "JAK SE";
                    lng_rateapp_panel_great_button_1 = "SKVĚLE";
                    lng_rateapp_panel_great_button_2 = "OHODNOTIT";
                    lng_rateapp_panel_nope_button = "BÝVALO TO#LEPŠÍ";

                    // "prohlídka" is upper-cased at run time. The accented í maps to Í under the
                    // culture's casing rules.
                    lng_world = "prohlídka".ToUpper();
                    // A fresh array that starts with Berlín and ends with Münster, the same end
                    // points as the other cases.
                    lng_world_city = new string[] { "Berlín", "Madrid", "Řím", "Paříž", "Vídeň", "Bukurešť", "Varšava", "Hamburg", "Budapešť", "Barcelona", "Mnichov", "Milán", "Praha", "Sofie", "Kolín", "Neapol", "Stockholm", "Turín", "Marseille", "Amsterdam", "Záhřeb", "Valencie", "Kraków", "Frankfurt", "Sevilla", "Lodž", "Palermo", "Zaragoza", "Athény", "Helsinki", "Wrocław", "Riga", "Rotterdam", "Stuttgart", "Düsseldorf", "Kodaň", "Göteborg", "Dortmund", "Essen", "Leipzig", "Janov", "Málaga", "Brémy", "Dublin", "Drážďany", "Poznaň", "Vilnius", "Hannover", "Haag", "Antverpy", "Norimberk", "Lyon", "Lisabon", "Duisburg", "Toulouse", "Gdaňsk", "Murcia", "Tallinn", "Palma de Mallorca", "Bratislava", "Brno", "Štětín", "Las Palmas", "Bologna", "Florence", "Iasi", "Plovdiv", "Bochum", "Wuppertal", "Bydgoszcz", "Utrecht", "Bilbao", "Nice", "Lublin", "Varna", "Bielefeld", "Alicante", "Cordoba", "Bonn", "Cluj-Napoca", "Bari", "Timisoara", "Thessaloniki", "Münster" };
                    lng_ads_ok = "Reklamy odstraněny";
                    lng_ads_nook = "Chyba nákupu";
                    lng_ads_wait = "Čekání na platbu";

                    // Fills the male list with 34 entries. ArrayList keeps repeated values, so the
                    // name added twice in this block counts twice in that total.
                    imieM.Add("Martin");
                    imieM.Add("Jakub");
                    imieM.Add("Tomas");
                    imieM.Add("Michal");
                    imieM.Add("Patrik");
                    imieM.Add("Petr");
                    imieM.Add("Daniel");
                    imieM.Add("Pavel");
                    imieM.Add("Ondra");
                    imieM.Add("Jan");
                    imieM.Add("Tomáš");
                    imieM.Add("David");
                    imieM.Add("Dominik");
                    imieM.Add("Honza");
                    imieM.Add("Lukas");
                    imieM.Add("Radek");
                    imieM.Add("Filip");
                    imieM.Add("Lukáš");
                    imieM.Add("Vojta");
                    imieM.Add("Aleš");
                    imieM.Add("Matěj");
                    imieM.Add("Josef");
                    imieM.Add("Václav");
                    imieM.Add("Štěpán");
                    imieM.Add("Jirka");
                    imieM.Add("Adam");
                    imieM.Add("Zdeněk");
                    imieM.Add("Kryštof");
                    imieM.Add("Matěj");
                    imieM.Add("Vojtěch");
                    imieM.Add("Zdenek");
                    imieM.Add("Vašek");
                    imieM.Add("Ondřej");
                    imieM.Add("Jiří");

                    // Fills the female list with 29 entries, appended in order after the list was
                    // emptied above.
                    imieW.Add("Tereza");
                    imieW.Add("Veronika");
                    imieW.Add("Michaela");
                    imieW.Add("Barbora");
                    imieW.Add("Martina");
                    imieW.Add("Klara");
                    imieW.Add("Lucie");
                    imieW.Add("Agata");
                    imieW.Add("Jana");
                    imieW.Add("Kristyna");
                    imieW.Add("Denisa");
                    imieW.Add("Lucy");
                    imieW.Add("Petra");
                    imieW.Add("Hana");
                    imieW.Add("Eva");
                    imieW.Add("Ola");
                    imieW.Add("Markéta");
                    imieW.Add("Marie");
                    imieW.Add("Monika");
                    imieW.Add("Lenka");
                    imieW.Add("Dominika");
                    imieW.Add("Andrea");
                    imieW.Add("Nikol");
                    imieW.Add("Jitka");
                    imieW.Add("Jane");
                    imieW.Add("Julie");
                    imieW.Add("Zuzana");
                    imieW.Add("Pavla");
                    imieW.Add("Pavlina");

                    // Ends the Czech case.
                    break;

                // Danish case.
                case "da":
                    // Twenty consonant characters. "776" gives 7 + 7 + 6 = 20.
                    GenerateKeyboard("BCDFGHJKLMNPQRSTVWXZ", "776", 1);
                    // Nine vowel characters, including Æ, Ø and Å. "54" gives 5 + 4 = 9.
                    GenerateKeyboard("AEIOUYÆØÅ", "54", 2);
                    // 20 + 9 + 1 = 30 characters, and "8877" gives 8 + 8 + 7 + 7 = 30.
                    GenerateKeyboard("ABCDEFGHIJKLMNOPQRSTUVWXYZÆØÅ<", "8877", 3);
                    lng_continue = @"Vil du#fortsætte spillet?";
                    lng_game_name = @"Rund formue";
                    lng_trening = @"UDDANNELSE";
                    lng_turniej = @"TURNERINGER";
                    lng_rywalizacja = @"VARM TELEFON";
                    // The value is assigned as a literal with no '#'.
                    lng_ok_button = @"Login med";
                    lng_cancel_button = @"ANNULLER";
                    lng_options = @"INDSTILLINGER";
                    lng_options_rateapp = "Bedøm os";
                    lng_nick_change_button = "Skift nick / avatar";
                    lng_avatar_change_button = "Skift avatar";
                    lng_nick_change_popup = "ANGIV NICK";
                    lng_nick_change_exist = "DENNE NICK FINDES ALLEREDE";
                    lng_avatar_change_popup = "VÆLG DIN AVATAR";
                    lng_avatar_change_woman = "KVINDE";
                    lng_avatar_change_man = "MAND";
                    lng_iap_no_ads = "UDEN REKLAMER";

                    //gameroom
                    lng_gameroom_vowel_button = "VOKAL";
                    lng_gameroom_spin_button = "DREJ";
                    lng_gameroom_no_consonants = "INGEN#KONSONANT";
                    lng_gameroom_solve_button = "LØS";
                    lng_gameroom_choose_letter = "ANGIV EN KONSONANT";
                    lng_gameroom_buy_vowel = "KØB EN VOKAL";
                    lng_gameroom_solve_panel = "GÆT LØSNING";
                    lng_gameroom_forward_button = "VIDERE";
                    //no internet panel
                    lng_no_internet_panel = @"Ingen forbindelse#med internet";
                    //rateapp panel
                    lng_rateapp_panel = "RATE";
                    lng_rateapp_panel_great_button_1 = "UDMÆRKET";
                    lng_rateapp_panel_great_button_2 = "BEDØM";
                    lng_rateapp_panel_nope_button = "DET KUNNE#VÆRE BEDRE";

                    // The literal is already in capitals, so ToUpper returns an equal string. The
                    // call stays harmless if the literal is ever changed to lowercase.
                    lng_world = "TUR".ToUpper();
                    // The array keeps any spaces inside its literals exactly as written, since
                    // nothing here trims them. Its first and last entries are Berlin and Münster.
                    lng_world_city = new string[] { "Berlin", "Madrid", "Rom", "Paris", "Wien", "Bukarest", "Warszawa", "Hamburg", "Budapest", "Barcelona", "München", "Milano", "Prag", "Sofia", "Köln", "Napoli", "Stockholm", "Torino", "Marseille", "Amsterdam", "Zagreb", "Valencia", "Krakow", " Frankfurt", "Sevilla", "Łódź", "Palermo", "Zaragoza", "Athen", "Helsinki", "Wrocław", "Riga", "Rotterdam", "Stuttgart", "Düsseldorf", "København ", "Gøteborg", "Dortmund", "Essen", "Leipzig", "Genova", "Malaga", "Bremen", "Dublin", "Dresden", "Poznań", "Vilnius", "Hannover", "Haag", "Antwerpen", "Nürnberg", "Lyon", "Lissabon", "Duisburg", "Toulouse", "Gdańsk", "Murcia", "Tallinn", "Palma de Mallorca", "Bratislava", "Brno", "Szczecin", "Las Palmas", "Bologna", "Firenze", "Iasi", "Plovdiv", "Bochum", "Wuppertal", "Bydgoszcz", "Utrecht", "Bilbao", "Nice", "Lublin", "Varna", "Bielefeld", "Alicante", "Cordoba", "Bonn", "Cluj - Napoca", "Bari", "Timisoara", "Thessaloniki", "Münster" };
                    lng_ads_ok = "Annoncer fjernet";
                    lng_ads_nook = "Købsfejl";
                    lng_ads_wait = "Afventer Betaling";
                    // Twenty male names, added in order.
                    imieM.Add("William");
                    imieM.Add("Noah");
                    imieM.Add("Lucas");
                    imieM.Add("Emil");
                    imieM.Add("Oliver");
                    imieM.Add("Oscar");
                    imieM.Add("Victor");
                    imieM.Add("Malthe");
                    imieM.Add("Alfred");
                    imieM.Add("Carl");
                    imieM.Add("Frederik");
                    imieM.Add("Elias");
                    imieM.Add("Magnus");
                    imieM.Add("Valdemar");
                    imieM.Add("Villads");
                    imieM.Add("Alexander");
                    imieM.Add("Christian");
                    imieM.Add("August");
                    imieM.Add("Johan");
                    imieM.Add("Felix");

                    // Twenty female names, added in order, the same count as the male list in this
                    // case.
                    imieW.Add("Sofia");
                    imieW.Add("Freja");
                    imieW.Add("Ella");
                    imieW.Add("Alma");
                    imieW.Add("Anna");
                    imieW.Add("Emma");
                    imieW.Add("Laura");
                    imieW.Add("Clara");
                    imieW.Add("Ida");
                    imieW.Add("Isabella");
                    imieW.Add("Karla");
                    imieW.Add("Maja");
                    imieW.Add("Victoria");
                    imieW.Add("Alberte");
                    imieW.Add("Josefine");
                    imieW.Add("Sofie");
                    imieW.Add("Agnes");
                    imieW.Add("Liva");
                    imieW.Add("Olivia");
                    imieW.Add("Caroline");

                    // Ends the Danish case.
                    break;

                // German case.
                case "de":
                    // Twenty-one consonant characters, including ß. "777" gives 7 + 7 + 7 = 21.
                    GenerateKeyboard("BCDFGHJKLMNPQRSßTVWXZ", "777", 1);
                    // Nine vowel characters, including Ä, Ö and Ü. "54" gives 9.
                    GenerateKeyboard("AÄEIOÖUÜY", "54", 2);
                    // 21 + 9 + 1 = 31 characters, and "8887" gives 8 + 8 + 8 + 7 = 31.
                    GenerateKeyboard("AÄBCDEFGHIJKLMNOÖPQRSßTUÜVWXYZ<", "8887", 3);
                    // A single question with no '#', unlike the Polish and Czech values of this
                    // field.
                    lng_continue = @"Weiterspielen?";
                    lng_game_name = @"Rundes Vermögen";
                    lng_trening = @"AUSBILDUNG";
                    lng_turniej = @"TURNIERE";
                    // Contains ß inside an otherwise capitalised literal. The text is not passed
                    // through ToUpper, so the ß stays exactly as written.
                    lng_rywalizacja = @"HEIßER HÖRER";
                    lng_ok_button = @"Anmelden mit";
                    lng_cancel_button = @"ABBRECHEN";
                    lng_options = @"OPTIONEN";
                    lng_options_rateapp = "Bewerte uns";
                    lng_nick_change_button = "Nick ändern / avatar";
                    lng_avatar_change_button = "Avatar ändern";
                    lng_nick_change_popup = "NICK ANGEBEN";
                    lng_nick_change_exist = "NICK EXISTIERT BEREITS.";
                    lng_avatar_change_popup = "AVATAR WÄHLEN";
                    lng_avatar_change_woman = "FRAU";
                    lng_avatar_change_man = "MANN";
                    lng_iap_no_ads = "KEINE WERBUNG";

                    //gameroom
                    lng_gameroom_vowel_button = "VOKAL";
                    lng_gameroom_spin_button = "DREHEN";
                    lng_gameroom_no_consonants = "KEINE#KONSONANTEN";
                    lng_gameroom_solve_button = "LÖSEN";
                    lng_gameroom_choose_letter = "KONSONANT NENNEN";
                    lng_gameroom_buy_vowel = "VOKAL KAUFEN";
                    lng_gameroom_solve_panel = "WORT ERRATEN";
                    lng_gameroom_forward_button = "WEITER";
                    //no internet panel
                    lng_no_internet_panel = @"Keine Verbindung#mit dem Internet.";
                    //rateapp panel
                    lng_rateapp_panel = "WIE SPIELT";
                    lng_rateapp_panel_great_button_1 = "SUPER";
                    lng_rateapp_panel_great_button_2 = "BEWERTEN";
                    lng_rateapp_panel_nope_button = "SCHON MAL#BESSER GESPIELT";

                    // "TOUR" is already in capitals, so ToUpper leaves it as it is.
                    lng_world = "TOUR".ToUpper();
                    // Starts with Berlin and ends with Münster. Some entries carry spaces inside
                    // their quotes, and they are stored with those spaces.
                    lng_world_city = new string[] { "Berlin", "Madrid", "Rom", "Paris", "Wien", "Bukarest", "Warschau", "Hamburg", "Budapest", "Barcelona", "München", "Mailand", "Prag", "Sofia", "Köln", "Neapel", "Stockholm", "Turin", "Marseille", "Amsterdam", "Zagreb", "Valencia", "Krakau", " Frankfurt", "Sevilla", "Łódź", "Palermo", "Zaragoza", "Athen", "Helsinki", "Breslau", "Riga", "Rotterdam", "Stuttgart", "Düsseldorf", "Kopenhagen ", "Göteborg", "Dortmund", "Essen", "Leipzig", "Genua", "Málaga", "Bremen", "Dublin", "Dresden", "Posen", "Vilnius", "Hannover", " Den Haag", "Antwerpen", "Nürnberg", "Lyon", "Lissabon", "Duisburg", "Toulouse", "Danzig", "Murcia", "Tallinn", "Palma de Mallorca", "Bratislava", " Brno", "Stettin", "Las Palmas", "Bologna", "Florenz", "Iasi", "Plovdiv", "Bochum", "Wuppertal", "Bydgoszcz", "Utrecht", "Bilbao", "Nizza ", "Lublin", "Varna", "Bielefeld", "Alicante", "Cordoba", "Bonn", "Cluj-Napoca", "Bari", "Timisoara", "Thessaloniki", "Münster" };
                    lng_ads_ok = "Anzeigen entfernt";
                    lng_ads_nook = "Kauffehler";
                    lng_ads_wait = "Warten auf Zahlung";

                    // Twenty-four male names.
                    imieM.Add("Finn");
                    imieM.Add("Hans");
                    imieM.Add("Jannik");
                    imieM.Add("Jonas");
                    imieM.Add("Leon");
                    imieM.Add("Luca");
                    imieM.Add("Lukas");
                    imieM.Add("Niklas");
                    imieM.Add("Tim");
                    imieM.Add("Tom");
                    imieM.Add("Alexander");
                    imieM.Add("Christian");
                    imieM.Add("Daniel");
                    imieM.Add("Dennis");
                    imieM.Add("Martin");
                    imieM.Add("Michael");
                    imieM.Add("Sebastian");
                    imieM.Add("Steffen");
                    imieM.Add("Thomas");
                    imieM.Add("Klaus");
                    imieM.Add("Frank");
                    imieM.Add("Peter");
                    imieM.Add("Uwe");
                    imieM.Add("Udo");

                    // Twenty-three female names. One name is added twice, and ArrayList stores
                    // both copies, so both count in Count.
                    imieW.Add("Anja");
                    imieW.Add("Christina");
                    imieW.Add("Julia");
                    imieW.Add("Katrin");
                    imieW.Add("Melanie");
                    imieW.Add("Nadine");
                    imieW.Add("Nicole");
                    imieW.Add("Sabrina");
                    imieW.Add("Sandra");
                    imieW.Add("Stefanie");
                    imieW.Add("Hannah");
                    imieW.Add("Julia");
                    imieW.Add("Lara");
                    imieW.Add("Laura");
                    imieW.Add("Lea");
                    imieW.Add("Lena");
                    imieW.Add("Lisa");
                    imieW.Add("Michelle");
                    imieW.Add("Sarah");
                    imieW.Add("Angelika");
                    imieW.Add("Andrea");
                    imieW.Add("Jasmine");
                    imieW.Add("Petra");

                    // Ends the German case.
                    break;

                // Greek case.
                case "el":
                    // Seventeen consonant characters. "665" gives 6 + 6 + 5 = 17.
                    GenerateKeyboard("BΓΔZΘKΛMNΞΠPΣTΦXΨ", "665", 1);
                    // Seven vowel characters. "43" gives 4 + 3 = 7.
                    GenerateKeyboard("AEHIOYΩ", "43", 2);
                    // 17 + 7 + 1 = 25 characters, and "7666" gives 7 + 6 + 6 + 6 = 25.
                    GenerateKeyboard("ABΓΔEZHΘIKΛMNΞOΠPΣTYΦXΨΩ<", "7666", 3);
                    lng_continue = @"Συνέχιση του#παιχνιδιού;";
                    lng_game_name = @"Στρογγυλή περιουσία";
                    lng_trening = @"ΕΚΠΑΙΔΕΥΣΗ";
                    lng_turniej = @"ΤΟΥΡΝΟΥΑ";
                    lng_rywalizacja = @"ΚΑΥΤΟ ΤΗΛΕΦΩΝΟ";
                    // A two-part value joined by '#', in capitals as written.
                    lng_ok_button = @"ΣΥΝΔΕΣΗ#ΜΕ ΤΟ";
                    lng_cancel_button = @"ΑΚΥΡΩΣΗ";
                    lng_options = @"ΡΥΘΜΙΣΕΙΣ";
                    lng_options_rateapp = "Αξιολόγησέ μας";
                    lng_nick_change_button = "Αλλαγή ψευδωνύμου / avatar";
                    lng_avatar_change_button = "Αλλαγή avatar";
                    lng_nick_change_popup = "ΕΙΣΑΓΩΓΗ ΨΕΥΔΩΝΥΜΟΥ";
                    lng_nick_change_exist = "ΑΥΤΟ ΤΟ ΨΕΥΔΩΝΥΜΟ ΥΠΑΡΧΕΙ ΗΔΗ.";
                    lng_avatar_change_popup = "ΕΠΕΛΕΞΕ ΕΝΑ AVATAR";
                    lng_avatar_change_woman = "ΓΥΝΑΙΚΑ";
                    lng_avatar_change_man = "ΑΝΤΡΑΣ";
                    lng_iap_no_ads = "ΧΩΡΙΣ ΔΙΑΦΗΜΙΣΕΙΣ";

                    //gameroom
                    lng_gameroom_vowel_button = "ΦΩΝΗΕΝ";
                    lng_gameroom_spin_button = "ΓΥΡΙΣΕ";
                    lng_gameroom_no_consonants = "ΑΠΟΥΣΙΑ#ΣΥΜΦΩΝΩΝ";
                    lng_gameroom_solve_button = "ΕΠΙΛΥΣΗ";
                    lng_gameroom_choose_letter = "ΕΠΙΛΟΓΗ ΣΥΜΦΩΝΟΥ";
                    lng_gameroom_buy_vowel = "ΑΓΟΡΑ ΦΩΝΗΕΝΤΟΣ";
                    lng_gameroom_solve_panel = "ΕΠΙΛΥΣΗ ΦΡΑΣΗΣ";
                    lng_gameroom_forward_button = "ΕΠΟΜΕΝΟ";

                    //no internet panel
                    lng_no_internet_panel = @"Δεν υπάρχει σύνδεση#στο διαδίκτυο.";

                    //rateapp panel
                    lng_rateapp_panel = "ΣΟΥ ΑΡΕΣΕΙ";
                    lng_rateapp_panel_great_button_1 = "ΤΕΛΕΙΟ";
                    lng_rateapp_panel_great_button_2 = "ΑΞΙΟΛΟΓΗΣΗ";
                    lng_rateapp_panel_nope_button = "ΟΧΙ#ΤΟΣΟ";

                    // "περιοδεία".ToUpper() is converted under the current culture. Accented
                    // lowercase Greek letters map to their uppercase forms according to that
                    // culture's rules, so the exact capitals depend on the device setting.
                    lng_world = "περιοδεία".ToUpper();
                    // Starts with Βερολίνο and ends with Μούνστερ. Some entries in this array are
                    // written in Latin script, and they are stored exactly as typed.
                    lng_world_city = new string[] { @"Βερολίνο", "Μαδρίτη", "Ρώμη", "Παρίσι", "Βιέννη", "Βουκουρέστι", "Βαρσοβία", "Αμβούργο", "Βουδαπέστη", "Βαρκελώνη", "Μόναχο", "Μιλάνο", "Πράγα", "Σόφια", "Κολωνία", "Νάπολη", "Στοκχόλμη", "Τορίνο", "Μασσαλία", "Άμστερνταμ", "Ζάγκρεμπ", "Βαλένθια", "Κρακοβία", "Φρανκφούρτη", "Σεβίλλη", "Łódź", "Παλέρμο", "Σαραγόσα", "Αθήνα", "Ελσίνκι", "Βρότσλαβ", "Ρίγα", "Ρότερνταμ", "Στουτγάρδη", "Ντίσελντορφ", "Κοπεγχάγη", "Γκέτεμποργκ", "Ντόρτμουντ", "Έσσεν", "Λειψία", "Γένοβα", "Μάλαγκα", "Βρέμη", "Δουβλίνο", "Δρέσδη", "Πόζναν", "Βίλνιους", "Ανόβερο", "Η Χάγη", "Αμβέρσα", "Νυρεμβέργη", "Λυών", "Λισαβόνα", "Duisburg", "Τουλούζη", "Gdańsk", "Murcia", "Tallinn", "Palma de Mallorca", "Bratislava", "Μπρνο", "Στσετσιν", "Λας Πάλμας", "Μπολόνια", "Φλωρεντία", "Ιάσι", "Πλόβντιβ", "Μπόχουμ", "Βούπερταλ", "Μπίντγκος", "Ουτρέχτη", "Μπιλμπάο", "Νίκαια", "Λούμπλιν", "Βάρνα", "Μπίελεφελντ", "Αλικάντε", "Κόρδοβα", "Βόννη", "Κλουζ - Ναπόκα", "Μπάρι", "Τιμισοάρα", "Θεσσαλονίκη", "Μούνστερ" };

                    // The success and waiting messages both contain '#', and the failure message
                    // does not.
                    lng_ads_ok = "Οι διαφημίσεις#καταργήθηκαν";
                    lng_ads_nook = "Σφάλμα αγοράς";
                    lng_ads_wait = "Εν αναμονή#πληρωμής";

                    // Twenty-three male names.
                    imieM.Add("Αναργυροσ");
                    imieM.Add("Αχαιοσ");
                    imieM.Add("Βουκολοσ");
                    imieM.Add("Γανυμηδησ");
                    imieM.Add("Δαμασοσ");
                    imieM.Add("Ευβουλοσ");
                    imieM.Add("Εργινοσ");
                    imieM.Add("Ευμενησ");
                    imieM.Add("Ξενοφαντοσ");
                    imieM.Add("Μιμασ");
                    imieM.Add("Μεντωρ");
                    imieM.Add("Λαοδαμασ");
                    imieM.Add("Κλυτιοσ");
                    imieM.Add("Κοτυσ");
                    imieM.Add("Κεφαλοσ");
                    imieM.Add("Ικαριοσ");
                    imieM.Add("Θεαιτητοσ");
                    imieM.Add("Σαραντησ");
                    imieM.Add("Σταμοσ");
                    imieM.Add("Τομαζοσ");
                    imieM.Add("Φαιδιμοσ");
                    imieM.Add("Ηλιασ");
                    imieM.Add("Ευαιων");

                    // Twenty-two female names.
                    imieW.Add("Αλυσσα");
                    imieW.Add("Αργεντω");
                    imieW.Add("Αργεντινα");
                    imieW.Add("Βανεσα");
                    imieW.Add("Γεωργια");
                    imieW.Add("Δηλια");
                    imieW.Add("Διαλεχτη");
                    imieW.Add("Διατσεντα");
                    imieW.Add("Ελενη");
                    imieW.Add("Ειρηνη");
                    imieW.Add("Ζουμπουλια");
                    imieW.Add("Ηρω");
                    imieW.Add("Θωμαη");
                    imieW.Add("Μπια");
                    imieW.Add("Κικη");
                    imieW.Add("Καρολινα");
                    imieW.Add("Οφηλια");
                    imieW.Add("Πουλουδια");
                    imieW.Add("Ρουλα");
                    imieW.Add("Ρια");
                    imieW.Add("Σιλβανα");
                    imieW.Add("Τσαμπικα");

                    // Ends the Greek case.
                    break;

                // English case.
                case "en":
                    // Twenty consonant characters. "776" gives 20, the same split as in the Danish
                    // case.
                    GenerateKeyboard("BCDFGHJKLMNPQRSTVWXZ", "776", 1);
                    // Six vowel characters, with Y counted among them. "33" gives 3 + 3 = 6.
                    GenerateKeyboard("AEIOUY", "33", 2);
                    // 26 letters plus '<' make 27 characters, and "8766" gives 8 + 7 + 6 + 6 = 27.
                    GenerateKeyboard("ABCDEFGHIJKLMNOPQRSTUVWXYZ<", "8766", 3);
                    lng_continue = @"Continue game?";
                    lng_game_name = @"Round Fortune";
                    lng_trening = @"TRAINING";
                    lng_turniej = @"TOURNAMENTS";
                    lng_rywalizacja = @"HOT PHONE";
                    // A phrase rather than a single word. No '#' appears in it.
                    lng_ok_button = @"Log in with";
                    lng_cancel_button = @"CANCEL";
                    lng_options = @"SETTINGS";
                    lng_options_rateapp = "Rate us";
                    lng_nick_change_button = "Change your nickname / avatar";
                    lng_avatar_change_button = "Change your avatar";
                    lng_nick_change_popup = "ENTER YOUR NICKNAME";
                    lng_nick_change_exist = "THAT NICKNAME ALREADY EXISTS.";
                    lng_avatar_change_popup = "SELECT YOUR AVATAR";
                    lng_avatar_change_woman = "FEMALE";
                    lng_avatar_change_man = "MALE";
                    lng_iap_no_ads = "NO ADS";
                    //gameroom
                    lng_gameroom_vowel_button = "VOWEL";
                    lng_gameroom_spin_button = "SPIN";
                    lng_gameroom_no_consonants = "NO#CONSONANTS";
                    lng_gameroom_solve_button = "SOLVE";
                    lng_gameroom_choose_letter = "CHOOSE A LETTER";
                    lng_gameroom_buy_vowel = "BUY A VOWEL";
                    // Holds the same text as lng_gameroom_solve_button. The two are still separate
                    // fields and can be changed independently.
                    lng_gameroom_solve_panel = "SOLVE";
                    lng_gameroom_forward_button = "FORWARD";
                    //no internet panel
                    lng_no_internet_panel = @"No connection#with the Internet.";
                    //rateapp panel
                    lng_rateapp_panel = "HOW IS";
                    lng_rateapp_panel_great_button_1 = "AWESOME!";
                    lng_rateapp_panel_great_button_2 = "I'LL RATE IT!";
                    // A two-part answer joined by '#'.
                    lng_rateapp_panel_nope_button = "FINE...#I GUESS.";

                    // "TOUR" is already in capitals, so ToUpper returns the same text.
                    lng_world = "TOUR".ToUpper();
                    // Begins with Berlin and ends with Münster. Entries are stored as typed,
                    // including any surrounding spaces.
                    lng_world_city = new string[] { @"Berlin", "Madrid", "Rome", "Paris", "Vienna", "Bucharest", "Warsaw", "Hamburg", "Budapest", "Barcelona", "Munich", "Milan", "Prague", "Sofia", "Cologne", "Naples", "Stockholm", "Turin", "Marseille", "Amsterdam", "Zagreb", "Valencia", "Krakow", " Frankfurt", "Seville", "Łódź", "Palermo", "Zaragoza", "Athens", "Helsinki", "Wrocław", "Riga", "Rotterdam", "Stuttgart", "Düsseldorf", "Copenhagen", "Gothenburg", "Dortmund", "Essen", "Leipzig", "Genoa", "Malaga", "Bremen", "Dublin", "Dresden", "Poznań", "Vilnius", "Hannover", " The Hague", "Antwerp", "Nuremberg", "Lyon", "Lisbon", "Duisburg", "Toulouse", "Gdańsk", "Murcia", "Tallinn", "Palma de Mallorca", "Bratislava", " Brno", "Szczecin", "Las Palmas", "Bologna", "Florence", "Iasi", "Plovdiv", "Bochum", "Wuppertal", "Bydgoszcz", "Utrecht", "Bilbao", "Nice ", "Lublin", "Varna", "Bielefeld", "Alicante", "Cordoba", "Bonn", "Cluj-Napoca", "Bari", "Timisoara", "Thessaloniki", "Münster" };
                    lng_ads_ok = "Ads removed";
                    lng_ads_nook = "Purchase error";
                    lng_ads_wait = "Pending payment";

                    // Twenty-three male names.
                    imieM.Add("John");
                    imieM.Add("Joe");
                    imieM.Add("Jacob");
                    imieM.Add("Alan");
                    imieM.Add("Tim");
                    imieM.Add("Steve");
                    imieM.Add("Mark");
                    imieM.Add("Frank");
                    imieM.Add("Matt");
                    imieM.Add("Adam");
                    imieM.Add("Paul");
                    imieM.Add("Jake");
                    imieM.Add("Ed");
                    imieM.Add("Al");
                    imieM.Add("Marshall");
                    imieM.Add("Barney");
                    imieM.Add("Ted");
                    imieM.Add("Donald");
                    imieM.Add("Barack");
                    imieM.Add("George");
                    imieM.Add("Bill");
                    imieM.Add("Linus");
                    imieM.Add("Sheldon");

                    // Twenty-three female names.
                    imieW.Add("Jeniffer");
                    imieW.Add("Hannah");
                    imieW.Add("Whitney");
                    imieW.Add("Eva");
                    imieW.Add("Joanna");
                    imieW.Add("Sarah");
                    imieW.Add("Britney");
                    imieW.Add("Lily");
                    imieW.Add("Mia");
                    imieW.Add("Lisa");
                    imieW.Add("Jasmine");
                    imieW.Add("Daisy");
                    imieW.Add("Betty");
                    imieW.Add("Peggy");
                    imieW.Add("Adele");
                    imieW.Add("Susan");
                    imieW.Add("Megan");
                    imieW.Add("Natalie");
                    imieW.Add("Zoey");
                    imieW.Add("Jessica");
                    imieW.Add("Oprah");
                    imieW.Add("Jane");
                    imieW.Add("Julie");

                    // Ends the English case.
                    break;

                // Spanish case.
                case "es":
                    // Twenty-two consonant characters, including Ñ. "877" gives 8 + 7 + 7 = 22.
                    GenerateKeyboard("BCDFGHJKLMNÑPQRSTVWXYZ", "877", 1);
                    // Eleven vowel characters, with the accented forms and Ü. "65" gives 6 + 5 =
                    // 11.
                    GenerateKeyboard("AÁEÉIÍOÓUÚÜ", "65", 2);
                    // 22 + 11 + 1 = 34 characters, and "9988" gives 9 + 9 + 8 + 8 = 34.
                    GenerateKeyboard("AÁBCDEÉFGHIÍJKLMNÑOÓPQRSTUÚÜVWXYZ<", "9988", 3);
                    // The opening ¿ is stored as part of the literal.
                    lng_continue = @"¿Continua el juego?";
                    lng_game_name = @"Rortuna redonda";
                    lng_trening = @"CAPACITACIÓN";
                    lng_turniej = @"TORNEOS";
                    lng_rywalizacja = @"TELÉFONO CALIENTE";
                    lng_ok_button = @"Entrar con";
                    lng_cancel_button = @"ANULAR";
                    lng_options = @"OPCIONES";
                    lng_options_rateapp = "Valóranos";
                    lng_nick_change_button = "Cambiar alias / avatar";
                    lng_avatar_change_button = "Cambiar avatar";
                    lng_nick_change_popup = "INTRODUCE TU ALIAS";
                    lng_nick_change_exist = "ESTE ALIAS YA EXISTE";
                    lng_avatar_change_popup = "ELIGE TU AVATAR";
                    lng_avatar_change_woman = "MUJER";
                    lng_avatar_change_man = "HOMBRE";
                    lng_iap_no_ads = "SIN ANUNCIOS";

                    //gameroom
                    lng_gameroom_vowel_button = "VOCAL";
                    lng_gameroom_spin_button = "GIRAR";
                    // This value holds two '#' characters, so it has three parts where most others
                    // have two.
                    lng_gameroom_no_consonants = "NO#HAY#CONSONANTES";
                    lng_gameroom_solve_button = "SOLUCIÓN";
                    lng_gameroom_choose_letter = "DI UNA CONSONANTE";
                    lng_gameroom_buy_vowel = "COMPRA UNA VOCAL";
                    lng_gameroom_solve_panel = "AVERIGUA LA PALABRA";
                    lng_gameroom_forward_button = "SIGUIENTE";
                    //no internet panel
                    lng_no_internet_panel = @"No hay conexión#con internet.";
                    //rateapp panel
                    lng_rateapp_panel = "¿CÓMO VA";
                    lng_rateapp_panel_great_button_1 = "EXCELENTE";
                    lng_rateapp_panel_great_button_2 = "VALORAR";
                    lng_rateapp_panel_nope_button = "PODRÍA SER#MEJOR";

                    // "recorrido" is upper-cased at run time to "RECORRIDO".
                    lng_world = "recorrido".ToUpper();
                    // Begins with Berlín and ends with Münster, kept exactly as typed.
                    lng_world_city = new string[] { @"Berlín", "Madrid", "Roma", "París", "Viena", "Bucarest", "Varsovia", "Hamburgo", "Budapest", "Barcelona", "Munich", "Milán", "Praga ", "Sofia", "Colonia", "Nápoles", "Estocolmo", "Turín", "Marsella", "Amsterdam", "Zagreb", "Valencia", "Cracovia", "Frankfurt", "Sevilla", "Łódź", "Palermo", "Zaragoza", "Atenas", "Helsinki", "Breslavia", "Riga", "Rotterdam", "Stuttgart", "Düsseldorf", "Copenhague", "Gotemburgo", "Dortmund ", "Essen", "Leipzig", "Génova", "Málaga", "Bremen", "Dublín", "Dresde", "Poznań", "Vilnius", "Hannover", "La Haya", "Amberes", "Nuremberg", "Lyon", "Lisboa", "Duisburg", "Toulouse", "Gdańsk", "Murcia", "Tallinn", "Palma de Mallorca", "Bratislava", "Brno", "Szczecin", "Las Palmas", "Bolonia", "Florencia", "Iasi", "Plovdiv", "Bochum", "Wuppertal", "Bydgoszcz", "Utrecht", "Bilbao", "Niza", "Lublin", " Varna", "Bielefeld", "Alicante", "Córdoba", "Bonn", "Cluj-Napoca", "Bari", "Timisoara", "Salónica", "Münster" };
                    lng_ads_ok = "Anuncios eliminados";
                    lng_ads_nook = "Error de compra";
                    lng_ads_wait = "En espera de pago";

                    // Twenty-six male names. One of them is added twice, and both copies stay in
                    // the list.
                    imieM.Add("José");
                    imieM.Add("Juan");
                    imieM.Add("Luis");
                    imieM.Add("Francisco");
                    imieM.Add("Jesús");
                    imieM.Add("Antonio");
                    imieM.Add("Alejandro");
                    imieM.Add("Pedro");
                    imieM.Add("Manuel");
                    imieM.Add("Ricardo");
                    imieM.Add("Daniel");
                    imieM.Add("Fernando");
                    imieM.Add("Jorge");
                    imieM.Add("Roberto");
                    imieM.Add("Carlos");
                    imieM.Add("Eduardo");
                    imieM.Add("Javier");
                    imieM.Add("Miguel");
                    imieM.Add("Martín");
                    imieM.Add("Rafael");
                    imieM.Add("Raúl");
                    imieM.Add("Arturo");
                    imieM.Add("David");
                    imieM.Add("Gerardo");
                    imieM.Add("Manuel");
                    imieM.Add("Leo");

                    // Twenty-three female names.
                    imieW.Add("María");
                    imieW.Add("Juana");
                    imieW.Add("Margarita");
                    imieW.Add("Verónica");
                    imieW.Add("Elizabeth");
                    imieW.Add("Alejandra");
                    imieW.Add("Leticia");
                    imieW.Add("Elena");
                    imieW.Add("Gabriela");
                    imieW.Add("Patricia");
                    imieW.Add("Josefina");
                    imieW.Add("Rosa");
                    imieW.Add("Alicia");
                    imieW.Add("Teresa");
                    imieW.Add("Francisca");
                    imieW.Add("Adriana");
                    imieW.Add("Yolanda");
                    imieW.Add("Martha");
                    imieW.Add("Isabel");
                    imieW.Add("Silvia");
                    imieW.Add("Gloria");
                    imieW.Add("Araceli");
                    imieW.Add("Luisa");

                    // Ends the Spanish case.
                    break;

                // Finnish case.
                case "fi":
                    // Eighteen consonant characters. "666" gives 6 + 6 + 6 = 18.
                    GenerateKeyboard("BCDFGHJKLMNPRSTVWZ", "666", 1);
                    // Nine vowel characters. "54" gives 9.
                    GenerateKeyboard("AÄÃEIOÖUY", "54", 2);
                    // 18 + 9 + 1 = 28 characters, and "8776" gives 8 + 7 + 7 + 6 = 28.
                    GenerateKeyboard("AÄÃBCDEFGHIJKLMNOÖPRSTUVWYZ<", "8776", 3);
                    lng_continue = @"Jatketaanko peliä?";
                    lng_game_name = @"Pyöreä omaisuus";
                    lng_trening = @"KOULUTUS";
                    lng_turniej = @"TURNAUKSET";
                    lng_rywalizacja = @"KUUMA LINJA";
                    // Two parts joined by '#'.
                    lng_ok_button = @"Kirjautumaan#sisään";
                    lng_cancel_button = @"PERUUTA";
                    lng_options = @"ASETUKSET";
                    lng_options_rateapp = "Arvostele meidät";
                    lng_nick_change_button = "Vaihda lempinimi / avatar";
                    lng_avatar_change_button = "Vaihda avatar";
                    lng_nick_change_popup = "ANNA LEMPINIMI";
                    lng_nick_change_exist = "TÄMÄ LEMPINIMI ON JO OLEMASSA.";
                    lng_avatar_change_popup = "VALITSE ROOLIHAHMOSI";
                    lng_avatar_change_woman = "NAINEN";
                    lng_avatar_change_man = "MIES";
                    lng_iap_no_ads = "EI MAINOKSIA";
                    //gameroom
                    lng_gameroom_vowel_button = "VOKAALI";
                    lng_gameroom_spin_button = "KÄÄNNÄ";
                    lng_gameroom_no_consonants = "EI#KONSONANTTEJA";
                    lng_gameroom_solve_button = "RATKAISE";
                    lng_gameroom_choose_letter = "ANNA KONSONANTTI";
                    lng_gameroom_buy_vowel = "OSTA VOKAALI";
                    lng_gameroom_solve_panel = "ARVAA SALASANA";
                    lng_gameroom_forward_button = "JATKA";
                    //no internet panel
                    lng_no_internet_panel = @"Ei yhteyttä#verkkoon.";
                    //rateapp panel
                    lng_rateapp_panel = "MITEN PELINNE";
                    lng_rateapp_panel_great_button_1 = "MAINIOSTI";
                    lng_rateapp_panel_great_button_2 = "ARVIONI";
                    lng_rateapp_panel_nope_button = "OLISI VOINUT#OLLA PAREMPI";

                    // "kiertue" becomes "KIERTUE" through ToUpper.
                    lng_world = "kiertue".ToUpper();
                    // Begins with Berliini and ends with Münster.
                    lng_world_city = new string[] { "Berliini", "Madrid", "Rooma", "Pariisi", "Wien", "Bukarest", "Varsova", "Hamburg", "Budapest", "Barcelona", "München", "Milano", "Praha", "Sofia", "Köln", "Napoli", "Tukholma", "Torino", "Marseille", "Amsterdam", "Zagreb", "Valencia", "Krakova", "Frankfurt", "Sevilla", "Łódź", "Palermo", "Zaragoza", "Ateena", "Helsinki", "Wrocław", "Riika", "Rotterdam", "Stuttgart", "Düsseldorf", "Kööpenhamina", "Göteborg", "Dortmund", "Essen", "Leipzig", "Genova", "Malaga", "Bremen", "Dublin", "Dresden", "Poznań", "Vilnius", "Hannover", "Hag", "Antwerpen", "Nürnberg", "Lyon", "Lissabon", "Duisburg", "Toulouse", "Gdańsk", "Murcia", "Tallinna", "Palma de Mallorca", "Bratislava", "Brno", "Szczecin", "Las Palmas", "Bologna", "Firenze", "Iasi", "Plovdiv", "Bochum", "Wuppertal", "Bydgoszcz", "Utrecht", "Bilbao", "Nizza", "Lublin", "Varna", "Bielefeld", "Alicante", "Cordoba", "Bonn", "Cluj-Napoca", "Bari", "Timisoara", "Thessaloniki", "Münster" };
                    lng_ads_ok = "Mainokset poistettu";
                    lng_ads_nook = "Ostovirhe";
                    lng_ads_wait = "Odotetaan maksua";

                    // Twenty-three male names.
                    imieM.Add("Twain");
                    imieM.Add("Aku");
                    imieM.Add("Armo");
                    imieM.Add("Jere");
                    imieM.Add("Tapio");
                    imieM.Add("Kauko");
                    imieM.Add("Aapo");
                    imieM.Add("Aaro");
                    imieM.Add("Aatami");
                    imieM.Add("Aatto");
                    imieM.Add("Aimo");
                    imieM.Add("Eero");
                    imieM.Add("Elias");
                    imieM.Add("Hanes");
                    imieM.Add("Henri");
                    imieM.Add("Jari");
                    imieM.Add("Jeremias");
                    imieM.Add("Jussi");
                    imieM.Add("Kaapo");
                    imieM.Add("Kai");
                    imieM.Add("Kalle");
                    imieM.Add("Kari");
                    imieM.Add("Kyösti");

                    // Twenty-three female names.
                    imieW.Add("Leena");
                    imieW.Add("Ansa");
                    imieW.Add("Inari");
                    imieW.Add("Anneli");
                    imieW.Add("Milla");
                    imieW.Add("Inka");
                    imieW.Add("Katja");
                    imieW.Add("Sanna");
                    imieW.Add("Marja");
                    imieW.Add("Aada");
                    imieW.Add("Aallotar");
                    imieW.Add("Aina");
                    imieW.Add("Aino");
                    imieW.Add("Aleksandra");
                    imieW.Add("Annikki");
                    imieW.Add("Eeva");
                    imieW.Add("Essi");
                    imieW.Add("Hanna");
                    imieW.Add("Ilma");
                    imieW.Add("Ilona");
                    imieW.Add("Jemina");
                    imieW.Add("Jenni");
                    imieW.Add("Jonna");

                    // Ends the Finnish case.
                    break;

                // Croatian case.
                case "hr":
                    // Twenty-six characters, and three of them are digits (1, 2 and 3).
                    // GenerateKeyboard receives these exactly like any other character in the
                    // string. "899" gives 8 + 9 + 9 = 26.
                    GenerateKeyboard("BCČĆD1ĐFGHJKL2MN3PRSŠTVWZŽ", "899", 1);
                    // The same six vowel characters and the same "33" layout as the English case.
                    GenerateKeyboard("AEIOUY", "33", 2);
                    // 26 + 6 + 1 = 33 characters, digits included, and "78774" gives 7 + 8 + 7 + 7
                    // + 4 = 33.
                    GenerateKeyboard("ABCČĆD1ĐEFGHIJKL2MN3OPRSŠTUVWYZŽ<", "78774", 3);
                    lng_continue = @"Nastaviti igru?";
                    lng_game_name = @"Okruglo bogatstvo";
                    lng_trening = @"TRENING";
                    lng_turniej = @"TURNIRI";
                    lng_rywalizacja = @"VRUĆI TELEFON";
                    // A single phrase with no '#'.
                    lng_ok_button = @"Prijavite se s";
                    lng_cancel_button = @"NAZAD";
                    lng_options = @"POSTAVKE";
                    lng_options_rateapp = "Ocijenite nas";
                    lng_nick_change_button = "Promijenite korisničko ime / avatar";
                    lng_avatar_change_button = "Promijenite avatar";
                    lng_nick_change_popup = "DAJTE KORISNIČKO IME";
                    lng_nick_change_exist = "TAKVO KORISNIČKO IME VEĆ POSTOJI.";
                    lng_avatar_change_popup = "ODABERITE SVOJ AVATAR";
                    lng_avatar_change_woman = "ŽENA";
                    lng_avatar_change_man = "MUŠKARAC";
                    lng_iap_no_ads = "BEZ OGLAŠAVANJA";
                    //gameroom
                    lng_gameroom_vowel_button = "SAMOGLASNIK";
                    lng_gameroom_spin_button = "ZAVRTITE";
                    lng_gameroom_no_consonants = "NEMA#SUGLASNIKA";
                    lng_gameroom_solve_button = "RIJEŠITE";
                    lng_gameroom_choose_letter = "DODAJTE SUGLASNIK";
                    lng_gameroom_buy_vowel = "KUPITE SAMOGLASNIK";
                    lng_gameroom_solve_panel = "POGODITE SLAGALICU";
                    lng_gameroom_forward_button = "DALJE";
                    //no internet panel
                    lng_no_internet_panel = @"Niste povezani#s internetom.";
                    //rateapp panel
                    lng_rateapp_panel = "KAKO VAM";
                    lng_rateapp_panel_great_button_1 = "IZVRSNO";
                    lng_rateapp_panel_great_button_2 = "OCJENJUJEM";
                    lng_rateapp_panel_nope_button = "BILO JE I#BOLJE";

                    // "turneja" becomes "TURNEJA".
                    lng_world = "turneja".ToUpper();
                    // Begins with Berlin and ends with Münster.
                    lng_world_city = new string[] { "Berlin", "Madrid", "Rim", "Pariz", "Beč", "Bukurešt", "Varšava", "Hamburg", "Budimpešta", "Barcelona", "München", "Milano", "Prag", "Sofija", "Keln", "Napulj", "Stockholm", "Torino", "Marseille", "Amsterdam", "Zagreb", "Valencija", "Krakov", "Frankfurt", "Sevilla", "Łódź", "Palermo", "Zaragoza", "Atena", "Helsinki", "Wrocław", "Riga", "Rotterdam", "Stuttgart", "Düsseldorf", "Kopenhagen", "Göteborg", "Dortmund", "Essen", "Leipzig", "Genova", "Malaga", "Bremen", "Dublin", "Dresden", "Poznań", "Vilnius", "Hannover", "Hag", "Antwerpen", "Nürnberg", "Lyon", "Lisabon", "Duisburg", "Toulouse", "Gdanjsk", "Murcia", "Tallinn", "Palma de Mallorca", "Bratislava", "Brno", "Szczecin", "Las Palmas", "Bologna", "Firenca", "Iasi", "Plovdiv", "Bochum", "Wuppertal", "Bydgoszcz", "Utrecht", "Bilbao", "Nica", "Lublin", " Varna", "Bielefeld", "Alicante", "Cordoba", "Bonn", "Cluj-Napoca", "Bari", "Temišvar", "Solun", "Münster" };
                    lng_ads_ok = "Oglasi uklonjeni";
                    lng_ads_nook = "Greška pri kupnji";
                    lng_ads_wait = "Čeka se isplata";

                    // Twenty-three male names.
                    imieM.Add("Marko");
                    imieM.Add("Martin");
                    imieM.Add("Tomislav");
                    imieM.Add("Srećko");
                    imieM.Add("Vedran");
                    imieM.Add("Ivan");
                    imieM.Add("Josip");
                    imieM.Add("Luka");
                    imieM.Add("Pavao");
                    imieM.Add("Petar");
                    imieM.Add("Davor");
                    imieM.Add("Hrvoje");
                    imieM.Add("Krešimir");
                    imieM.Add("Neven");
                    imieM.Add("Zoran");
                    imieM.Add("Zrinko");
                    imieM.Add("Nikola");
                    imieM.Add("Zdravko");
                    imieM.Add("Nedo");
                    imieM.Add("Zdenko");
                    imieM.Add("Ante");
                    imieM.Add("Stipe");
                    imieM.Add("Željko");

                    // Twenty-three female names. One is added twice, and the duplicate is kept as
                    // a separate entry.
                    imieW.Add("Irma");
                    imieW.Add("Katarina");
                    imieW.Add("Lucija");
                    imieW.Add("Violeta");
                    imieW.Add("Divna");
                    imieW.Add("Mila");
                    imieW.Add("Mirna");
                    imieW.Add("Sretna");
                    imieW.Add("Vedrana");
                    imieW.Add("Vesela");
                    imieW.Add("Vjera");
                    imieW.Add("Marija");
                    imieW.Add("Borjana");
                    imieW.Add("Draga");
                    imieW.Add("Ljerka");
                    imieW.Add("Mila");
                    imieW.Add("Gerla");
                    imieW.Add("Eni");
                    imieW.Add("Ivona");
                    imieW.Add("Jasna");
                    imieW.Add("Suzana");
                    imieW.Add("Jelena");
                    imieW.Add("Sanja");

                    // Ends the Croatian case.
                    break;

                // Hungarian case.
                case "hu":
                    // Nineteen consonant characters. "766" gives 7 + 6 + 6 = 19.
                    GenerateKeyboard("BCDFGHJKLMNPRSTVWXZ", "766", 1);
                    // Fifteen vowel characters, including the double-acute Ő and Ű. The layout
                    // uses three digits here: 6 + 5 + 4 = 15.
                    GenerateKeyboard("AÁEÉIÍOÓÖŐUÚÜŰY", "654", 2);
                    // 19 + 15 + 1 = 35 characters, and "88784" gives 8 + 8 + 7 + 8 + 4 = 35.
                    GenerateKeyboard("AÁBCDEÉFGHIÍJKLMNOÓÖŐPRSTUÚÜŰVWXYZ<", "88784", 3);
                    lng_continue = @"Folytatni#a játékot?";
                    lng_game_name = @"Kerek vagyon";
                    lng_trening = @"KIKÉPZÉS";
                    lng_turniej = @"TORNÁK";
                    lng_rywalizacja = @"FORRÓ TELEFON";
                    // The literal ends with a space, and that space is kept in the value.
                    lng_ok_button = @"Jelentkezz be ";
                    lng_cancel_button = @"VISSZAVONÁS";
                    lng_options = @"OPCIÓK";
                    lng_options_rateapp = "Értékelj minket";
                    lng_nick_change_button = "Login módosítása / avatar";
                    lng_avatar_change_button = "Avatar módosítása";
                    lng_nick_change_popup = "LOGIN MEGADÁSA";
                    lng_nick_change_exist = "MÁR LÉTEZŐ LOGIN.";
                    lng_avatar_change_popup = "VÁLASSZ AVATART";
                    lng_avatar_change_woman = "NŐ";
                    lng_avatar_change_man = "FÉRFI";
                    lng_iap_no_ads = "REKLÁMMENTES";
                    //gameroom
                    lng_gameroom_vowel_button = "MAGÁNHANGZÓ";
                    lng_gameroom_spin_button = "FORGASS";
                    lng_gameroom_no_consonants = "NINCS#MÁSSALHANGZÓ";
                    lng_gameroom_solve_button = "MEGOLDÁS";
                    lng_gameroom_choose_letter = "ADJ MEG EGY MÁSSALHANGZÓT";
                    lng_gameroom_buy_vowel = "VÁSÁROLJ MAGÁNHANGZÓT";
                    lng_gameroom_solve_panel = "TALÁLD KI A SZÓT";
                    lng_gameroom_forward_button = "TOVÁBB";
                    //no internet panel
                    lng_no_internet_panel = @"Nincs internet#kapcsolat.";
                    //rateapp panel
                    lng_rateapp_panel = "HOGY MEGY";
                    lng_rateapp_panel_great_button_1 = "NAGYSZERŰEN";
                    // Ends with a comma as written. The value is stored exactly as it stands.
                    lng_rateapp_panel_great_button_2 = "AZT HISZEM,";
                    lng_rateapp_panel_nope_button = "VOLT MÁR#JOBB IS";

                    // "túra".ToUpper() gives the accented capital form under the current culture.
                    lng_world = "túra".ToUpper();
                    // Begins with Berlin and ends with Münster.
                    lng_world_city = new string[] { "Berlin", "Madrid", "Róma", "Párizs", "Bécs", "Bukarest", "Varsó", "Hamburg", "Budapest", "Barcelona", "München", "Milánó", "Prága", "Szófia", "Köln", "Nápoly", "Stockholm", "Turin", "Marseille", "Amszterdam", "Zágráb", "Valencia", "Krakkó", "Frankfurt", "Sevilla", "Łódź", "Palermo", "Zaragoza", "Athén", "Helsinki", "Wrocław", "Riga", "Rotterdam", "Stuttgart", "Düsseldorf", "Koppenhága", "Göteborg", "Dortmund", "Essen", "Lipcse", "Genova", "Malaga", "Bréma", "Dublin", "Drezda", "Poznań", "Vilnius", "Hannover", "Hága", "Antwerpen", "Nürnberg", "Lyon", "Lisszabon", "Duisburg", "Toulouse", "Gdańsk", "Murcia", "Tallinn", "Palma de Mallorca", "Pozsony", "Brno", "Szczecin", "Las Palmas", "Bologna", "Firenze", "Jászvásár", "Plovdiv", "Bochum", "Wuppertal", "Bydgoszcz", "Utrecht", "Bilbao", "Nizza", "Lublin", " Várna", "Bielefeld", "Alicante", "Cordoba", "Bonn", "Kolozsvár", "Bari", "Temesvár", "Thesszaloniki", "Münster" };
                    lng_ads_ok = "A hirdetések#eltávolítva";
                    lng_ads_nook = "Vásárlási hiba";
                    lng_ads_wait = "Fizetésre vár";

                    // Twenty-two male names. One is added twice, and both copies are kept.
                    imieM.Add("András");
                    imieM.Add("Attila");
                    imieM.Add("Béla");
                    imieM.Add("Csaba");
                    imieM.Add("Géza");
                    imieM.Add("György");
                    imieM.Add("István");
                    imieM.Add("Imre");
                    imieM.Add("János");
                    imieM.Add("József");
                    imieM.Add("Károly");
                    imieM.Add("Lajos");
                    imieM.Add("László");
                    imieM.Add("Márk");
                    imieM.Add("Márton");
                    imieM.Add("Mátyás");
                    imieM.Add("Sándor");
                    imieM.Add("Tamás");
                    imieM.Add("Zoltán");
                    imieM.Add("Zsigmond");
                    imieM.Add("Imre");
                    imieM.Add("Pál");

                    // Twenty-three female names.
                    imieW.Add("Boglárka");
                    imieW.Add("Dorottya");
                    imieW.Add("Csilla");
                    imieW.Add("Enikő");
                    imieW.Add("Erzsébet");
                    imieW.Add("Ildikó");
                    imieW.Add("Katalin");
                    imieW.Add("Margit");
                    imieW.Add("Mária");
                    imieW.Add("Melinda");
                    imieW.Add("Orsolya");
                    imieW.Add("Piroska");
                    imieW.Add("Réka");
                    imieW.Add("Tünde");
                    imieW.Add("Zsófia");
                    imieW.Add("Zsuzsanna");
                    imieW.Add("Ilona");
                    imieW.Add("Irina");
                    imieW.Add("Marika");
                    imieW.Add("Nadia");
                    imieW.Add("Olga");
                    imieW.Add("Tímea");
                    imieW.Add("Rózsa");

                    // Ends the Hungarian case.
                    break;

                // Italian case.
                case "it":
                    // Twenty consonant characters. "776" gives 20, the same layout as the English
                    // and Danish cases.
                    GenerateKeyboard("BCDFGHJKLMNPQRSTVWXZ", "776", 1);
                    // Fourteen vowel characters with grave, acute and circumflex forms. "554"
                    // gives 5 + 5 + 4 = 14.
                    GenerateKeyboard("AÀEÉÈIÌÎOÓÒUÙY", "554", 2);
                    // 20 + 14 + 1 = 35 characters, and "88874" gives 8 + 8 + 8 + 7 + 4 = 35.
                    GenerateKeyboard("AÀBCDEÉÈFGHIÌÎJKLMNOÓÒPQRSTUÙVWXYZ<", "88874", 3);
                    lng_continue = @"Continuare#il gioco?";
                    lng_game_name = @"Fortuna rotonda";
                    lng_trening = @"FORMAZIONE";
                    lng_turniej = @"TORNEI";
                    lng_rywalizacja = @"LA PATATA BOLLENTE";
                    lng_ok_button = @"Login con";
                    lng_cancel_button = @"ANNULLA";
                    lng_options = @"OPZIONI";
                    lng_options_rateapp = "Cosa ne pensi";
                    lng_nick_change_button = "Cambia nick / avatar";
                    lng_avatar_change_button = "Cambia avatar";
                    lng_nick_change_popup = "FORNISCI IL NICK";
                    lng_nick_change_exist = "QUESTO NICK ESISTE GIÀ.";
                    lng_avatar_change_popup = "SCEGLI IL TUO AVATAR";
                    lng_avatar_change_woman = "DONNA";
                    lng_avatar_change_man = "UOMO";
                    lng_iap_no_ads = "ASSENZA DI PUBBLICITÀ";

                    //gameroom
                    lng_gameroom_vowel_button = "VOCALE";
                    lng_gameroom_spin_button = "GIRA";
                    // Two parts joined by '#'.
                    lng_gameroom_no_consonants = "NON CI SONO#CONSONANTI";
                    lng_gameroom_solve_button = "DAI LA SOLUZIONE";
                    lng_gameroom_choose_letter = "DÌ UNA CONSONANTE";
                    lng_gameroom_buy_vowel = "COMPRA UNA VOCALE";
                    lng_gameroom_solve_panel = "INDOVINA LA FRASE";
                    lng_gameroom_forward_button = "AVANTI";
                    //no internet panel
                    lng_no_internet_panel = @"Non c'è connessione#ad Internet.";
                    //rateapp panel
                    lng_rateapp_panel = "COME VA";
                    lng_rateapp_panel_great_button_1 = "PERFETTAMENTE";
                    lng_rateapp_panel_great_button_2 = "VALUTO";
                    lng_rateapp_panel_nope_button = "SUCCEDEVA#MEGLIO";

                    // "tour".ToUpper() gives "TOUR".
                    lng_world = "tour".ToUpper();
                    // Begins with Berlino and ends with Münster.
                    lng_world_city = new string[] { "Berlino", "Madrid", "Roma", "Parigi", "Vienna", "Bucarest", "Varsavia", "Amburgo", "Budapest", "Barcellona", "Monaco di Baviera", "Milano", "Praga ", "Sofia", "Colonia", "Napoli", "Stoccolma", "Torino", "Marsiglia", "Amsterdam", "Zagabria", "Valencia", "Cracovia", "Francoforte", "Siviglia", "Łódź", "Palermo", "Saragozza", "Atene", "Helsinki", "Breslavia", "Riga", "Rotterdam", "Stoccarda", "Düsseldorf", "Copenhagen", "Göteborg", "Dortmund ", "Essen", "Lipsia", "Genova", "Malaga", "Brema", "Dublino", "Dresda", "Poznań", "Vilnius", "Hannover", "L'Aia", "Anversa", "Norimberga", "Lione", "Lisbona", "Duisburg", "Tolosa", "Danzica", "Murcia", "Tallinn", "Palma di Maiorca", "Bratislava", "Brno", "Stettino", "Las Palmas", "Bologna", "Firenze", "Iasi", "Plovdiv", "Bochum", "Wuppertal", "Bydgoszcz", "Utrecht", "Bilbao", "Nizza", "Lublino", " Varna", "Bielefeld", "Alicante", "Cordoba", "Bonn", "Cluj-Napoca", "Bari", "Timisoara", "Thessaloniki", "Münster" };
                    lng_ads_ok = "Annunci rimossi";
                    lng_ads_nook = "Errore di acquisto";
                    lng_ads_wait = "In attesa#del pagamento";

                    // Twenty-two male names.
                    imieM.Add("Marco");
                    imieM.Add("Alessandro");
                    imieM.Add("Giuseppe");
                    imieM.Add("Flavio");
                    imieM.Add("Luca");
                    imieM.Add("Giovanni");
                    imieM.Add("Roberto");
                    imieM.Add("Andrea");
                    imieM.Add("Stefano");
                    imieM.Add("Angelo");
                    imieM.Add("Francesco");
                    imieM.Add("Mario");
                    imieM.Add("Luigi");
                    imieM.Add("Alessio");
                    imieM.Add("Filippo");
                    imieM.Add("Marte");
                    imieM.Add("Martino");
                    imieM.Add("Norberto");
                    imieM.Add("Gaetano");
                    imieM.Add("Eugenio");
                    imieM.Add("Nataniele");
                    imieM.Add("Gianni");

                    // Twenty-three female names, appended in the order listed.
                    imieW.Add("Anna");
                    imieW.Add("Maria");
                    imieW.Add("Sara");
                    imieW.Add("Laura");
                    imieW.Add("Aurora");
                    imieW.Add("Valentina");
                    imieW.Add("Giulia");
                    imieW.Add("Rosa");
                    imieW.Add("Gianna");
                    imieW.Add("Giuseppina");
                    imieW.Add("Angela");
                    imieW.Add("Giovanna");
                    imieW.Add("Sofia");
                    imieW.Add("Екатерина");
                    imieW.Add("Stella");
                    imieW.Add("Teresa");
                    imieW.Add("Vittoria");
                    imieW.Add("Viviana");
                    imieW.Add("Lavinia");
                    imieW.Add("Corinna");
                    imieW.Add("Nicoletta");
                    imieW.Add("Olivia");
                    imieW.Add("Federica");

                    // Ends the Italian case.
                    break;

                // Portuguese case.
                case "pt":
                    // Twenty-two consonant characters, including Ç. "877" gives 22.
                    GenerateKeyboard("BCÇDFGHJKLMNPQRSTVWXYZ", "877", 1);
                    // Seventeen vowel characters, including the tilde and circumflex forms. "755"
                    // gives 7 + 5 + 5 = 17.
                    GenerateKeyboard("AÀÁÂÃEÉÊIÍOÓÔÕUÚÜ", "755", 2);
                    // 22 + 17 + 1 = 40 characters, and "89986" gives 8 + 9 + 9 + 8 + 6 = 40.
                    GenerateKeyboard("AÀÁÂÃBCÇDEÉÊFGHIÍJKLMNOÓÔÕPQRSTUÚÜVWXYZ<", "89986", 3);
                    lng_continue = @"Continuar#o jogo?";
                    lng_game_name = @"Fortuna redonda";
                    lng_trening = @"TREINAMENTO";
                    lng_turniej = @"TORNEIOS";
                    lng_rywalizacja = @"TELEFONE QUENTE";
                    lng_ok_button = @"Entrar com o";
                    lng_cancel_button = @"CANCELE";
                    lng_options = @"OPÇÕES";
                    lng_options_rateapp = "Dê sua avaliação";
                    lng_nick_change_button = "Mude seu nick / avatar";
                    lng_avatar_change_button = "Troque de avatar";
                    lng_nick_change_popup = "INFORME SEU NICK";
                    lng_nick_change_exist = "ESTE NICK JÁ EXISTE.";
                    lng_avatar_change_popup = "ESCOLHA SEU AVATAR";
                    lng_avatar_change_woman = "MULHER";
                    lng_avatar_change_man = "HOMEM";
                    // This value mixes cases as written. It is not upper-cased anywhere in this
                    // method.
                    lng_iap_no_ads = "Falta de ANUNCIOS";

                    //gameroom
                    lng_gameroom_vowel_button = "VOGAL";
                    lng_gameroom_spin_button = "GIRE";
                    lng_gameroom_no_consonants = "NÃO HÁ#CONSOANTES";
                    lng_gameroom_solve_button = "RESOLVA";
                    lng_gameroom_choose_letter = "DIGITE UMA CONSOANTE";
                    lng_gameroom_buy_vowel = "COMPRE UMA VOGAL";
                    lng_gameroom_solve_panel = "ADIVINHE A PALAVRA";
                    lng_gameroom_forward_button = "SIGA";
                    //no internet panel
                    lng_no_internet_panel = @"Sem conexão#com a internet.";
                    //rateapp panel
                    lng_rateapp_panel = "COMO ESTA";
                    lng_rateapp_panel_great_button_1 = "EXCELENTE";
                    lng_rateapp_panel_great_button_2 = "ESTOU AVALIANDO";
                    lng_rateapp_panel_nope_button = "JÁ ESTEVE#MELHOR";

                    // "percorrer" becomes "PERCORRER".
                    lng_world = "percorrer".ToUpper();
                    // Begins with Berlim and ends with Münster.
                    lng_world_city = new string[] { "Berlim", "Madri", "Roma", "Paris", "Viena", "Bucareste", "Varsóvia", "Hamburgo", "Budapeste", "Barcelona", "Munique", "Milão", "Praga ", "Sofia", "Colónia", "Nápoles", "Estocolmo", "Turim", "Marselha", "Amsterdão", "Zagreb", "Valência", "Cracóvia", "Frankfurt", "Sevilha", "Łódź", "Palermo", "Zaragoza", "Atenas", "Helsinki", "Wrocław", "Riga", "Rotterdam", "Stuttgart", "Düsseldorf", "Copenhague", "Gothenburg", "Dortmund ", "Essen", "Leipzig", "Gênova", "Málaga", "Bremen", "Dublin", "Dresden", "Poznań", "Vilnius", "Hannover", "Haia", "Antuérpia", "Nuremberg", "Lyon", "Lisboa", "Duisburg", "Toulouse", "Gdańsk", "Murcia", "Tallinn", "Palma de Mallorca", "Bratislava", "Brno", "Szczecin", "Las Palmas", "Bologna", "Florence", "Iasi", "Plovdiv", "Bochum", "Wuppertal", "Bydgoszcz", "Utrecht", "Bilbao", "Nice", "Lublin", " Varna", "Bielefeld", "Alicante", "Córdoba", "Bonn", "Cluj-Napoca", "Bari", "Timisoara", "Thessaloniki", "Münster" };
                    lng_ads_ok = "Anúncios removidos";
                    lng_ads_nook = "Erro de compra";
                    lng_ads_wait = "Aguardando pagamento";

                    // Twenty-three male names.
                    imieM.Add("Lucas");
                    imieM.Add("Pedro");
                    imieM.Add("Rodrigo");
                    imieM.Add("Alex");
                    imieM.Add("Fábio");
                    imieM.Add("Julian");
                    imieM.Add("Miguel");
                    imieM.Add("Estevan");
                    imieM.Add("Júlio");
                    imieM.Add("Luis");
                    imieM.Add("Marcelo");
                    imieM.Add("Baltasar");
                    imieM.Add("Camilo");
                    imieM.Add("Conrado");
                    imieM.Add("Eduardo");
                    imieM.Add("Edmundo");
                    imieM.Add("Emanuel");
                    imieM.Add("Leonel");
                    imieM.Add("Laurus");
                    imieM.Add("Neymar");
                    imieM.Add("Salvador");
                    imieM.Add("Victor");
                    imieM.Add("Tobias");

                    // Twenty-three female names.
                    imieW.Add("Beatriz");
                    imieW.Add("Camila");
                    imieW.Add("Tânia");
                    imieW.Add("Larissa");
                    imieW.Add("Marisa");
                    imieW.Add("Leila");
                    imieW.Add("Maria");
                    imieW.Add("Carla");
                    imieW.Add("Beatrice");
                    imieW.Add("Julieta");
                    imieW.Add("Gabriela");
                    imieW.Add("Carolina");
                    imieW.Add("Donata");
                    imieW.Add("Edna");
                    imieW.Add("Elvira");
                    imieW.Add("Ema");
                    imieW.Add("Isaura");
                    imieW.Add("Isabel");
                    imieW.Add("Marta");
                    imieW.Add("Zara");
                    imieW.Add("Xénia");
                    imieW.Add("Valentina");
                    imieW.Add("Tatiana");

                    // Ends the Portuguese case.
                    break;

                // Romanian case.
                case "ro":
                    // Twenty-two consonant characters, including Ş and Ţ. "877" gives 22.
                    GenerateKeyboard("BCDFGHJKLMNPQRSŞTŢVWXZ", "877", 1);
                    // Nine vowel characters, including Ă, Â and Î. "54" gives 9.
                    GenerateKeyboard("AĂÂEIÎOUY", "54", 2);
                    // 22 + 9 + 1 = 32 characters, and "8888" gives 32.
                    GenerateKeyboard("AĂÂBCDEFGHIÎJKLMNOPQRSŞTŢUVWXYZ<", "8888", 3);
                    lng_continue = @"Continuați jocul?";
                    lng_game_name = @"Avere rotundă";
                    lng_trening = @"INSTRUIRE";
                    lng_turniej = @"TURNEELE";
                    lng_rywalizacja = @"ARDE TELEFONUL";
                    lng_ok_button = @"Logheaza-te cu";
                    lng_cancel_button = @"ANULEAZĂ";
                    lng_options = @"OPȚIUNI";
                    lng_options_rateapp = "Evaluează-ne";
                    lng_nick_change_button = "Schimbă ID / avatarul";
                    lng_avatar_change_button = "Schimbă avatarul";
                    // This popup title is in mixed case, while most other languages use capitals
                    // for it. It is stored as typed.
                    lng_nick_change_popup = "Introdu ID";
                    lng_nick_change_exist = "ACEST ID ESTE DEJA ÎNREGISTRAT ÎN SISTEM.";
                    lng_avatar_change_popup = "ALEGE AVATARUL TĂU";
                    lng_avatar_change_woman = "FEMEIE";
                    lng_avatar_change_man = "BĂRBAT";
                    lng_iap_no_ads = "FĂRĂ RECLAME";
                    //gameroom
                    lng_gameroom_vowel_button = "VOCALĂ";
                    lng_gameroom_spin_button = "ROTIRE";
                    lng_gameroom_no_consonants = "LIPSĂ#CONSOANE";
                    lng_gameroom_solve_button = "REZOLVĂ";
                    lng_gameroom_choose_letter = "INTRODU CONSOANA";
                    lng_gameroom_buy_vowel = "CUMPĂRĂ O VOCALĂ";
                    lng_gameroom_solve_panel = "GHICEȘTE PAROLA";
                    lng_gameroom_forward_button = "CONTINUĂ";
                    //no internet panel
                    lng_no_internet_panel = @"Lipsă conexiune#la Internet.";
                    //rateapp panel
                    lng_rateapp_panel = "CUM VĂ";
                    lng_rateapp_panel_great_button_1 = "PERFECT";
                    lng_rateapp_panel_great_button_2 = "MĂ DISTREZ";
                    lng_rateapp_panel_nope_button = "MAI MERGE#MAI BINE";

                    // "tur" becomes "TUR".
                    lng_world = "tur".ToUpper();
                    // Begins with Berlin and ends with Münster.
                    lng_world_city = new string[] { "Berlin", "Madrid", "Roma", "Paris", "Viena", "București", "Varșovia", "Hamburg", "Budapest", "Barcelona", "Munchen", "Milan", "Praga ", "Sofia", "Köln", "Napoli", "Stockholm", "Torino", "Marsilia", "Amsterdam", "Zagreb", "Valencia", "Cracovia", "Frankfurt", "Sevilia", "Łódź", "Palermo", "Zaragoza", "Atena", "Helsinki", "Wrocław", "Riga", "Rotterdam", "Stuttgart", "Düsseldorf", "Copenhaga", "Gothenburg", "Dortmund ", "Essen", "Leipzig", "Genova", "Malaga", "Bremen", "Dublin", "Dresda", "Poznań", "Vilnius", "Hannover", "Haga", "Anvers", "Nürnberg", "Lyon", "Lisabona", "Duisburg", "Toulouse", "Gdańsk", "Murcia", "Tallinn", "Palma de Mallorca", "Bratislava", "Brno", "Szczecin", "Las Palmas", "Bologna", "Florenta", "Iasi", "Plovdiv", "Bochum", "Wuppertal", "Bydgoszcz", "Utrecht", "Bilbao", "Nisa", "Lublin", " Varna", "Bielefeld", "Alicante", "Cordoba", "Bonn", "Cluj-Napoca", "Bari", "Timisoara", "Thessaloniki", "Münster" };
                    lng_ads_ok = "Anunțurile au#fost eliminate";
                    lng_ads_nook = "Eroare de cumpărare";
                    lng_ads_wait = "În așteptarea plății";

                    // Twenty-three male names.
                    imieM.Add("Alexandru");
                    imieM.Add("Adrian");
                    imieM.Add("Andrei");
                    imieM.Add("Mihai");
                    imieM.Add("Ionuţ");
                    imieM.Add("Florin");
                    imieM.Add("Daniel");
                    imieM.Add("Marian");
                    imieM.Add("Marius");
                    imieM.Add("Cristian");
                    imieM.Add("David");
                    imieM.Add("Gabriel");
                    imieM.Add("Ştefan");
                    imieM.Add("Luca");
                    imieM.Add("Darius");
                    imieM.Add("Sandu");
                    imieM.Add("Petru");
                    imieM.Add("Vasile");
                    imieM.Add("Pavel");
                    imieM.Add("George");
                    imieM.Add("Octavian");
                    imieM.Add("Traian");
                    imieM.Add("Titus");

                    // Twenty-three female names. The final break follows directly after them.
                    imieW.Add("Mihaela");
                    imieW.Add("Andreea");
                    imieW.Add("Elena");
                    imieW.Add("Alexandra");
                    imieW.Add("Cristina");
                    imieW.Add("Daniela");
                    imieW.Add("Alina");
                    imieW.Add("Maria");
                    imieW.Add("Ioana");
                    imieW.Add("Sofia");
                    imieW.Add("Antonia");
                    imieW.Add("Daria");
                    imieW.Add("Ana");
                    imieW.Add("Gabriela");
                    imieW.Add("Milena");
                    imieW.Add("Olga");
                    imieW.Add("Măriuca");
                    imieW.Add("Marinela");
                    imieW.Add("Nicoleta");
                    imieW.Add("Georgiana");
                    imieW.Add("Ziana");
                    imieW.Add("Anastasia");
                    imieW.Add("Raisa");
                    break;

                // Russian case.
                case "ru":
                    // Twenty-three consonant characters, the same count as the Bulgarian set but
                    // with the layout "878": 8 + 7 + 8 = 23.
                    GenerateKeyboard("БBГДЖЗЙKЛMHПPCTФXЦЧШЩЪЬ", "878", 1);
                    // Ten vowel characters, including Ё, Ы and Э. "55" gives 5 + 5 = 10.
                    GenerateKeyboard("AEЁИOУЫЭЮЯ", "55", 2);
                    // 23 + 10 + 1 = 34 characters, and "88864" gives 8 + 8 + 8 + 6 + 4 = 34.
                    GenerateKeyboard("AБBГДEЁЖЗИЙKЛMHOПPCTУФXЦЧШЩЪЫЬЭЮЯ<", "88864", 3);
                    lng_continue = @"Продолжить игру?";
                    lng_game_name = @"Круглое состояние";
                    // Three fields are assigned on one line. This behaves exactly like three
                    // separate statements, evaluated left to right.
                    lng_trening = @"ТРЕНИРОВКА"; lng_turniej = @"ТУРНИРЫ"; lng_rywalizacja = "ГОРЯЧИЙ ТЕЛЕФОН";
                    lng_ok_button = "Войти с";
                    lng_cancel_button = @"ОТМЕНИТЬ";
                    lng_options = @"ОПЦИИ";
                    lng_options_rateapp = "Оцени нас";
                    lng_nick_change_button = "Измени ник / аватар";
                    lng_avatar_change_button = "Измени аватар";
                    lng_nick_change_popup = "ВВЕДИ НИК";
                    lng_nick_change_exist = "ТАКОЙ НИК УЖЕ СУЩЕСТВУЕТ.";
                    lng_avatar_change_popup = "ВЫБЕРИ СВОЙ АВАТАР";
                    lng_avatar_change_woman = "ЖЕНЩИНА";
                    lng_avatar_change_man = "МУЖЧИНА";
                    lng_iap_no_ads = "БЕЗ РЕКЛАМ";
                    //gameroom
                    lng_gameroom_vowel_button = "ГЛАСНАЯ";
                    lng_gameroom_spin_button = "ВРАЩАЙ";
                    lng_gameroom_no_consonants = "СОГЛАСНЫХ#НЕТ";
                    lng_gameroom_solve_button = "РЕШИ";
                    lng_gameroom_choose_letter = "ВВЕДИ СОГЛАСНУЮ";
                    lng_gameroom_buy_vowel = "КУПИ ГЛАСНУЮ";
                    lng_gameroom_solve_panel = "ОТГАДАЙ ФРАЗУ";
                    lng_gameroom_forward_button = "ДАЛЬШЕ";
                    //no internet panel
                    lng_no_internet_panel = @"Нет соединения#с интернетом.";
                    //rateapp panel
                    lng_rateapp_panel = "КАК ВАМ";
                    lng_rateapp_panel_great_button_1 = "ОТЛИЧНО";
                    lng_rateapp_panel_great_button_2 = "ОЦЕНИВАЮ";
                    lng_rateapp_panel_nope_button = "БЫВАЛО#ЛУЧШЕ";
                    // "тур".ToUpper() gives "ТУР". Here the assignment directly follows the
                    // rating-panel fields, with no blank line, but the order of assignments makes
                    // no difference.
                    lng_world = "тур".ToUpper();
                    // Begins with Берлин and ends with Мюнстер.
                    lng_world_city = new string[] { @"Берлин", "Мадрид", "Рим", "Париж", "Вена", "Бухарест", "Варшава", "Гамбург", "Будапешт", "Барселона", "Мюнхен", "Милан", "Прага", "София", "Кёльн", "Неаполь", "Стокгольм", "Турин", "Марсель", "Амстердам", "Загреб", "Валенсия", "Краков", "Франкфурт", "Севилья", "Лодзь", "Палермо", "Сарагоса", "Афины", "Хельсинки", "Вроцлав", "Рига", "Роттердам", "Штутгарт", "Дюссельдорф", "Копенгаген", "Гётеборг", "Дортмунд", "Эссен", "Лейпциг", "Генуя", "Малага", "Бремен", "Дублин", "Дрезден", "Познань", "Вильнюс", "Ганновер", "Гаага", "Антверпен", "Нюрнберг", "Лион", "Лиссабон", "Дуйсбург", "Тулуза", "Гданьск", "Мурсия", "Таллинн", "Пальма де Майорка", "Братислава", "Брно", "Щецин", "Лас-Пальмас", "Болонья", "Флоренция", "Яссы", "Пловдив", "Бохум", "Вупперталь", "Быдгощ", "Утрехт", "Бильбао", "Ницца", "Люблин", "Варна", "Билефельд", "Аликанте", "Кордова", "Бонн", "Клуж-Напока", "Бари", "Тимишоара", "Салоники", "Мюнстер" };

                    lng_ads_ok = "Объявления удалены";
                    lng_ads_nook = "Ошибка покупки";
                    lng_ads_wait = "Ожидание оплаты";

                    // Twenty-two male names, two of which are each added twice. ArrayList stores
                    // every copy.
                    imieM.Add("Александр");
                    imieM.Add("Максим");
                    imieM.Add("Артем");
                    imieM.Add("Михаил");
                    imieM.Add("Данила");
                    imieM.Add("Иван");
                    imieM.Add("Дмитрий");
                    imieM.Add("Кирилл");
                    imieM.Add("Андрей");
                    imieM.Add("Егор");
                    imieM.Add("Сергей");
                    imieM.Add("Андрей");
                    imieM.Add("Алексей");
                    imieM.Add("Евгений");
                    imieM.Add("Саша");
                    imieM.Add("Василий");
                    imieM.Add("Дмитрий");
                    imieM.Add("Филипп");
                    imieM.Add("Павел");
                    imieM.Add("Игорь");
                    imieM.Add("Владимир");
                    imieM.Add("Олег");

                    // Twenty-three female names, several of which appear twice. Count includes
                    // every copy.
                    imieW.Add("София");
                    imieW.Add("Мария");
                    imieW.Add("Анна");
                    imieW.Add("Анастасия");
                    imieW.Add("Елизавета");
                    imieW.Add("Полина");
                    imieW.Add("Алиса");
                    imieW.Add("Дария");
                    imieW.Add("Александра");
                    imieW.Add("Анастасия");
                    imieW.Add("Елена");
                    imieW.Add("Ольга");
                    imieW.Add("Наталья");
                    imieW.Add("Екатерина");
                    imieW.Add("Анна");
                    imieW.Add("Татьяна");
                    imieW.Add("Мария");
                    imieW.Add("Ирина");
                    imieW.Add("Юлия");
                    imieW.Add("Розалия");
                    imieW.Add("Наташа");
                    imieW.Add("Ольга");
                    imieW.Add("Лидия");
                    break;

                // Slovak case.
                case "sk":
                    // Twenty-nine consonant characters, including Ĺ, Ľ and Ŕ. This is the only
                    // consonant call here with four layout digits: 9 + 8 + 7 + 5 = 29.
                    GenerateKeyboard("BCČDĎFGHJKLĹĽMNŇPQRŔSŠTŤVWXZŽ", "9875", 1);
                    // Fourteen vowel characters, including Ä and Ô. "554" gives 14.
                    GenerateKeyboard("AÁÄEÉIÍOÓÔUÚYÝ", "554", 2);
                    // 29 + 14 + 1 = 44 characters, the largest combined set in this method, and
                    // "99998" gives 9 + 9 + 9 + 9 + 8 = 44.
                    GenerateKeyboard("AÁÄBCČDĎEÉFGHIÍJKLĹĽMNŇOÓÔPQRŔSŠTŤUÚVWXYÝZŽ<", "99998", 3);
                    lng_continue = @"Pokračovať#v hre?";
                    lng_game_name = @"Okrúhle šťastie";
                    lng_trening = @"TRÉNING";
                    lng_turniej = @"TURNAJE";
                    lng_rywalizacja = @"HORÚCI TELEFÓN";
                    lng_ok_button = @"PRIHLÁSIŤ SA";
                    lng_cancel_button = @"ZRUŠIŤ";
                    lng_options = @"MOŽNOSTI";
                    lng_options_rateapp = "Ohodnoť nás";
                    lng_nick_change_button = "Zmeniť prezývku / avatar";
                    lng_avatar_change_button = "Zmeniť avatar";
                    lng_nick_change_popup = "ZADAJ PREZÝVKU";
                    lng_nick_change_exist = "TAKÁ PREZÝVKA UŽ EXISTUJE.";
                    lng_avatar_change_popup = "ZVOĽ SI SVOJ AVATAR";
                    lng_avatar_change_woman = "ŽENA";
                    lng_avatar_change_man = "MUŽ";
                    lng_iap_no_ads = "ŽIADNE REKLAMY";
                    //gameroom
                    lng_gameroom_vowel_button = "SAMOHLÁSKA";
                    lng_gameroom_spin_button = "ROZTOČ";
                    lng_gameroom_no_consonants = "ŽIADNE#SPOLUHLÁSKY";
                    lng_gameroom_solve_button = "VYRIEŠ";
                    lng_gameroom_choose_letter = "ZADAJ SPOLUHLÁSKU";
                    // Ends with an exclamation mark, which the other cases' values of this field
                    // do not. It is stored as written.
                    lng_gameroom_buy_vowel = "KÚP SAMOHLÁSKU!";
                    lng_gameroom_solve_panel = "UHÁDNI HESLO";
                    lng_gameroom_forward_button = "ĎALEJ";
                    //no internet panel
                    lng_no_internet_panel = @"Žiadne internetové#spojenie.";
                    //rateapp panel
                    lng_rateapp_panel = "AKO SA TI";
                    lng_rateapp_panel_great_button_1 = "VÝBORNE";
                    lng_rateapp_panel_great_button_2 = "HODNOTÍM JU";
                    lng_rateapp_panel_nope_button = "BOLO TO UŽ#AJ LEPŠIE";

                    // "turné".ToUpper() gives the accented capital under the current culture.
                    lng_world = "turné".ToUpper();
                    // Begins with Berlín and ends with Münster.
                    lng_world_city = new string[] { "Berlín", "Madrid", "Rím", "Paríž", "Viedeň", "Bukurešť", "Varšava", "Hamburg", "Budapešť", "Barcelona", "Mníchov", "Milán", "Praha ", "Sofia", "Kolín", "Neapol", "Štokholm", "Turín", "Marseille", "Amsterdam", "Záhreb", "Valencia", "Kraków", "Frankfurt", "Sevilla", "Lodž", "Palermo", "Zaragoza", "Atény", "Helsinki", "Wrocław", "Riga", "Rotterdam", "Stuttgart", "Düsseldorf", "Kodaň", "Göteborg", "Dortmund", "Essen", "Lipsko", "Janov", "Málaga", "Brémy", "Dublin", "Drážďany", "Poznaň", "Vilnius", "Hannover", "Haag", "Antverpy", "Norimberk", "Lyon", "Lisabon", "Duisburg", "Toulouse", "Gdansk", "Murcia", "Tallinn", "Palma de Mallorca", "Bratislava", "Brno", "Stetín", "Las Palmas", "Bologna", "Florencia", "Iasi", "Plovdiv", "Bochum", "Wuppertal", "Bydgoszcz", "Utrecht", "Bilbao", "Nice", "Lublin", "Varna", "Bielefeld", "Alicante", "Cordoba", "Bonn", "Cluj-Napoca", "Bari", "Timisoara", "Thessaloniki", "Münster" };
                    lng_ads_ok = "Reklamy boli#odstránené";
                    lng_ads_nook = "Chyba nákupu";
                    lng_ads_wait = "Očakávaná platba";

                    // Twenty-three male names.
                    imieM.Add("Adam");
                    imieM.Add("Filip");
                    imieM.Add("Jakub");
                    imieM.Add("Lukas");
                    imieM.Add("Martin");
                    imieM.Add("Matej");
                    imieM.Add("Samael");
                    imieM.Add("Sebastian");
                    imieM.Add("Thomas");
                    imieM.Add("Luis");
                    imieM.Add("Bartoloměj");
                    imieM.Add("Bedřich");
                    imieM.Add("Bedrisek");
                    imieM.Add("Blažej");
                    imieM.Add("Bohumír");
                    imieM.Add("Cenek");
                    imieM.Add("Henrich");
                    imieM.Add("Ignác");
                    imieM.Add("Imrich");
                    imieM.Add("Kravino");
                    imieM.Add("Kajíček");
                    imieM.Add("Honza");
                    imieM.Add("Havel");

                    // Twenty-three female names.
                    imieW.Add("Adela");
                    imieW.Add("Evulka");
                    imieW.Add("Hana");
                    imieW.Add("Kristina");
                    imieW.Add("Natalia");
                    imieW.Add("Nela");
                    imieW.Add("Nina");
                    imieW.Add("Sofia");
                    imieW.Add("Viktoria");
                    imieW.Add("Aigneis");
                    imieW.Add("Alžběta");
                    imieW.Add("Barčinka");
                    imieW.Add("Bohumila");
                    imieW.Add("Bronislava");
                    imieW.Add("Dalenka");
                    imieW.Add("Evinka");
                    imieW.Add("Irenka");
                    imieW.Add("Jarka");
                    imieW.Add("Jindřiška");
                    imieW.Add("Jiřina");
                    imieW.Add("Kateřina");
                    imieW.Add("Ladislava");
                    imieW.Add("Kveta");

                    // Ends the Slovak case.
                    break;

                // Turkish case.
                case "tr":
                    // Twenty-two consonant characters, including Ç, Ğ and Ş. "877" gives 22.
                    GenerateKeyboard("BCÇDFGĞHJKLMNPRSŞTVWYZ", "877", 1);
                    GenerateKeyboard("AEIİOÖUÜ", "44", 2);
                    // 22 + 8 + 1 = 31 characters, and "77674" gives 7 + 7 + 6 + 7 + 4 = 31.
                    GenerateKeyboard("ABCÇDEFGĞHIİJKLMNOÖPRSŞTUÜVWYZ<", "77674", 3);
                    lng_continue = @"Oyuna#Devam Et?";
                    lng_game_name = @"Yuvarlak servet";
                    lng_trening = @"EĞİTİM";
                    lng_turniej = @"TURNUVALAR";
                    lng_rywalizacja = @"EL YAKAN TELEFON";
                    // The literal starts with İ and ends with a space, and both are kept in the
                    // value.
                    lng_ok_button = @"İle giriş ";
                    lng_cancel_button = @"İPTAL";
                    lng_options = @"SEÇENEKLER";
                    lng_options_rateapp = "Bize puan verin";
                    lng_nick_change_button = "Takma adı değiştir / avatarı";
                    lng_avatar_change_button = "Avatarı değiştir";
                    lng_nick_change_popup = "TAKMA ADINIZI GİRİN";
                    lng_nick_change_exist = "BÖYLE BİR TAKMA AD ZATEN MEVCUT.";
                    lng_avatar_change_popup = "AVATARINIZI SEÇİN";
                    lng_avatar_change_woman = "KADIN";
                    lng_avatar_change_man = "ERKEK";
                    lng_iap_no_ads = "REKLAM YOK";
                    //gameroom
                    lng_gameroom_vowel_button = "SESLİ HARF";
                    lng_gameroom_spin_button = "ÇEVİR";
                    lng_gameroom_no_consonants = "SESSİZHARF#YOK";
                    lng_gameroom_solve_button = "ÇÖZ";
                    lng_gameroom_choose_letter = "SESSİZ HARF VER";
                    lng_gameroom_buy_vowel = "SESLİ HARF SATIN AL";
                    lng_gameroom_solve_panel = "PAROLAYI BİL";
                    lng_gameroom_forward_button = "İLERİ";
                    //no internet panel
                    lng_no_internet_panel = @"İnternet#bağlantısı yok.";
                    //rateapp panel
                    lng_rateapp_panel = "OYUNUNUZ";
                    lng_rateapp_panel_great_button_1 = "HARİKA";
                    lng_rateapp_panel_great_button_2 = "NOT VERİYORUM";
                    lng_rateapp_panel_nope_button = "DAHA İYİ GİTTİĞİ#OLMUŞTU";

                    // "tur" has no i, so ToUpper gives "TUR" in every culture, including Turkish,
                    // where the casing of i differs.
                    lng_world = "tur".ToUpper();
                    // Begins with Berlin and ends with Münster.
                    lng_world_city = new string[] { "Berlin", "Madrid", "Roma", "Paris", "Viyana", "Bükreş", "Varşova", "Hamburg", "Budapeşte", "Barselona", "Münih", "Milan", "Prag ", "Sofya", "Köln", "Napoli", "Stockholm", "Torino", "Marsilya", "Amsterdam", "Zagreb", "Valencia", "Kraków", "Frankfurt", "Sevilla", "Łódź", "Palermo", "Zaragoza", "Atina", "Helsinki", "Wrocław", "Riga", "Rotterdam", "Stuttgart", "Düsseldorf", "Kopenhag", "Gothenburg", "Dortmund ", "Essen", "Leipzig", "Cenova", "Malaga", "Bremen", "Dublin", "Dresden", "Poznań", "Vilnius", "Hannover", "Lahey", "Antwerp", "Nürnberg", "Lyon", "Lizbon", "Duisburg", "Toulouse", "Gdańsk", "Murcia", "Tallinn", "Palma de Mallorca", "Bratislava", "Brno", "Szczecin", "Las Palmas", "Bologna", "Floransa", "Yaş", "Plovdiv", "Bochum", "Wuppertal", "Bydgoszcz", "Utrecht", "Bilbao", "Nice", "Lublin", " Varna", "Bielefeld", "Alicante", "Cordoba", "Bonn", "Cluj-Napoca", "Bari", "Timisoara", "Selanik", "Münster" };

                    lng_ads_ok = "Reklamlar kaldırıldı";
                    lng_ads_nook = "Satın alma hatası";
                    lng_ads_wait = "Bekleyen ödeme";

                    // Twenty-two male names. One is added twice, and both copies stay in the list.
                    imieM.Add("Yusuf");
                    imieM.Add("Berat");
                    imieM.Add("Mustafa");
                    imieM.Add("Emir");
                    imieM.Add("Ahmet");
                    imieM.Add("Ömer");
                    imieM.Add("Mehmet");
                    imieM.Add("Muhammed");
                    imieM.Add("Emirhan");
                    imieM.Add("Eymen");
                    imieM.Add("Ali");
                    imieM.Add("Hüseyin");
                    imieM.Add("Hasan");
                    imieM.Add("İbrahim");
                    imieM.Add("İsmail");
                    imieM.Add("Osman");
                    imieM.Add("Yusuf");
                    imieM.Add("Eşref");
                    imieM.Add("Evrim");
                    imieM.Add("Furkan");
                    imieM.Add("Feyyaz");
                    imieM.Add("Çağatay");

                    // Twenty-three female names.
                    imieW.Add("Zeynep");
                    imieW.Add("Elif");
                    imieW.Add("Ecrin");
                    imieW.Add("Yağmur");
                    imieW.Add("Azra");
                    imieW.Add("Zehra");
                    imieW.Add("Nisanur");
                    imieW.Add("Ela");
                    imieW.Add("Belinay");
                    imieW.Add("Nehir");
                    imieW.Add("Fatma");
                    imieW.Add("Ayşe");
                    imieW.Add("Emine");
                    imieW.Add("Hatice");
                    imieW.Add("Meryem");
                    imieW.Add("Şerife");
                    imieW.Add("Sultan");
                    imieW.Add("Nadia");
                    imieW.Add("Nagehan");
                    imieW.Add("Nasrin");
                    imieW.Add("Necla");
                    imieW.Add("Şebnem");
                    imieW.Add("Şükran");

                    // Ends the Turkish case, the last one. Any language code other than the
                    // sixteen handled above leaves the switch without assigning anything.
                    break;
            }
        }
    }
}
