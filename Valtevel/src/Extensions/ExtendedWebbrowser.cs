/*
 * Sets the FEATURE_BROWSER_EMULATION registry value for this program under HKEY_CURRENT_USER,
 * which selects the Internet Explorer mode used by WebBrowser controls. It writes the value for
 * both name.exe and name.vshost.exe. Each write goes to the normal key and to the Wow6432Node key,
 * and any failure is ignored.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Valtevel.Extensions {
    public static class ExtendedWebbrowser {
        public static void SetBrowserVersionToMax() {
            var appName = Assembly.GetEntryAssembly().GetName().Name;

            // 999999 is passed as a version number higher than any real one.
            FixBrowserVersion(appName, 999999);
        }

        public static void FixBrowserVersion(string appName, int ieVer) {
            FixBrowserVersion_Internal("HKEY_CURRENT_USER", appName + ".exe", ieVer);
            FixBrowserVersion_Internal("HKEY_CURRENT_USER", appName + ".vshost.exe", ieVer);
        }

        private static void FixBrowserVersion_Internal(string root, string appName, int ieVer) {
            try {
                Registry.SetValue(root + @"\Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION",
                    appName, ieVer, RegistryValueKind.DWord);
            }
            catch (Exception) { } //fail silently if we don't have the right
            // The second key is written even if the first write failed, because each write has its
            // own try block.
            try {
                Registry.SetValue(root + @"\Software\Wow6432Node\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION",
                    appName, ieVer, RegistryValueKind.DWord);
            }
            catch (Exception) { }
        }
    }
}
