/*
 * Stand-in for the program's string decoder: it hands the text back as it was given and decodes
 * nothing.
 */
namespace Obsalin
{
    public static class Module1
    {
        public static string SERT( string text, int key )
        {
            return text;
        }
    }
}
