// Stand-in for Java.Util.Locale of Xamarin.Android: the device language is the current culture's.
using System.Globalization;

namespace Java.Util
{
    public class Locale
    {
        public static Locale Default => new Locale();

        public string Language => CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
    }
}
