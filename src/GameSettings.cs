/*
 * Fixed 1280 by 720 screen size as compile-time constants.
 */
namespace OkraglaFortuna
{
    public class GameSettings
    {
        public const int screenWidth = 1280;
        public const int screenHeight = 720;
    }
}
