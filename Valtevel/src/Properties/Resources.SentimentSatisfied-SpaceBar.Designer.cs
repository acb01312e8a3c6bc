namespace Valtevel.Properties {
    public partial class Resources {

        public static global::System.Drawing.Bitmap SentimentSatisfied_32x32 {
            get {
                object obj = ResourceManager.GetObject("SentimentSatisfied_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SentimentVeryDissatisfied_16x16 {
            get {
                object obj = ResourceManager.GetObject("SentimentVeryDissatisfied_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SentimentVeryDissatisfied_32x32 {
            get {
                object obj = ResourceManager.GetObject("SentimentVeryDissatisfied_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SentimentVerySatisfied_16x16 {
            get {
                object obj = ResourceManager.GetObject("SentimentVerySatisfied_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SentimentVerySatisfied_32x32 {
            get {
                object obj = ResourceManager.GetObject("SentimentVerySatisfied_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Settings_16x16 {
            get {
                object obj = ResourceManager.GetObject("Settings_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Settings_32x32 {
            get {
                object obj = ResourceManager.GetObject("Settings_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SettingsApplications_16x16 {
            get {
                object obj = ResourceManager.GetObject("SettingsApplications_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SettingsApplications_32x32 {
            get {
                object obj = ResourceManager.GetObject("SettingsApplications_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SettingsBackupRestore_16x16 {
            get {
                object obj = ResourceManager.GetObject("SettingsBackupRestore_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SettingsBackupRestore_32x32 {
            get {
                object obj = ResourceManager.GetObject("SettingsBackupRestore_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SettingsBluetooth_16x16 {
            get {
                object obj = ResourceManager.GetObject("SettingsBluetooth_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SettingsBluetooth_32x32 {
            get {
                object obj = ResourceManager.GetObject("SettingsBluetooth_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SettingsBrightness_16x16 {
            get {
                object obj = ResourceManager.GetObject("SettingsBrightness_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SettingsBrightness_32x32 {
            get {
                object obj = ResourceManager.GetObject("SettingsBrightness_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SettingsCell_16x16 {
            get {
                object obj = ResourceManager.GetObject("SettingsCell_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SettingsCell_32x32 {
            get {
                object obj = ResourceManager.GetObject("SettingsCell_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SettingsEthernet_16x16 {
            get {
                object obj = ResourceManager.GetObject("SettingsEthernet_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SettingsEthernet_32x32 {
            get {
                object obj = ResourceManager.GetObject("SettingsEthernet_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SettingsInputAntenna_16x16 {
            get {
                object obj = ResourceManager.GetObject("SettingsInputAntenna_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SettingsInputAntenna_32x32 {
            get {
                object obj = ResourceManager.GetObject("SettingsInputAntenna_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SettingsInputComponent_16x16 {
            get {
                object obj = ResourceManager.GetObject("SettingsInputComponent_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SettingsInputComponent_32x32 {
            get {
                object obj = ResourceManager.GetObject("SettingsInputComponent_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SettingsInputComposite_16x16 {
            get {
                object obj = ResourceManager.GetObject("SettingsInputComposite_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SettingsInputComposite_32x32 {
            get {
                object obj = ResourceManager.GetObject("SettingsInputComposite_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SettingsInputHdmi_16x16 {
            get {
                object obj = ResourceManager.GetObject("SettingsInputHdmi_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SettingsInputHdmi_32x32 {
            get {
                object obj = ResourceManager.GetObject("SettingsInputHdmi_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SettingsInputSvideo_16x16 {
            get {
                object obj = ResourceManager.GetObject("SettingsInputSvideo_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SettingsInputSvideo_32x32 {
            get {
                object obj = ResourceManager.GetObject("SettingsInputSvideo_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SettingsOverscan_16x16 {
            get {
                object obj = ResourceManager.GetObject("SettingsOverscan_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SettingsOverscan_32x32 {
            get {
                object obj = ResourceManager.GetObject("SettingsOverscan_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SettingsPhone_16x16 {
            get {
                object obj = ResourceManager.GetObject("SettingsPhone_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SettingsPhone_32x32 {
            get {
                object obj = ResourceManager.GetObject("SettingsPhone_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SettingsPower_16x16 {
            get {
                object obj = ResourceManager.GetObject("SettingsPower_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SettingsPower_32x32 {
            get {
                object obj = ResourceManager.GetObject("SettingsPower_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SettingsRemote_16x16 {
            get {
                object obj = ResourceManager.GetObject("SettingsRemote_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SettingsRemote_32x32 {
            get {
                object obj = ResourceManager.GetObject("SettingsRemote_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SettingsSystemDaydream_16x16 {
            get {
                object obj = ResourceManager.GetObject("SettingsSystemDaydream_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SettingsSystemDaydream_32x32 {
            get {
                object obj = ResourceManager.GetObject("SettingsSystemDaydream_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SettingsVoice_16x16 {
            get {
                object obj = ResourceManager.GetObject("SettingsVoice_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SettingsVoice_32x32 {
            get {
                object obj = ResourceManager.GetObject("SettingsVoice_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Share_16x16 {
            get {
                object obj = ResourceManager.GetObject("Share_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Share_32x32 {
            get {
                object obj = ResourceManager.GetObject("Share_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Shop_16x16 {
            get {
                object obj = ResourceManager.GetObject("Shop_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Shop_32x32 {
            get {
                object obj = ResourceManager.GetObject("Shop_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap ShoppingBasket_16x16 {
            get {
                object obj = ResourceManager.GetObject("ShoppingBasket_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap ShoppingBasket_32x32 {
            get {
                object obj = ResourceManager.GetObject("ShoppingBasket_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap ShoppingCart_16x16 {
            get {
                object obj = ResourceManager.GetObject("ShoppingCart_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap ShoppingCart_32x32 {
            get {
                object obj = ResourceManager.GetObject("ShoppingCart_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap ShopTwo_16x16 {
            get {
                object obj = ResourceManager.GetObject("ShopTwo_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap ShopTwo_32x32 {
            get {
                object obj = ResourceManager.GetObject("ShopTwo_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap ShortText_16x16 {
            get {
                object obj = ResourceManager.GetObject("ShortText_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap ShortText_32x32 {
            get {
                object obj = ResourceManager.GetObject("ShortText_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap ShowChart_16x16 {
            get {
                object obj = ResourceManager.GetObject("ShowChart_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap ShowChart_32x32 {
            get {
                object obj = ResourceManager.GetObject("ShowChart_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Shuffle_16x16 {
            get {
                object obj = ResourceManager.GetObject("Shuffle_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Shuffle_32x32 {
            get {
                object obj = ResourceManager.GetObject("Shuffle_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalCellular0Bar_16x16 {
            get {
                object obj = ResourceManager.GetObject("SignalCellular0Bar_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalCellular0Bar_32x32 {
            get {
                object obj = ResourceManager.GetObject("SignalCellular0Bar_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalCellular1Bar_16x16 {
            get {
                object obj = ResourceManager.GetObject("SignalCellular1Bar_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalCellular1Bar_32x32 {
            get {
                object obj = ResourceManager.GetObject("SignalCellular1Bar_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalCellular2Bar_16x16 {
            get {
                object obj = ResourceManager.GetObject("SignalCellular2Bar_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalCellular2Bar_32x32 {
            get {
                object obj = ResourceManager.GetObject("SignalCellular2Bar_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalCellular3Bar_16x16 {
            get {
                object obj = ResourceManager.GetObject("SignalCellular3Bar_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalCellular3Bar_32x32 {
            get {
                object obj = ResourceManager.GetObject("SignalCellular3Bar_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalCellular4Bar_16x16 {
            get {
                object obj = ResourceManager.GetObject("SignalCellular4Bar_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalCellular4Bar_32x32 {
            get {
                object obj = ResourceManager.GetObject("SignalCellular4Bar_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalCellularConnectedNoInternet0Bar_16x16 {
            get {
                object obj = ResourceManager.GetObject("SignalCellularConnectedNoInternet0Bar_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalCellularConnectedNoInternet0Bar_32x32 {
            get {
                object obj = ResourceManager.GetObject("SignalCellularConnectedNoInternet0Bar_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalCellularConnectedNoInternet1Bar_16x16 {
            get {
                object obj = ResourceManager.GetObject("SignalCellularConnectedNoInternet1Bar_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalCellularConnectedNoInternet1Bar_32x32 {
            get {
                object obj = ResourceManager.GetObject("SignalCellularConnectedNoInternet1Bar_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalCellularConnectedNoInternet2Bar_16x16 {
            get {
                object obj = ResourceManager.GetObject("SignalCellularConnectedNoInternet2Bar_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalCellularConnectedNoInternet2Bar_32x32 {
            get {
                object obj = ResourceManager.GetObject("SignalCellularConnectedNoInternet2Bar_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalCellularConnectedNoInternet3Bar_16x16 {
            get {
                object obj = ResourceManager.GetObject("SignalCellularConnectedNoInternet3Bar_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalCellularConnectedNoInternet3Bar_32x32 {
            get {
                object obj = ResourceManager.GetObject("SignalCellularConnectedNoInternet3Bar_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalCellularConnectedNoInternet4Bar_16x16 {
            get {
                object obj = ResourceManager.GetObject("SignalCellularConnectedNoInternet4Bar_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalCellularConnectedNoInternet4Bar_32x32 {
            get {
                object obj = ResourceManager.GetObject("SignalCellularConnectedNoInternet4Bar_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalCellularNoSim_16x16 {
            get {
                object obj = ResourceManager.GetObject("SignalCellularNoSim_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalCellularNoSim_32x32 {
            get {
                object obj = ResourceManager.GetObject("SignalCellularNoSim_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalCellularNull_16x16 {
            get {
                object obj = ResourceManager.GetObject("SignalCellularNull_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalCellularNull_32x32 {
            get {
                object obj = ResourceManager.GetObject("SignalCellularNull_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalCellularOff_16x16 {
            get {
                object obj = ResourceManager.GetObject("SignalCellularOff_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalCellularOff_32x32 {
            get {
                object obj = ResourceManager.GetObject("SignalCellularOff_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalWifi0Bar_16x16 {
            get {
                object obj = ResourceManager.GetObject("SignalWifi0Bar_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalWifi0Bar_32x32 {
            get {
                object obj = ResourceManager.GetObject("SignalWifi0Bar_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalWifi1Bar_16x16 {
            get {
                object obj = ResourceManager.GetObject("SignalWifi1Bar_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalWifi1Bar_32x32 {
            get {
                object obj = ResourceManager.GetObject("SignalWifi1Bar_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalWifi1BarLock_16x16 {
            get {
                object obj = ResourceManager.GetObject("SignalWifi1BarLock_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalWifi1BarLock_32x32 {
            get {
                object obj = ResourceManager.GetObject("SignalWifi1BarLock_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalWifi2Bar_16x16 {
            get {
                object obj = ResourceManager.GetObject("SignalWifi2Bar_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalWifi2Bar_32x32 {
            get {
                object obj = ResourceManager.GetObject("SignalWifi2Bar_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalWifi2BarLock_16x16 {
            get {
                object obj = ResourceManager.GetObject("SignalWifi2BarLock_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalWifi2BarLock_32x32 {
            get {
                object obj = ResourceManager.GetObject("SignalWifi2BarLock_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalWifi3Bar_16x16 {
            get {
                object obj = ResourceManager.GetObject("SignalWifi3Bar_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalWifi3Bar_32x32 {
            get {
                object obj = ResourceManager.GetObject("SignalWifi3Bar_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalWifi3BarLock_16x16 {
            get {
                object obj = ResourceManager.GetObject("SignalWifi3BarLock_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalWifi3BarLock_32x32 {
            get {
                object obj = ResourceManager.GetObject("SignalWifi3BarLock_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalWifi4Bar_16x16 {
            get {
                object obj = ResourceManager.GetObject("SignalWifi4Bar_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalWifi4Bar_32x32 {
            get {
                object obj = ResourceManager.GetObject("SignalWifi4Bar_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalWifi4BarLock_16x16 {
            get {
                object obj = ResourceManager.GetObject("SignalWifi4BarLock_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalWifi4BarLock_32x32 {
            get {
                object obj = ResourceManager.GetObject("SignalWifi4BarLock_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalWifiOff_16x16 {
            get {
                object obj = ResourceManager.GetObject("SignalWifiOff_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SignalWifiOff_32x32 {
            get {
                object obj = ResourceManager.GetObject("SignalWifiOff_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SimCard_16x16 {
            get {
                object obj = ResourceManager.GetObject("SimCard_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SimCard_32x32 {
            get {
                object obj = ResourceManager.GetObject("SimCard_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SimCardAlert_16x16 {
            get {
                object obj = ResourceManager.GetObject("SimCardAlert_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SimCardAlert_32x32 {
            get {
                object obj = ResourceManager.GetObject("SimCardAlert_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SkipNext_16x16 {
            get {
                object obj = ResourceManager.GetObject("SkipNext_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SkipNext_32x32 {
            get {
                object obj = ResourceManager.GetObject("SkipNext_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SkipPrevious_16x16 {
            get {
                object obj = ResourceManager.GetObject("SkipPrevious_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SkipPrevious_32x32 {
            get {
                object obj = ResourceManager.GetObject("SkipPrevious_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Slideshow_16x16 {
            get {
                object obj = ResourceManager.GetObject("Slideshow_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Slideshow_32x32 {
            get {
                object obj = ResourceManager.GetObject("Slideshow_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SlowMotionVideo_16x16 {
            get {
                object obj = ResourceManager.GetObject("SlowMotionVideo_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SlowMotionVideo_32x32 {
            get {
                object obj = ResourceManager.GetObject("SlowMotionVideo_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Smartphone_16x16 {
            get {
                object obj = ResourceManager.GetObject("Smartphone_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Smartphone_32x32 {
            get {
                object obj = ResourceManager.GetObject("Smartphone_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SmokeFree_16x16 {
            get {
                object obj = ResourceManager.GetObject("SmokeFree_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SmokeFree_32x32 {
            get {
                object obj = ResourceManager.GetObject("SmokeFree_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SmokingRooms_16x16 {
            get {
                object obj = ResourceManager.GetObject("SmokingRooms_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SmokingRooms_32x32 {
            get {
                object obj = ResourceManager.GetObject("SmokingRooms_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Sms_16x16 {
            get {
                object obj = ResourceManager.GetObject("Sms_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Sms_32x32 {
            get {
                object obj = ResourceManager.GetObject("Sms_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SmsFailed_16x16 {
            get {
                object obj = ResourceManager.GetObject("SmsFailed_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SmsFailed_32x32 {
            get {
                object obj = ResourceManager.GetObject("SmsFailed_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Snooze_16x16 {
            get {
                object obj = ResourceManager.GetObject("Snooze_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Snooze_32x32 {
            get {
                object obj = ResourceManager.GetObject("Snooze_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Sort_16x16 {
            get {
                object obj = ResourceManager.GetObject("Sort_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Sort_32x32 {
            get {
                object obj = ResourceManager.GetObject("Sort_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SortByAlpha_16x16 {
            get {
                object obj = ResourceManager.GetObject("SortByAlpha_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SortByAlpha_32x32 {
            get {
                object obj = ResourceManager.GetObject("SortByAlpha_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Spa_16x16 {
            get {
                object obj = ResourceManager.GetObject("Spa_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Spa_32x32 {
            get {
                object obj = ResourceManager.GetObject("Spa_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SpaceBar_16x16 {
            get {
                object obj = ResourceManager.GetObject("SpaceBar_16x16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap SpaceBar_32x32 {
            get {
                object obj = ResourceManager.GetObject("SpaceBar_32x32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
