/*
 * Chooses the UI language and supplies localized strings. The constructor captures
 * Application.Current and calls InitLang. InitLang picks a culture and a language folder from a
 * registry flag and the current culture, applies the culture to the thread, merges that folder's
 * XAML dictionary into the application resources and caches every ResourceStrings value it finds.
 * GetResourceString serves from the cache, falls back to a resource lookup that it then caches,
 * and returns an empty string when the key is missing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Microsoft.Win32;
using System.Windows;

namespace AlvaLio
{
    public class ResourceStringsHelper
    {
        /// <summary>
        /// Cache keyed by enum value. Entries are only added, never removed or replaced.
        /// </summary>
        private Dictionary<ResourceStrings, string> _resource_strings;
        private Application _application;

        /// <summary>
        /// This is a constructor for the class.
        /// </summary>
        public ResourceStringsHelper()
        {
            _resource_strings = new Dictionary<ResourceStrings, string>();
            _application = Application.Current;
            InitLang();
         }

        /// <summary>
        /// Returns false when the dictionary cannot be loaded or preloaded, and the constructor
        /// ignores that result. English and en-US stay in effect when the flag equals 1 or when the
        /// language is not one of the listed cases.
        /// </summary>
        private bool InitLang()
        {
            string culture = "en-US";
            string strLocation = "english";

            TbReg reg = new TbReg("General");
            int nValue = 0;
            // GetIntValue leaves nValue at 0 when the setting is missing, so by default the system
            // language is followed.
            reg.GetIntValue("Use English language", ref nValue);
            if (nValue != 1)
            {
                string lang = CultureInfo.CurrentCulture.ThreeLetterISOLanguageName;
                switch (lang)
                {
                    case "jpn":
                        strLocation = "japanese";
                        culture = "ja-JP";
                        break;
                    case "fra":
                        strLocation = "french";
                        culture = "fr-FR";
                        break;
                    case "pol":
                        strLocation = "polish";
                        culture = "pl-PL";
                        break;
                    case "ces":
                        strLocation = "czech";
                        culture = "cs-CZ";
                        break;
                    case "deu":
                        strLocation = "german";
                        culture = "de-DE";
                        break;
                    case "spa":
                        strLocation = "spanish";
                        culture = "es-ES";
                        break;
                    case "ita":
                        strLocation = "italian";
                        culture = "it-IT";
                        break;
                    case "rus":
                        strLocation = "russian";
                        culture = "ru-RU";
                        break;
                    case "zho":
                        // Chinese is split by the Windows language name. Any other Chinese variant
                        // falls back to English.
                        switch (CultureInfo.CurrentCulture.ThreeLetterWindowsLanguageName)
                        {
                            case "CHS":
                                strLocation = "chinese-simplified";
                                culture = "zh-CN";
                                break;
                            case "CHT":
                                strLocation = "chinese";
                                culture = "zh-TW";
                                break;
                            default:
                                break;
                        }
                        break;
                    case "kor":
                        strLocation = "korean";
                        culture = "ko-KR";
                        break;
                    case "por":
                        strLocation = "portuguese-brazilian";
                        culture = "pt-BR";
                        break;
                    case "tur":
                        strLocation = "turkish";
                        culture = "tr-TR";
                        break;
                    default:
                        break;
                }
            }
            
            // The chosen culture becomes the thread's formatting and UI culture, which also
            // changes how later culture-sensitive parsing and ToString calls on this thread
            // behave.
            Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;

            try
            {
                ResourceDictionary rd = new ResourceDictionary();
                Uri url = new System.Uri("pack://application:,,,/AlvaLio;component/lang/" + strLocation + "/sldbuppdictionary.xaml");
                rd.Source = url;
                // Each new helper adds one more merged dictionary to the application resources.
                _application.Resources.MergedDictionaries.Add(rd);
                PreloadResourceStrings();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Enum values with no matching resource key are skipped and left for GetResourceString to
        /// look up on demand.
        /// </summary>
        private void PreloadResourceStrings()
        {
            foreach (ResourceStrings e in Enum.GetValues(typeof(ResourceStrings)))
            {
                object FoundString = null;
                try
                {
                    // FindResource throws for a missing key, and the catch turns that into a null
                    // result.
                    FoundString = _application.FindResource((object)e.ToString());
                } catch (ResourceReferenceKeyNotFoundException)
                {
                }
                if (FoundString != null)
                {
                    if (_resource_strings == null)
                    {
                        _resource_strings = new Dictionary<ResourceStrings, string>();
                    }
                    _resource_strings.Add(e, FoundString.ToString());
                }
                
            }
        }

        /// <summary>
        /// A key served from the cache never reaches FindResource again. A key that is found
        /// nowhere returns an empty string and is not cached.
        /// </summary>
        public string GetResourceString(ResourceStrings eString)
        {
            string resourcestring = "";
            try
            {
                if ((_resource_strings != null) && (_resource_strings.ContainsKey(eString)))
                {
                    return _resource_strings[eString];
                }

                object rl = _application.FindResource((object)eString.ToString());
                resourcestring = rl.ToString();
                if (_resource_strings == null)
                {
                    _resource_strings = new Dictionary<ResourceStrings, string>();
                }
                _resource_strings.Add(eString, resourcestring);
            } catch (ResourceReferenceKeyNotFoundException)
            {
            }
            return resourcestring;
        }
    }
}
