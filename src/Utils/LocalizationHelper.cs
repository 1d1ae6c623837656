using System;
using System.Collections.Generic;

namespace RoutedLocalizationExample.Utils
{
    /// <summary>
    /// Puts the user's language code first in a request URL's path.
    /// </summary>
    public static class LocalizationHelper
    {
        private const string DefaultLang = "en";

        private static readonly IList<string> SupportedLangs = new List<string>() { "en", "ru" };

        /// <summary>
        /// Rebuilds the URL with the code of the first supported entry of userLangs ("en" when none is)
        /// as its first path segment: put in before a controller name or at the bare root, kept where a
        /// supported code already stands, and put in place of any other first segment.
        /// </summary>
        public static string GetLocalisedUrl(Uri uri, IList<string> controllersNames, IList<string> userLangs)
        {
            string lang = GetUserLang(userLangs);
            string path = uri.AbsolutePath;
            int end = path.IndexOf('/', 1);
            string first = end < 0 ? path.Substring(1) : path.Substring(1, end - 1);
            if (first.Length == 0 || controllersNames.Contains(first))
            {
                path = "/" + lang + path;
            }
            else if (!SupportedLangs.Contains(first))
            {
                path = "/" + lang + (end < 0 ? string.Empty : path.Substring(end));
            }
            UriBuilder builder = new UriBuilder(uri) { Path = path };
            return builder.ToString();
        }

        private static string GetUserLang(IList<string> userLangs)
        {
            if (userLangs != null)
            {
                foreach (string userLang in userLangs)
                {
                    string lang = userLang.Split('-')[0];
                    if (SupportedLangs.Contains(lang))
                    {
                        return lang;
                    }
                }
            }
            return DefaultLang;
        }
    }
}
