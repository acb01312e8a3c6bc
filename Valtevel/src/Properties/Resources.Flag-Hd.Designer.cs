namespace Valtevel.Properties {
    public partial class Resources {
        
        public static System.Drawing.Bitmap Flag_32x32 {
            get {
                object obj = ResourceManager.GetObject("Flag_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Flare_16x16 {
            get {
                object obj = ResourceManager.GetObject("Flare_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Flare_32x32 {
            get {
                object obj = ResourceManager.GetObject("Flare_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FlashAuto_16x16 {
            get {
                object obj = ResourceManager.GetObject("FlashAuto_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FlashAuto_32x32 {
            get {
                object obj = ResourceManager.GetObject("FlashAuto_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FlashOff_16x16 {
            get {
                object obj = ResourceManager.GetObject("FlashOff_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FlashOff_32x32 {
            get {
                object obj = ResourceManager.GetObject("FlashOff_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FlashOn_16x16 {
            get {
                object obj = ResourceManager.GetObject("FlashOn_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FlashOn_32x32 {
            get {
                object obj = ResourceManager.GetObject("FlashOn_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Flight_16x16 {
            get {
                object obj = ResourceManager.GetObject("Flight_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Flight_32x32 {
            get {
                object obj = ResourceManager.GetObject("Flight_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FlightLand_16x16 {
            get {
                object obj = ResourceManager.GetObject("FlightLand_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FlightLand_32x32 {
            get {
                object obj = ResourceManager.GetObject("FlightLand_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FlightTakeoff_16x16 {
            get {
                object obj = ResourceManager.GetObject("FlightTakeoff_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FlightTakeoff_32x32 {
            get {
                object obj = ResourceManager.GetObject("FlightTakeoff_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Flip_16x16 {
            get {
                object obj = ResourceManager.GetObject("Flip_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Flip_32x32 {
            get {
                object obj = ResourceManager.GetObject("Flip_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FlipToBack_16x16 {
            get {
                object obj = ResourceManager.GetObject("FlipToBack_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FlipToBack_32x32 {
            get {
                object obj = ResourceManager.GetObject("FlipToBack_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FlipToFront_16x16 {
            get {
                object obj = ResourceManager.GetObject("FlipToFront_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FlipToFront_32x32 {
            get {
                object obj = ResourceManager.GetObject("FlipToFront_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Folder_16x16 {
            get {
                object obj = ResourceManager.GetObject("Folder_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Folder_32x32 {
            get {
                object obj = ResourceManager.GetObject("Folder_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FolderOpen_16x16 {
            get {
                object obj = ResourceManager.GetObject("FolderOpen_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FolderOpen_32x32 {
            get {
                object obj = ResourceManager.GetObject("FolderOpen_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FolderShared_16x16 {
            get {
                object obj = ResourceManager.GetObject("FolderShared_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FolderShared_32x32 {
            get {
                object obj = ResourceManager.GetObject("FolderShared_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FolderSpecial_16x16 {
            get {
                object obj = ResourceManager.GetObject("FolderSpecial_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FolderSpecial_32x32 {
            get {
                object obj = ResourceManager.GetObject("FolderSpecial_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FontDownload_16x16 {
            get {
                object obj = ResourceManager.GetObject("FontDownload_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FontDownload_32x32 {
            get {
                object obj = ResourceManager.GetObject("FontDownload_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatAlignCenter_16x16 {
            get {
                object obj = ResourceManager.GetObject("FormatAlignCenter_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatAlignCenter_32x32 {
            get {
                object obj = ResourceManager.GetObject("FormatAlignCenter_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatAlignJustify_16x16 {
            get {
                object obj = ResourceManager.GetObject("FormatAlignJustify_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatAlignJustify_32x32 {
            get {
                object obj = ResourceManager.GetObject("FormatAlignJustify_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatAlignLeft_16x16 {
            get {
                object obj = ResourceManager.GetObject("FormatAlignLeft_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatAlignLeft_32x32 {
            get {
                object obj = ResourceManager.GetObject("FormatAlignLeft_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatAlignRight_16x16 {
            get {
                object obj = ResourceManager.GetObject("FormatAlignRight_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatAlignRight_32x32 {
            get {
                object obj = ResourceManager.GetObject("FormatAlignRight_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatBold_16x16 {
            get {
                object obj = ResourceManager.GetObject("FormatBold_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatBold_32x32 {
            get {
                object obj = ResourceManager.GetObject("FormatBold_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatClear_16x16 {
            get {
                object obj = ResourceManager.GetObject("FormatClear_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatClear_32x32 {
            get {
                object obj = ResourceManager.GetObject("FormatClear_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatColorFill_16x16 {
            get {
                object obj = ResourceManager.GetObject("FormatColorFill_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatColorFill_32x32 {
            get {
                object obj = ResourceManager.GetObject("FormatColorFill_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatColorReset_16x16 {
            get {
                object obj = ResourceManager.GetObject("FormatColorReset_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatColorReset_32x32 {
            get {
                object obj = ResourceManager.GetObject("FormatColorReset_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatColorText_16x16 {
            get {
                object obj = ResourceManager.GetObject("FormatColorText_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatColorText_32x32 {
            get {
                object obj = ResourceManager.GetObject("FormatColorText_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatIndentDecrease_16x16 {
            get {
                object obj = ResourceManager.GetObject("FormatIndentDecrease_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatIndentDecrease_32x32 {
            get {
                object obj = ResourceManager.GetObject("FormatIndentDecrease_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatIndentIncrease_16x16 {
            get {
                object obj = ResourceManager.GetObject("FormatIndentIncrease_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatIndentIncrease_32x32 {
            get {
                object obj = ResourceManager.GetObject("FormatIndentIncrease_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatItalic_16x16 {
            get {
                object obj = ResourceManager.GetObject("FormatItalic_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatItalic_32x32 {
            get {
                object obj = ResourceManager.GetObject("FormatItalic_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatLineSpacing_16x16 {
            get {
                object obj = ResourceManager.GetObject("FormatLineSpacing_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatLineSpacing_32x32 {
            get {
                object obj = ResourceManager.GetObject("FormatLineSpacing_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatListBulleted_16x16 {
            get {
                object obj = ResourceManager.GetObject("FormatListBulleted_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatListBulleted_32x32 {
            get {
                object obj = ResourceManager.GetObject("FormatListBulleted_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatListNumbered_16x16 {
            get {
                object obj = ResourceManager.GetObject("FormatListNumbered_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatListNumbered_32x32 {
            get {
                object obj = ResourceManager.GetObject("FormatListNumbered_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatPaint_16x16 {
            get {
                object obj = ResourceManager.GetObject("FormatPaint_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatPaint_32x32 {
            get {
                object obj = ResourceManager.GetObject("FormatPaint_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatQuote_16x16 {
            get {
                object obj = ResourceManager.GetObject("FormatQuote_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatQuote_32x32 {
            get {
                object obj = ResourceManager.GetObject("FormatQuote_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatShapes_16x16 {
            get {
                object obj = ResourceManager.GetObject("FormatShapes_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatShapes_32x32 {
            get {
                object obj = ResourceManager.GetObject("FormatShapes_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatSize_16x16 {
            get {
                object obj = ResourceManager.GetObject("FormatSize_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatSize_32x32 {
            get {
                object obj = ResourceManager.GetObject("FormatSize_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatStrikethrough_16x16 {
            get {
                object obj = ResourceManager.GetObject("FormatStrikethrough_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatStrikethrough_32x32 {
            get {
                object obj = ResourceManager.GetObject("FormatStrikethrough_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatTextdirectionLToR_16x16 {
            get {
                object obj = ResourceManager.GetObject("FormatTextdirectionLToR_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatTextdirectionLToR_32x32 {
            get {
                object obj = ResourceManager.GetObject("FormatTextdirectionLToR_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatTextdirectionRToL_16x16 {
            get {
                object obj = ResourceManager.GetObject("FormatTextdirectionRToL_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatTextdirectionRToL_32x32 {
            get {
                object obj = ResourceManager.GetObject("FormatTextdirectionRToL_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatUnderlined_16x16 {
            get {
                object obj = ResourceManager.GetObject("FormatUnderlined_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FormatUnderlined_32x32 {
            get {
                object obj = ResourceManager.GetObject("FormatUnderlined_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Forum_16x16 {
            get {
                object obj = ResourceManager.GetObject("Forum_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Forum_32x32 {
            get {
                object obj = ResourceManager.GetObject("Forum_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Forward_16x16 {
            get {
                object obj = ResourceManager.GetObject("Forward_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Forward_32x32 {
            get {
                object obj = ResourceManager.GetObject("Forward_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Forward10_16x16 {
            get {
                object obj = ResourceManager.GetObject("Forward10_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Forward10_32x32 {
            get {
                object obj = ResourceManager.GetObject("Forward10_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Forward30_16x16 {
            get {
                object obj = ResourceManager.GetObject("Forward30_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Forward30_32x32 {
            get {
                object obj = ResourceManager.GetObject("Forward30_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Forward5_16x16 {
            get {
                object obj = ResourceManager.GetObject("Forward5_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Forward5_32x32 {
            get {
                object obj = ResourceManager.GetObject("Forward5_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FreeBreakfast_16x16 {
            get {
                object obj = ResourceManager.GetObject("FreeBreakfast_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FreeBreakfast_32x32 {
            get {
                object obj = ResourceManager.GetObject("FreeBreakfast_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fs_default_16x16 {
            get {
                object obj = ResourceManager.GetObject("fs_default_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fs_excel_16x16 {
            get {
                object obj = ResourceManager.GetObject("fs_excel_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fs_folder_16x16 {
            get {
                object obj = ResourceManager.GetObject("fs_folder_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fs_image_16x16 {
            get {
                object obj = ResourceManager.GetObject("fs_image_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fs_pdf_16x16 {
            get {
                object obj = ResourceManager.GetObject("fs_pdf_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fs_trashcan_16x16 {
            get {
                object obj = ResourceManager.GetObject("fs_trashcan_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fs_txt_16x16 {
            get {
                object obj = ResourceManager.GetObject("fs_txt_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fs_unknown_16x16 {
            get {
                object obj = ResourceManager.GetObject("fs_unknown_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Fullscreen_16x16 {
            get {
                object obj = ResourceManager.GetObject("Fullscreen_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Fullscreen_32x32 {
            get {
                object obj = ResourceManager.GetObject("Fullscreen_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FullscreenExit_16x16 {
            get {
                object obj = ResourceManager.GetObject("FullscreenExit_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FullscreenExit_32x32 {
            get {
                object obj = ResourceManager.GetObject("FullscreenExit_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Functions_16x16 {
            get {
                object obj = ResourceManager.GetObject("Functions_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Functions_32x32 {
            get {
                object obj = ResourceManager.GetObject("Functions_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Gamepad_16x16 {
            get {
                object obj = ResourceManager.GetObject("Gamepad_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Gamepad_32x32 {
            get {
                object obj = ResourceManager.GetObject("Gamepad_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Games_16x16 {
            get {
                object obj = ResourceManager.GetObject("Games_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Games_32x32 {
            get {
                object obj = ResourceManager.GetObject("Games_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Gavel_16x16 {
            get {
                object obj = ResourceManager.GetObject("Gavel_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Gavel_32x32 {
            get {
                object obj = ResourceManager.GetObject("Gavel_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Gesture_16x16 {
            get {
                object obj = ResourceManager.GetObject("Gesture_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Gesture_32x32 {
            get {
                object obj = ResourceManager.GetObject("Gesture_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap GetApp_16x16 {
            get {
                object obj = ResourceManager.GetObject("GetApp_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap GetApp_32x32 {
            get {
                object obj = ResourceManager.GetObject("GetApp_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Gif_16x16 {
            get {
                object obj = ResourceManager.GetObject("Gif_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Gif_32x32 {
            get {
                object obj = ResourceManager.GetObject("Gif_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap GolfCourse_16x16 {
            get {
                object obj = ResourceManager.GetObject("GolfCourse_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap GolfCourse_32x32 {
            get {
                object obj = ResourceManager.GetObject("GolfCourse_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap GpsFixed_16x16 {
            get {
                object obj = ResourceManager.GetObject("GpsFixed_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap GpsFixed_32x32 {
            get {
                object obj = ResourceManager.GetObject("GpsFixed_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap GpsNotFixed_16x16 {
            get {
                object obj = ResourceManager.GetObject("GpsNotFixed_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap GpsNotFixed_32x32 {
            get {
                object obj = ResourceManager.GetObject("GpsNotFixed_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap GpsOff_16x16 {
            get {
                object obj = ResourceManager.GetObject("GpsOff_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap GpsOff_32x32 {
            get {
                object obj = ResourceManager.GetObject("GpsOff_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Grade_16x16 {
            get {
                object obj = ResourceManager.GetObject("Grade_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Grade_32x32 {
            get {
                object obj = ResourceManager.GetObject("Grade_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Gradient_16x16 {
            get {
                object obj = ResourceManager.GetObject("Gradient_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Gradient_32x32 {
            get {
                object obj = ResourceManager.GetObject("Gradient_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Grain_16x16 {
            get {
                object obj = ResourceManager.GetObject("Grain_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Grain_32x32 {
            get {
                object obj = ResourceManager.GetObject("Grain_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap GraphicEq_16x16 {
            get {
                object obj = ResourceManager.GetObject("GraphicEq_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap GraphicEq_32x32 {
            get {
                object obj = ResourceManager.GetObject("GraphicEq_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap GridOff_16x16 {
            get {
                object obj = ResourceManager.GetObject("GridOff_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap GridOff_32x32 {
            get {
                object obj = ResourceManager.GetObject("GridOff_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap GridOn_16x16 {
            get {
                object obj = ResourceManager.GetObject("GridOn_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap GridOn_32x32 {
            get {
                object obj = ResourceManager.GetObject("GridOn_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Group_16x16 {
            get {
                object obj = ResourceManager.GetObject("Group_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Group_32x32 {
            get {
                object obj = ResourceManager.GetObject("Group_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap GroupAdd_16x16 {
            get {
                object obj = ResourceManager.GetObject("GroupAdd_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap GroupAdd_32x32 {
            get {
                object obj = ResourceManager.GetObject("GroupAdd_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap GroupWork_16x16 {
            get {
                object obj = ResourceManager.GetObject("GroupWork_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap GroupWork_32x32 {
            get {
                object obj = ResourceManager.GetObject("GroupWork_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap GTranslate_16x16 {
            get {
                object obj = ResourceManager.GetObject("GTranslate_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap GTranslate_32x32 {
            get {
                object obj = ResourceManager.GetObject("GTranslate_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Hd_16x16 {
            get {
                object obj = ResourceManager.GetObject("Hd_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
