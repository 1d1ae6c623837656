using System;
using System.Collections.Generic;
using System.Linq;
using RoutedLocalizationExample.Utils;

namespace RoutedLocalizationExample.Example
{
    public static class Program
    {
        /// <summary>
        /// Arguments: the URL, the controller names comma-separated, then the user's languages in order of preference.
        /// </summary>
        public static void Main(string[] args)
        {
            Uri uri = new Uri(args[0]);
            IList<string> controllersNames = args[1].Split(',');
            IList<string> userLangs = args.Skip(2).ToList();
            Console.WriteLine(LocalizationHelper.GetLocalisedUrl(uri, controllersNames, userLangs));
        }
    }
}
