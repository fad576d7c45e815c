/*
 * Console entry point that picks a lookup by its first argument: sql prints a named SQL command,
 * con prints a named connection string, and lists prints whether two comma-separated lists hold
 * the same items.
 */
using System;
using System.Collections.Generic;
using Tallaza.Core.Providers;

namespace Tallaza.Core.Example
{
    public static class Program
    {
        /// <summary>
        /// Запуск: sql NAME [FILE [SCHEMA]] | con NAME [FILE] | lists A,B,C C,B,A
        /// </summary>
        public static void Main(string[] args)
        {
            switch (args[0])
            {
                case "sql":
                    // A third argument switches to the XmlFile source read from that path, with an
                    // optional fourth argument (or null) passed to the constructor; otherwise the
                    // Own source is used.
                    var sqlProvider = args.Length > 2
                        ? new TSqlCommandsProvider(Enums.TProviderType.XmlFile, args.Length > 3 ? args[3] : null) { ConfigFilePath = args[2] }
                        : new TSqlCommandsProvider(Enums.TProviderType.Own);
                    Console.WriteLine(sqlProvider.GetSqlCommandByName(args[1]));
                    break;
                case "con":
                    var conProvider = args.Length > 2
                        ? new TConnectionStringsProvider(Enums.TProviderType.XmlFile) { ConfigFilePath = args[2] }
                        : new TConnectionStringsProvider(Enums.TProviderType.Own);
                    Console.WriteLine(conProvider.GetConnectionStringByName(args[1]));
                    break;
                case "lists":
                    Console.WriteLine(Computing.IsListEquals(new List<string>(args[1].Split(',')), new List<string>(args[2].Split(','))));
                    break;
            }
        }
    }
}
