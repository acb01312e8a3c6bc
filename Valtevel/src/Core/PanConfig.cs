namespace Valtevel
{
    /// <summary>
    /// Switches of the framework, set by the host program before use.
    /// </summary>
    public static class PanConfig
    {
        public class WebConfig
        {
            public bool TemplateCacheEnabled { get; set; } = true;
        }

        public class PersistenceEngineConfig
        {
            public bool FastCacheObjectInDataManager { get; set; } = true;
            public bool CheckIfDirtyOnResolve { get; set; } = true;
            public bool AutoRefreshObjects { get; set; } = true;
        }

        public class JsonConfig
        {
            public bool ShowClassDescription { get; set; } = true;
        }

        public static WebConfig Web { get; } = new WebConfig();
        public static PersistenceEngineConfig PersistenceEngine { get; } = new PersistenceEngineConfig();
        public static JsonConfig Json { get; } = new JsonConfig();

        public static bool DebugMode { get; set; }
        public static bool QuickListComparisonInDataManager { get; set; }
        public static bool FixColors { get; set; }
        public static bool FullClearOnPanTree { get; set; }
        public static bool SuspendInactiveModulePanels { get; set; }
    }
}
