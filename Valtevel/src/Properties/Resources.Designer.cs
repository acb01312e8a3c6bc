namespace Valtevel.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public partial class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Valtevel.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static System.Drawing.Bitmap _3dRotation_16x16 {
            get {
                object obj = ResourceManager.GetObject("_3dRotation_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap _3dRotation_32x32 {
            get {
                object obj = ResourceManager.GetObject("_3dRotation_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AccessAlarm_16x16 {
            get {
                object obj = ResourceManager.GetObject("AccessAlarm_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AccessAlarm_32x32 {
            get {
                object obj = ResourceManager.GetObject("AccessAlarm_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AccessAlarms_16x16 {
            get {
                object obj = ResourceManager.GetObject("AccessAlarms_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AccessAlarms_32x32 {
            get {
                object obj = ResourceManager.GetObject("AccessAlarms_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Accessibility_16x16 {
            get {
                object obj = ResourceManager.GetObject("Accessibility_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Accessibility_32x32 {
            get {
                object obj = ResourceManager.GetObject("Accessibility_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Accessible_16x16 {
            get {
                object obj = ResourceManager.GetObject("Accessible_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Accessible_32x32 {
            get {
                object obj = ResourceManager.GetObject("Accessible_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AccessTime_16x16 {
            get {
                object obj = ResourceManager.GetObject("AccessTime_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AccessTime_32x32 {
            get {
                object obj = ResourceManager.GetObject("AccessTime_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AccountBalance_16x16 {
            get {
                object obj = ResourceManager.GetObject("AccountBalance_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AccountBalance_32x32 {
            get {
                object obj = ResourceManager.GetObject("AccountBalance_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AccountBalanceWallet_16x16 {
            get {
                object obj = ResourceManager.GetObject("AccountBalanceWallet_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AccountBalanceWallet_32x32 {
            get {
                object obj = ResourceManager.GetObject("AccountBalanceWallet_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AccountBox_16x16 {
            get {
                object obj = ResourceManager.GetObject("AccountBox_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AccountBox_32x32 {
            get {
                object obj = ResourceManager.GetObject("AccountBox_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AccountCircle_16x16 {
            get {
                object obj = ResourceManager.GetObject("AccountCircle_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AccountCircle_32x32 {
            get {
                object obj = ResourceManager.GetObject("AccountCircle_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AcUnit_16x16 {
            get {
                object obj = ResourceManager.GetObject("AcUnit_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AcUnit_32x32 {
            get {
                object obj = ResourceManager.GetObject("AcUnit_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Add_16x16 {
            get {
                object obj = ResourceManager.GetObject("Add_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Add_32x32 {
            get {
                object obj = ResourceManager.GetObject("Add_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Adb_16x16 {
            get {
                object obj = ResourceManager.GetObject("Adb_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Adb_32x32 {
            get {
                object obj = ResourceManager.GetObject("Adb_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AddAlarm_16x16 {
            get {
                object obj = ResourceManager.GetObject("AddAlarm_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AddAlarm_32x32 {
            get {
                object obj = ResourceManager.GetObject("AddAlarm_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AddAlert_16x16 {
            get {
                object obj = ResourceManager.GetObject("AddAlert_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AddAlert_32x32 {
            get {
                object obj = ResourceManager.GetObject("AddAlert_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AddAPhoto_16x16 {
            get {
                object obj = ResourceManager.GetObject("AddAPhoto_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AddAPhoto_32x32 {
            get {
                object obj = ResourceManager.GetObject("AddAPhoto_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AddBox_16x16 {
            get {
                object obj = ResourceManager.GetObject("AddBox_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AddBox_32x32 {
            get {
                object obj = ResourceManager.GetObject("AddBox_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AddCircle_16x16 {
            get {
                object obj = ResourceManager.GetObject("AddCircle_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AddCircle_32x32 {
            get {
                object obj = ResourceManager.GetObject("AddCircle_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AddCircleOutline_16x16 {
            get {
                object obj = ResourceManager.GetObject("AddCircleOutline_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AddCircleOutline_16x16_Black {
            get {
                object obj = ResourceManager.GetObject("AddCircleOutline_16x16_Black", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AddCircleOutline_16x16_Blue {
            get {
                object obj = ResourceManager.GetObject("AddCircleOutline_16x16_Blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AddCircleOutline_16x16_Grey {
            get {
                object obj = ResourceManager.GetObject("AddCircleOutline_16x16_Grey", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AddCircleOutline_32x32 {
            get {
                object obj = ResourceManager.GetObject("AddCircleOutline_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AddLocation_16x16 {
            get {
                object obj = ResourceManager.GetObject("AddLocation_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AddLocation_32x32 {
            get {
                object obj = ResourceManager.GetObject("AddLocation_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AddShoppingCart_16x16 {
            get {
                object obj = ResourceManager.GetObject("AddShoppingCart_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AddShoppingCart_32x32 {
            get {
                object obj = ResourceManager.GetObject("AddShoppingCart_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AddToPhotos_16x16 {
            get {
                object obj = ResourceManager.GetObject("AddToPhotos_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AddToPhotos_32x32 {
            get {
                object obj = ResourceManager.GetObject("AddToPhotos_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AddToQueue_16x16 {
            get {
                object obj = ResourceManager.GetObject("AddToQueue_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AddToQueue_32x32 {
            get {
                object obj = ResourceManager.GetObject("AddToQueue_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Adjust_16x16 {
            get {
                object obj = ResourceManager.GetObject("Adjust_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Adjust_32x32 {
            get {
                object obj = ResourceManager.GetObject("Adjust_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AirlineSeatFlat_16x16 {
            get {
                object obj = ResourceManager.GetObject("AirlineSeatFlat_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AirlineSeatFlat_32x32 {
            get {
                object obj = ResourceManager.GetObject("AirlineSeatFlat_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AirlineSeatFlatAngled_16x16 {
            get {
                object obj = ResourceManager.GetObject("AirlineSeatFlatAngled_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AirlineSeatFlatAngled_32x32 {
            get {
                object obj = ResourceManager.GetObject("AirlineSeatFlatAngled_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AirlineSeatIndividualSuite_16x16 {
            get {
                object obj = ResourceManager.GetObject("AirlineSeatIndividualSuite_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AirlineSeatIndividualSuite_32x32 {
            get {
                object obj = ResourceManager.GetObject("AirlineSeatIndividualSuite_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AirlineSeatLegroomExtra_16x16 {
            get {
                object obj = ResourceManager.GetObject("AirlineSeatLegroomExtra_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AirlineSeatLegroomExtra_32x32 {
            get {
                object obj = ResourceManager.GetObject("AirlineSeatLegroomExtra_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AirlineSeatLegroomNormal_16x16 {
            get {
                object obj = ResourceManager.GetObject("AirlineSeatLegroomNormal_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AirlineSeatLegroomNormal_32x32 {
            get {
                object obj = ResourceManager.GetObject("AirlineSeatLegroomNormal_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AirlineSeatLegroomReduced_16x16 {
            get {
                object obj = ResourceManager.GetObject("AirlineSeatLegroomReduced_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AirlineSeatLegroomReduced_32x32 {
            get {
                object obj = ResourceManager.GetObject("AirlineSeatLegroomReduced_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AirlineSeatReclineExtra_16x16 {
            get {
                object obj = ResourceManager.GetObject("AirlineSeatReclineExtra_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AirlineSeatReclineExtra_32x32 {
            get {
                object obj = ResourceManager.GetObject("AirlineSeatReclineExtra_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AirlineSeatReclineNormal_16x16 {
            get {
                object obj = ResourceManager.GetObject("AirlineSeatReclineNormal_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AirlineSeatReclineNormal_32x32 {
            get {
                object obj = ResourceManager.GetObject("AirlineSeatReclineNormal_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AirplanemodeActive_16x16 {
            get {
                object obj = ResourceManager.GetObject("AirplanemodeActive_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AirplanemodeActive_32x32 {
            get {
                object obj = ResourceManager.GetObject("AirplanemodeActive_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AirplanemodeInactive_16x16 {
            get {
                object obj = ResourceManager.GetObject("AirplanemodeInactive_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AirplanemodeInactive_32x32 {
            get {
                object obj = ResourceManager.GetObject("AirplanemodeInactive_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Airplay_16x16 {
            get {
                object obj = ResourceManager.GetObject("Airplay_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Airplay_32x32 {
            get {
                object obj = ResourceManager.GetObject("Airplay_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AirportShuttle_16x16 {
            get {
                object obj = ResourceManager.GetObject("AirportShuttle_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AirportShuttle_32x32 {
            get {
                object obj = ResourceManager.GetObject("AirportShuttle_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Alarm_16x16 {
            get {
                object obj = ResourceManager.GetObject("Alarm_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Alarm_32x32 {
            get {
                object obj = ResourceManager.GetObject("Alarm_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AlarmAdd_16x16 {
            get {
                object obj = ResourceManager.GetObject("AlarmAdd_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AlarmAdd_32x32 {
            get {
                object obj = ResourceManager.GetObject("AlarmAdd_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AlarmOff_16x16 {
            get {
                object obj = ResourceManager.GetObject("AlarmOff_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AlarmOff_32x32 {
            get {
                object obj = ResourceManager.GetObject("AlarmOff_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AlarmOn_16x16 {
            get {
                object obj = ResourceManager.GetObject("AlarmOn_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AlarmOn_32x32 {
            get {
                object obj = ResourceManager.GetObject("AlarmOn_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Album_16x16 {
            get {
                object obj = ResourceManager.GetObject("Album_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Album_32x32 {
            get {
                object obj = ResourceManager.GetObject("Album_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AllInclusive_16x16 {
            get {
                object obj = ResourceManager.GetObject("AllInclusive_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AllInclusive_32x32 {
            get {
                object obj = ResourceManager.GetObject("AllInclusive_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AllOut_16x16 {
            get {
                object obj = ResourceManager.GetObject("AllOut_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AllOut_32x32 {
            get {
                object obj = ResourceManager.GetObject("AllOut_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Android_16x16 {
            get {
                object obj = ResourceManager.GetObject("Android_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Android_32x32 {
            get {
                object obj = ResourceManager.GetObject("Android_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Announcement_16x16 {
            get {
                object obj = ResourceManager.GetObject("Announcement_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Announcement_32x32 {
            get {
                object obj = ResourceManager.GetObject("Announcement_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Apps_16x16 {
            get {
                object obj = ResourceManager.GetObject("Apps_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Apps_32x32 {
            get {
                object obj = ResourceManager.GetObject("Apps_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Archive_16x16 {
            get {
                object obj = ResourceManager.GetObject("Archive_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Archive_32x32 {
            get {
                object obj = ResourceManager.GetObject("Archive_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ArrowBack_16x16 {
            get {
                object obj = ResourceManager.GetObject("ArrowBack_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ArrowBack_32x32 {
            get {
                object obj = ResourceManager.GetObject("ArrowBack_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ArrowCollapseAll_16x16 {
            get {
                object obj = ResourceManager.GetObject("ArrowCollapseAll_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ArrowCollapseAll_32x32 {
            get {
                object obj = ResourceManager.GetObject("ArrowCollapseAll_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ArrowDownward_16x16 {
            get {
                object obj = ResourceManager.GetObject("ArrowDownward_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ArrowDownward_32x32 {
            get {
                object obj = ResourceManager.GetObject("ArrowDownward_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ArrowDropDown_16x16 {
            get {
                object obj = ResourceManager.GetObject("ArrowDropDown_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ArrowDropDown_32x32 {
            get {
                object obj = ResourceManager.GetObject("ArrowDropDown_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ArrowDropDownCircle_16x16 {
            get {
                object obj = ResourceManager.GetObject("ArrowDropDownCircle_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ArrowDropDownCircle_32x32 {
            get {
                object obj = ResourceManager.GetObject("ArrowDropDownCircle_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ArrowDropUp_16x16 {
            get {
                object obj = ResourceManager.GetObject("ArrowDropUp_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ArrowDropUp_32x32 {
            get {
                object obj = ResourceManager.GetObject("ArrowDropUp_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ArrowExpandAll_16x16 {
            get {
                object obj = ResourceManager.GetObject("ArrowExpandAll_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ArrowExpandAll_32x32 {
            get {
                object obj = ResourceManager.GetObject("ArrowExpandAll_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ArrowForward_16x16 {
            get {
                object obj = ResourceManager.GetObject("ArrowForward_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ArrowForward_32x32 {
            get {
                object obj = ResourceManager.GetObject("ArrowForward_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ArrowUpward_16x16 {
            get {
                object obj = ResourceManager.GetObject("ArrowUpward_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ArrowUpward_32x32 {
            get {
                object obj = ResourceManager.GetObject("ArrowUpward_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ArtTrack_16x16 {
            get {
                object obj = ResourceManager.GetObject("ArtTrack_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ArtTrack_32x32 {
            get {
                object obj = ResourceManager.GetObject("ArtTrack_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AspectRatio_16x16 {
            get {
                object obj = ResourceManager.GetObject("AspectRatio_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AspectRatio_32x32 {
            get {
                object obj = ResourceManager.GetObject("AspectRatio_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Assessment_16x16 {
            get {
                object obj = ResourceManager.GetObject("Assessment_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Assessment_32x32 {
            get {
                object obj = ResourceManager.GetObject("Assessment_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Assignment_16x16 {
            get {
                object obj = ResourceManager.GetObject("Assignment_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Assignment_32x32 {
            get {
                object obj = ResourceManager.GetObject("Assignment_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AssignmentInd_16x16 {
            get {
                object obj = ResourceManager.GetObject("AssignmentInd_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AssignmentInd_32x32 {
            get {
                object obj = ResourceManager.GetObject("AssignmentInd_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AssignmentLate_16x16 {
            get {
                object obj = ResourceManager.GetObject("AssignmentLate_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AssignmentLate_32x32 {
            get {
                object obj = ResourceManager.GetObject("AssignmentLate_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AssignmentReturn_16x16 {
            get {
                object obj = ResourceManager.GetObject("AssignmentReturn_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AssignmentReturn_32x32 {
            get {
                object obj = ResourceManager.GetObject("AssignmentReturn_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AssignmentReturned_16x16 {
            get {
                object obj = ResourceManager.GetObject("AssignmentReturned_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AssignmentReturned_32x32 {
            get {
                object obj = ResourceManager.GetObject("AssignmentReturned_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AssignmentTurnedIn_16x16 {
            get {
                object obj = ResourceManager.GetObject("AssignmentTurnedIn_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AssignmentTurnedIn_32x32 {
            get {
                object obj = ResourceManager.GetObject("AssignmentTurnedIn_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Assistant_16x16 {
            get {
                object obj = ResourceManager.GetObject("Assistant_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Assistant_32x32 {
            get {
                object obj = ResourceManager.GetObject("Assistant_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap AssistantPhoto_16x16 {
            get {
                object obj = ResourceManager.GetObject("AssistantPhoto_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
