/*
 * Holds one shared static Settings instance whose flag the tests set before Import.
 */
namespace SQLConnector.Properties
{
    internal class Settings
    {
        internal static readonly Settings Default = new Settings();
        internal bool Xl2016InitOnOpen;
    }
}
