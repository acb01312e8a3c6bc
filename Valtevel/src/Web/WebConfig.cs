/*
 * Holds static switches for the web layer. TemplateCache reads and writes
 * PanConfig.Web.TemplateCacheEnabled, the same flag WebTemplates.Compile checks before it reuses a
 * compiled template; clearing the session after logout defaults to on.
 */
using System.Security.Cryptography;

namespace Valtevel.Web
{
    public class WebConfig
    {

        public static bool TemplateCache
        {
            get
            {
                return PanConfig.Web.TemplateCacheEnabled;
            }
            set
            {
                PanConfig.Web.TemplateCacheEnabled = value;
            }
        }

        public static class Sessions
        {

            public static bool AutoClearSessionAfterLogout { get; set; } = true;

        }
    }
}
