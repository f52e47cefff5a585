/*
 * Holds one game-phase value that any code can read or set through a static field. The enum lists
 * the phases it can take.
 */
namespace OkraglaFortuna
{
    public class FazaState
    {
        public enum State
        { 
            Pauza,
            Kreciol,
            KreciolWynik,
            WyborAkcji,
            WjazdKreciola,
            ZjazdKreciola,
            Rozwiazanie,
            RozwiazanieOK,
            Podium,
            Samogloska,
            Pass,
            Spolgloska,
            Automat,
            AutomatZmianaGracza,
            Zakrecone,
            SprawdzSpolgloske,
            SprawdzSpolgloske2,
            SprawdzSamogloske,
            SprawdzSamogloske2,
            WyborGraczy,
            Undefined
        }
        /// <summary>
        /// Shared without an instance. Startowe in OkraglaFortuna sets it to WyborAkcji at launch.
        /// </summary>
        public static State state;
    }
}
