using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    public static class App
    {
        /// <summary>
        /// The open forms whose captions follow CT.Current.
        /// </summary>
        public static List<Form> TranslateForms = new List<Form>();

        public static void Debug( string message, string code = "" )
        {
            Console.Error.WriteLine( code == "" ? message : message + " [" + code + "]" );
        }
    }
}
