namespace Telveren.TMS.Desktop.Properties {
    internal partial class Resources {
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap page_white_gear {
            get {
                object obj = ResourceManager.GetObject("page_white_gear", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap page_white_get {
            get {
                object obj = ResourceManager.GetObject("page_white_get", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap page_white_go {
            get {
                object obj = ResourceManager.GetObject("page_white_go", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap page_white_h {
            get {
                object obj = ResourceManager.GetObject("page_white_h", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap page_white_horizontal {
            get {
                object obj = ResourceManager.GetObject("page_white_horizontal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap page_white_key {
            get {
                object obj = ResourceManager.GetObject("page_white_key", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap page_white_lightning {
            get {
                object obj = ResourceManager.GetObject("page_white_lightning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap page_white_link {
            get {
                object obj = ResourceManager.GetObject("page_white_link", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap page_white_magnify {
            get {
                object obj = ResourceManager.GetObject("page_white_magnify", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap page_white_medal {
            get {
                object obj = ResourceManager.GetObject("page_white_medal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap page_white_office {
            get {
                object obj = ResourceManager.GetObject("page_white_office", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap page_white_paint {
            get {
                object obj = ResourceManager.GetObject("page_white_paint", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap page_white_paintbrush {
            get {
                object obj = ResourceManager.GetObject("page_white_paintbrush", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap page_white_paste {
            get {
                object obj = ResourceManager.GetObject("page_white_paste", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap page_white_php {
            get {
                object obj = ResourceManager.GetObject("page_white_php", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap page_white_picture {
            get {
                object obj = ResourceManager.GetObject("page_white_picture", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap page_white_powerpoint {
            get {
                object obj = ResourceManager.GetObject("page_white_powerpoint", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap page_white_put {
            get {
                object obj = ResourceManager.GetObject("page_white_put", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap page_white_ruby {
            get {
                object obj = ResourceManager.GetObject("page_white_ruby", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap page_white_stack {
            get {
                object obj = ResourceManager.GetObject("page_white_stack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap page_white_star {
            get {
                object obj = ResourceManager.GetObject("page_white_star", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap page_white_swoosh {
            get {
                object obj = ResourceManager.GetObject("page_white_swoosh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap page_white_text {
            get {
                object obj = ResourceManager.GetObject("page_white_text", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap page_white_text_width {
            get {
                object obj = ResourceManager.GetObject("page_white_text_width", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap page_white_tux {
            get {
                object obj = ResourceManager.GetObject("page_white_tux", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap page_white_vector {
            get {
                object obj = ResourceManager.GetObject("page_white_vector", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap page_white_visualstudio {
            get {
                object obj = ResourceManager.GetObject("page_white_visualstudio", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap page_white_width {
            get {
                object obj = ResourceManager.GetObject("page_white_width", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap page_white_word {
            get {
                object obj = ResourceManager.GetObject("page_white_word", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap page_white_world {
            get {
                object obj = ResourceManager.GetObject("page_white_world", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap page_white_wrench {
            get {
                object obj = ResourceManager.GetObject("page_white_wrench", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap page_white_zip {
            get {
                object obj = ResourceManager.GetObject("page_white_zip", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap page_word {
            get {
                object obj = ResourceManager.GetObject("page_word", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap page_world {
            get {
                object obj = ResourceManager.GetObject("page_world", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap paintbrush {
            get {
                object obj = ResourceManager.GetObject("paintbrush", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap paintcan {
            get {
                object obj = ResourceManager.GetObject("paintcan", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap palette {
            get {
                object obj = ResourceManager.GetObject("palette", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap paste_plain {
            get {
                object obj = ResourceManager.GetObject("paste_plain", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap paste_word {
            get {
                object obj = ResourceManager.GetObject("paste_word", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap pdf_32x32 {
            get {
                object obj = ResourceManager.GetObject("pdf_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap pdf_32x321 {
            get {
                object obj = ResourceManager.GetObject("pdf_32x321", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap pencil {
            get {
                object obj = ResourceManager.GetObject("pencil", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap pencil_add {
            get {
                object obj = ResourceManager.GetObject("pencil_add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap pencil_delete {
            get {
                object obj = ResourceManager.GetObject("pencil_delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap pencil_go {
            get {
                object obj = ResourceManager.GetObject("pencil_go", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap phone {
            get {
                object obj = ResourceManager.GetObject("phone", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap phone_add {
            get {
                object obj = ResourceManager.GetObject("phone_add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap phone_delete {
            get {
                object obj = ResourceManager.GetObject("phone_delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap phone_sound {
            get {
                object obj = ResourceManager.GetObject("phone_sound", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap photo {
            get {
                object obj = ResourceManager.GetObject("photo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap photo_add {
            get {
                object obj = ResourceManager.GetObject("photo_add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap photo_delete {
            get {
                object obj = ResourceManager.GetObject("photo_delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap photo_link {
            get {
                object obj = ResourceManager.GetObject("photo_link", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap photos {
            get {
                object obj = ResourceManager.GetObject("photos", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap pick_32x32 {
            get {
                object obj = ResourceManager.GetObject("pick_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap pick_32x321 {
            get {
                object obj = ResourceManager.GetObject("pick_32x321", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap picture {
            get {
                object obj = ResourceManager.GetObject("picture", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap picture_add {
            get {
                object obj = ResourceManager.GetObject("picture_add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap picture_delete {
            get {
                object obj = ResourceManager.GetObject("picture_delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap picture_edit {
            get {
                object obj = ResourceManager.GetObject("picture_edit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap picture_empty {
            get {
                object obj = ResourceManager.GetObject("picture_empty", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap picture_error {
            get {
                object obj = ResourceManager.GetObject("picture_error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap picture_go {
            get {
                object obj = ResourceManager.GetObject("picture_go", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap picture_key {
            get {
                object obj = ResourceManager.GetObject("picture_key", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap picture_link {
            get {
                object obj = ResourceManager.GetObject("picture_link", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap picture_save {
            get {
                object obj = ResourceManager.GetObject("picture_save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap pictures {
            get {
                object obj = ResourceManager.GetObject("pictures", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap pilcrow {
            get {
                object obj = ResourceManager.GetObject("pilcrow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap pill {
            get {
                object obj = ResourceManager.GetObject("pill", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap pill_add {
            get {
                object obj = ResourceManager.GetObject("pill_add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap pill_delete {
            get {
                object obj = ResourceManager.GetObject("pill_delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap pill_go {
            get {
                object obj = ResourceManager.GetObject("pill_go", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap plugin {
            get {
                object obj = ResourceManager.GetObject("plugin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap plugin_add {
            get {
                object obj = ResourceManager.GetObject("plugin_add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap plugin_delete {
            get {
                object obj = ResourceManager.GetObject("plugin_delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap plugin_disabled {
            get {
                object obj = ResourceManager.GetObject("plugin_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap plugin_edit {
            get {
                object obj = ResourceManager.GetObject("plugin_edit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap plugin_error {
            get {
                object obj = ResourceManager.GetObject("plugin_error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap plugin_go {
            get {
                object obj = ResourceManager.GetObject("plugin_go", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap plugin_link {
            get {
                object obj = ResourceManager.GetObject("plugin_link", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap preview_32x32 {
            get {
                object obj = ResourceManager.GetObject("preview_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap preview_32x321 {
            get {
                object obj = ResourceManager.GetObject("preview_32x321", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap print_32x32 {
            get {
                object obj = ResourceManager.GetObject("print_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap print_32x321 {
            get {
                object obj = ResourceManager.GetObject("print_32x321", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap printer {
            get {
                object obj = ResourceManager.GetObject("printer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap printer_add {
            get {
                object obj = ResourceManager.GetObject("printer_add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap printer_delete {
            get {
                object obj = ResourceManager.GetObject("printer_delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap printer_empty {
            get {
                object obj = ResourceManager.GetObject("printer_empty", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap printer_error {
            get {
                object obj = ResourceManager.GetObject("printer_error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap properties_32x32 {
            get {
                object obj = ResourceManager.GetObject("properties_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap properties_32x321 {
            get {
                object obj = ResourceManager.GetObject("properties_32x321", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap property_32x32 {
            get {
                object obj = ResourceManager.GetObject("property_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap property_32x321 {
            get {
                object obj = ResourceManager.GetObject("property_32x321", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap question_32x32 {
            get {
                object obj = ResourceManager.GetObject("question_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap question_32x321 {
            get {
                object obj = ResourceManager.GetObject("question_32x321", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap rainbow {
            get {
                object obj = ResourceManager.GetObject("rainbow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap Recover_32x32 {
            get {
                object obj = ResourceManager.GetObject("Recover_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap Recover_32x321 {
            get {
                object obj = ResourceManager.GetObject("Recover_32x321", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap red_32x32 {
            get {
                object obj = ResourceManager.GetObject("red_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap red_32x321 {
            get {
                object obj = ResourceManager.GetObject("red_32x321", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap redCapacity {
            get {
                object obj = ResourceManager.GetObject("redCapacity", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap redThumb {
            get {
                object obj = ResourceManager.GetObject("redThumb", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap refresh_32x32 {
            get {
                object obj = ResourceManager.GetObject("refresh_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap refresh_32x321 {
            get {
                object obj = ResourceManager.GetObject("refresh_32x321", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap reject_32x32 {
            get {
                object obj = ResourceManager.GetObject("reject_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap reject_32x321 {
            get {
                object obj = ResourceManager.GetObject("reject_32x321", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap remove_32x32 {
            get {
                object obj = ResourceManager.GetObject("remove_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap remove_32x321 {
            get {
                object obj = ResourceManager.GetObject("remove_32x321", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap report {
            get {
                object obj = ResourceManager.GetObject("report", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap report_add {
            get {
                object obj = ResourceManager.GetObject("report_add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap report_delete {
            get {
                object obj = ResourceManager.GetObject("report_delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap report_disk {
            get {
                object obj = ResourceManager.GetObject("report_disk", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap report_edit {
            get {
                object obj = ResourceManager.GetObject("report_edit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap report_file_32x32 {
            get {
                object obj = ResourceManager.GetObject("report_file_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap report_file_32x321 {
            get {
                object obj = ResourceManager.GetObject("report_file_32x321", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap report_go {
            get {
                object obj = ResourceManager.GetObject("report_go", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap report_key {
            get {
                object obj = ResourceManager.GetObject("report_key", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap report_link {
            get {
                object obj = ResourceManager.GetObject("report_link", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap report_magnify {
            get {
                object obj = ResourceManager.GetObject("report_magnify", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap report_picture {
            get {
                object obj = ResourceManager.GetObject("report_picture", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap report_user {
            get {
                object obj = ResourceManager.GetObject("report_user", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap report_word {
            get {
                object obj = ResourceManager.GetObject("report_word", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap reporting_32x32 {
            get {
                object obj = ResourceManager.GetObject("reporting_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap reporting_32x321 {
            get {
                object obj = ResourceManager.GetObject("reporting_32x321", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap resultset_first {
            get {
                object obj = ResourceManager.GetObject("resultset_first", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap resultset_last {
            get {
                object obj = ResourceManager.GetObject("resultset_last", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap resultset_next {
            get {
                object obj = ResourceManager.GetObject("resultset_next", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap resultset_previous {
            get {
                object obj = ResourceManager.GetObject("resultset_previous", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap rosette {
            get {
                object obj = ResourceManager.GetObject("rosette", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap rss {
            get {
                object obj = ResourceManager.GetObject("rss", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap rss_add {
            get {
                object obj = ResourceManager.GetObject("rss_add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap rss_delete {
            get {
                object obj = ResourceManager.GetObject("rss_delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap rss_go {
            get {
                object obj = ResourceManager.GetObject("rss_go", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap rss_valid {
            get {
                object obj = ResourceManager.GetObject("rss_valid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap rubber_32x32 {
            get {
                object obj = ResourceManager.GetObject("rubber_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap rubber_32x321 {
            get {
                object obj = ResourceManager.GetObject("rubber_32x321", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap ruby {
            get {
                object obj = ResourceManager.GetObject("ruby", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap ruby_add {
            get {
                object obj = ResourceManager.GetObject("ruby_add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap ruby_delete {
            get {
                object obj = ResourceManager.GetObject("ruby_delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap ruby_gear {
            get {
                object obj = ResourceManager.GetObject("ruby_gear", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap ruby_get {
            get {
                object obj = ResourceManager.GetObject("ruby_get", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap ruby_go {
            get {
                object obj = ResourceManager.GetObject("ruby_go", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap ruby_key {
            get {
                object obj = ResourceManager.GetObject("ruby_key", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap ruby_link {
            get {
                object obj = ResourceManager.GetObject("ruby_link", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap ruby_put {
            get {
                object obj = ResourceManager.GetObject("ruby_put", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap save_32x32 {
            get {
                object obj = ResourceManager.GetObject("save_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap save_32x321 {
            get {
                object obj = ResourceManager.GetObject("save_32x321", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap script {
            get {
                object obj = ResourceManager.GetObject("script", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap script_add {
            get {
                object obj = ResourceManager.GetObject("script_add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap script_code {
            get {
                object obj = ResourceManager.GetObject("script_code", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap script_code_red {
            get {
                object obj = ResourceManager.GetObject("script_code_red", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap script_delete {
            get {
                object obj = ResourceManager.GetObject("script_delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap script_edit {
            get {
                object obj = ResourceManager.GetObject("script_edit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap script_error {
            get {
                object obj = ResourceManager.GetObject("script_error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap script_gear {
            get {
                object obj = ResourceManager.GetObject("script_gear", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap script_go {
            get {
                object obj = ResourceManager.GetObject("script_go", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap script_key {
            get {
                object obj = ResourceManager.GetObject("script_key", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap script_lightning {
            get {
                object obj = ResourceManager.GetObject("script_lightning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap script_link {
            get {
                object obj = ResourceManager.GetObject("script_link", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Returns a bitmap localized for the current UI culture.
        /// </summary>
        internal static System.Drawing.Bitmap script_palette {
            get {
                object obj = ResourceManager.GetObject("script_palette", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
