/*
 * Unit tests fix the exact URLs that LocalizationHelper.GetLocalisedUrl must return for a given
 * request path, list of controller names and ordered list of user languages. Each test builds a
 * Uri, takes the shared controller names from a helper, chooses a language list and compares the
 * returned string exactly. Because the comparison is exact, the expected strings also fix the
 * explicit ":80" port and whether a trailing slash is kept. The tests share no state.
 */
using System.Collections.Generic;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;
using RoutedLocalizationExample.Utils;

namespace RoutedLocalizationExample.Tests
{
    [TestClass]
    public class LocalizationUrlHandlerTests
    {
        /// <summary>
        /// Builds a new list on every call, so no test can change the input of another.
        /// </summary>
        private IList<string> GetMockedControllersNamesList()
        {
            return new List<string>() { "Home", "Person", "Department" };
        }

        /// <summary>
        /// Preferences are ordered, and with "en-EN" first the expected prefix in these tests is
        /// "en".
        /// </summary>
        private IList<string> GetMockedUserLangs()
        {
            return new List<string>() { "en-EN", "ru-RU" };
        }

        [TestMethod]
        public void LocaliseFreeRoute_Success()
        {
            Uri uri = new Uri("http://valid-domain-name.com");
            var controllersNamesList = GetMockedControllersNamesList();
            var userLangs = GetMockedUserLangs();
            string result = LocalizationHelper.GetLocalisedUrl(uri, controllersNamesList, userLangs);
            // An empty path is expected to become "/en/" with a trailing slash, while the
            // one-segment path in the next test expects "/en" with no slash.
            Assert.AreEqual<string>("http://valid-domain-name.com:80/en/", result);
        }

        [TestMethod]
        public void LocaliseInitialRouteWithBadLocale_Success()
        {
            Uri uri = new Uri("http://valid-domain-name.com/wronglocale");
            var controllersNamesList = GetMockedControllersNamesList();
            var userLangs = GetMockedUserLangs();
            string result = LocalizationHelper.GetLocalisedUrl(uri, controllersNamesList, userLangs);
            // The unknown lone segment "wronglocale" is expected to be dropped and replaced by
            // "en", not kept after it.
            Assert.AreEqual<string>("http://valid-domain-name.com:80/en", result);
        }

        [TestMethod]
        public void LocaliseNormalRoute_Success()
        {
            Uri uri = new Uri("http://valid-domain-name.com/Home/Index");
            var controllersNamesList = GetMockedControllersNamesList();
            var userLangs = GetMockedUserLangs();
            string result = LocalizationHelper.GetLocalisedUrl(uri, controllersNamesList, userLangs);
            // With no locale segment in the path, "en" is expected before "Home" and the rest of
            // the path stays the same.
            Assert.AreEqual<string>("http://valid-domain-name.com:80/en/Home/Index", result);
        }

        [TestMethod]
        public void LocaliseBadLocaleRoute_Success()
        {
            Uri uri = new Uri("http://valid-domain-name.com/wrongLocale/Home/Index");
            var controllersNamesList = GetMockedControllersNamesList();
            var userLangs = GetMockedUserLangs();
            string result = LocalizationHelper.GetLocalisedUrl(uri, controllersNamesList, userLangs);
            // "wrongLocale" sits before the known controller "Home" and is expected to be replaced
            // by "en", not kept beside it.
            Assert.AreEqual<string>("http://valid-domain-name.com:80/en/Home/Index", result);
        }

        [TestMethod]
        public void LocaliseRouteWithNoLangs_Success()
        {
            Uri uri = new Uri("http://valid-domain-name.com/Home/Index");
            var controllersNamesList = GetMockedControllersNamesList();
            // A null preference list must still give a result, and the expected code falls back to
            // "en".
            var userLangs = null as IList<string>;
            string result = LocalizationHelper.GetLocalisedUrl(uri, controllersNamesList, userLangs);
            Assert.AreEqual<string>("http://valid-domain-name.com:80/en/Home/Index", result);
        }

        [TestMethod]
        public void NoSupportedLocaleInLangs_Success()
        {
            Uri uri = new Uri("http://valid-domain-name.com/");
            var controllersNamesList = GetMockedControllersNamesList();
            var userLangs = new List<string>() { "ch-CH" };
            string result = LocalizationHelper.GetLocalisedUrl(uri, controllersNamesList, userLangs);
            // The only preference is unsupported, so the expected code is again "en".
            Assert.AreEqual<string>("http://valid-domain-name.com:80/en/", result);
        }

        [TestMethod]
        public void LocaliseRouteWithSecondLangSupported_Success()
        {
            Uri uri = new Uri("http://valid-domain-name.com/Home/Index");
            var controllersNamesList = GetMockedControllersNamesList();
            // "ch-CH" is unsupported, so the next preference, "ru-RU", gives the code.
            var userLangs = new List<string>() { "ch-CH", "ru-RU" };
            string result = LocalizationHelper.GetLocalisedUrl(uri, controllersNamesList, userLangs);
            Assert.AreEqual<string>("http://valid-domain-name.com:80/ru/Home/Index", result);
        }

        [TestMethod]
        public void LocaliseRouteWithSupportedLocale_Success()
        {
            // "ru" is a supported code already in the path, so it is kept over the user's "en".
            Uri uri = new Uri("http://valid-domain-name.com/ru/Home/Index");
            var controllersNamesList = GetMockedControllersNamesList();
            var userLangs = GetMockedUserLangs();
            string result = LocalizationHelper.GetLocalisedUrl(uri, controllersNamesList, userLangs);
            // The expected result is the input plus ":80", so a supported prefix passes through
            // unchanged.
            Assert.AreEqual<string>("http://valid-domain-name.com:80/ru/Home/Index", result);
        }
    }
}
