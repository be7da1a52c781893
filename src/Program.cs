/*
 * Opens the settings dialog modally on a fresh session, then prints each settings property as
 * name=value to standard output.
 */
using System;

namespace Obsalin
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            var session = new AppSession( "", "", new AppSettings() );
            new FrmDaldeRenSetting( session ).ShowDialog();
            foreach (var p in typeof( AppSettings ).GetProperties())
                Console.WriteLine( p.Name + "=" + p.GetValue( session.Cfg ) );
        }
    }
}
