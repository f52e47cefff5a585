namespace OkraglaFortuna
{
    /// <summary>
    /// Holds the game-wide screen state shared through a static field.
    /// </summary>
    public class GameState
    {
        //W zależności od stanu fizyka gry zmienia zachowanie gry.
        public enum StateGame
        {
            Intro,
            MainMenu,
            Turniej,
            SetAvatar,
            WyborGraczy,
            World,
            Exit
        }

        public static StateGame stateGame;
        
        /// <summary>
        /// When false, the game skips showing ads.
        /// </summary>
        public static bool czyReklama = true;   //Jeżeli nabyto paczkę Vip3 ustaw na false w tej wersji.
    }
}
