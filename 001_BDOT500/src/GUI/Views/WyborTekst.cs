/*
 * Builds a Polish count label and picks the noun form from the last digits: 1 gives "pozycja", 3
 * or 23 give "pozycje", and 12 or 25 give "pozycji".
 */
namespace BDOT500.GUI.Views
{
    internal static class WyborTekst
    {
        public static string Pozycje(int n)
        {
            string text;
            var m10 = n % 10;
            var m100 = n % 100;
            if (n == 1) text = "pozycja";
            else if (m10 >= 2 && m10 <= 4 && (m100 < 12 || m100 > 14)) text = "pozycje";
            else text = "pozycji";
            return $"{n} {text}";
        }
    }
}
