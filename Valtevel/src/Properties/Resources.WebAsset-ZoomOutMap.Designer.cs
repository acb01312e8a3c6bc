namespace Valtevel.Properties {
    public partial class Resources {
        
        public static System.Drawing.Bitmap WebAsset_16x16 {
            get {
                object obj = ResourceManager.GetObject("WebAsset_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap WebAsset_32x32 {
            get {
                object obj = ResourceManager.GetObject("WebAsset_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Weekend_16x16 {
            get {
                object obj = ResourceManager.GetObject("Weekend_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Weekend_32x32 {
            get {
                object obj = ResourceManager.GetObject("Weekend_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Whatshot_16x16 {
            get {
                object obj = ResourceManager.GetObject("Whatshot_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Whatshot_32x32 {
            get {
                object obj = ResourceManager.GetObject("Whatshot_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Widgets_16x16 {
            get {
                object obj = ResourceManager.GetObject("Widgets_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Widgets_32x32 {
            get {
                object obj = ResourceManager.GetObject("Widgets_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Wifi_16x16 {
            get {
                object obj = ResourceManager.GetObject("Wifi_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Wifi_32x32 {
            get {
                object obj = ResourceManager.GetObject("Wifi_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap WifiLock_16x16 {
            get {
                object obj = ResourceManager.GetObject("WifiLock_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap WifiLock_32x32 {
            get {
                object obj = ResourceManager.GetObject("WifiLock_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap WifiTethering_16x16 {
            get {
                object obj = ResourceManager.GetObject("WifiTethering_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap WifiTethering_32x32 {
            get {
                object obj = ResourceManager.GetObject("WifiTethering_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Work_16x16 {
            get {
                object obj = ResourceManager.GetObject("Work_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Work_32x32 {
            get {
                object obj = ResourceManager.GetObject("Work_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap WrapText_16x16 {
            get {
                object obj = ResourceManager.GetObject("WrapText_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap WrapText_32x32 {
            get {
                object obj = ResourceManager.GetObject("WrapText_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Xml_16x16 {
            get {
                object obj = ResourceManager.GetObject("Xml_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap YoutubeSearchedFor_16x16 {
            get {
                object obj = ResourceManager.GetObject("YoutubeSearchedFor_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap YoutubeSearchedFor_32x32 {
            get {
                object obj = ResourceManager.GetObject("YoutubeSearchedFor_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ZoomIn_16x16 {
            get {
                object obj = ResourceManager.GetObject("ZoomIn_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ZoomIn_32x32 {
            get {
                object obj = ResourceManager.GetObject("ZoomIn_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ZoomOut_16x16 {
            get {
                object obj = ResourceManager.GetObject("ZoomOut_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ZoomOut_32x32 {
            get {
                object obj = ResourceManager.GetObject("ZoomOut_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ZoomOutMap_16x16 {
            get {
                object obj = ResourceManager.GetObject("ZoomOutMap_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ZoomOutMap_32x32 {
            get {
                object obj = ResourceManager.GetObject("ZoomOutMap_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
