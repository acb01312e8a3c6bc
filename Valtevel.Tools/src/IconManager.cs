/*
 * Gets shell icons as bitmaps through SHGetFileInfo. IconForFile caches directory icons per full
 * path and file icons per extension, with separate caches for the large and small sizes. Each call
 * returns a new Bitmap copy of the cached image, so a caller can dispose its copy without
 * affecting the cache. The nested classes hold the native declarations and the flag values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Valtevel.Tools
{
    public static class IconManager
    {
        private static class IconReader
        {
            public enum IconSize
            {
                Large = 0,      // Normally 32x32, but will vary with themes or users preferences
                Small = 1,      // Normally 16x16, (2000/xp 24x24) won't "vary with theme at present",
            }


            public static Icon GetFileIcon(string name, IconSize size, bool linkOverlay)
            {
                Shell32.Shfileinfo info = new Shell32.Shfileinfo();
                // The use-file-attributes flag makes the shell take the passed attribute instead
                // of inspecting the path, so the icon reflects the file type; the small-icon bit
                // is OR-ed in only for the small size.
                uint flags = Shell32.ShgfiIcon | Shell32.ShgfiUsefileattributes | (linkOverlay ? Shell32.ShgfiLinkoverlay : 0u) |
                            (IconSize.Small == size ? Shell32.ShgfiSmallicon : Shell32.ShgfiLargeicon);

                Shell32.SHGetFileInfo(name, Shell32.FileAttributeNormal, ref info,
                    (uint)Marshal.SizeOf(info), flags);

                // Copy (clone) the returned icon to a new object, thus allowing us to clean-up properly
                Icon icon = (Icon)Icon.FromHandle(info.hIcon).Clone();
                // The shell-created handle is destroyed only after the managed clone exists.
                User32.DestroyIcon(info.hIcon); // Cleanup

                return icon;
            }

            public static Icon GetDirectoryIcon(string name, IconSize size, bool linkOverlay)
            {
                Shell32.Shfileinfo info = new Shell32.Shfileinfo();
                uint flags = Shell32.ShgfiIcon | Shell32.ShgfiUsefileattributes | (linkOverlay ? Shell32.ShgfiLinkoverlay : 0u) |
                            (IconSize.Small == size ? Shell32.ShgfiSmallicon : Shell32.ShgfiLargeicon);

                Shell32.SHGetFileInfo(name, Shell32.FileAttributeDirectory, ref info,
                    (uint)Marshal.SizeOf(info), flags);

                // Copy (clone) the returned icon to a new object, thus allowing us to clean-up properly
                Icon icon = (Icon)Icon.FromHandle(info.hIcon).Clone();
                User32.DestroyIcon(info.hIcon); // Cleanup

                return icon;
            }
        }

        private static class Shell32
        {
            /// <summary>
            /// Used as the character buffer size of szDisplayName in the marshalled struct.
            /// </summary>
            private const int MaxPath = 256;

            [DllImport("Shell32.dll", EntryPoint = "SHGetFileInfo")]
            public static extern IntPtr SHGetFileInfo
            (
                string pszPath,
                uint dwFileAttributes,
                ref Shfileinfo psfi,
                uint cbFileInfo,
                uint uFlags
            );

            /// <summary>
            /// Field order and fixed string sizes define the memory layout the native call writes
            /// into; Marshal.SizeOf of this struct is passed as its size.
            /// </summary>
            public struct Shfileinfo
            {
                private const int Namesize = 80;
                public readonly IntPtr hIcon;
                private readonly int iIcon;
                private readonly uint dwAttributes;

                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MaxPath)]
                private readonly string szDisplayName;

                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Namesize)]
                private readonly string szTypeName;
            }

            public const uint ShgfiIcon = 0x000000100; // get icon
            public const uint ShgfiLinkoverlay = 0x000008000; // put a link overlay on icon
            public const uint ShgfiLargeicon = 0x000000000; // get large icon
            public const uint ShgfiSmallicon = 0x000000001; // get small icon
            public const uint ShgfiUsefileattributes = 0x000000010; // use passed dwFileAttribute
            public const uint FileAttributeDirectory = 0x00000010;
            public const uint FileAttributeNormal = 0x00000080;
        }

        private static class User32
        {
            [DllImport("User32.dll")]
            public static extern int DestroyIcon(IntPtr hIcon);
        }

        private static Dictionary<string, Image> _SmallIconCache { get; set; } = new Dictionary<string, Image>();
        private static Dictionary<string, Image> _LargeIconCache { get; set; } = new Dictionary<string, Image>();
        private static Dictionary<string, Image> _SmallDirIconCache { get; set; } = new Dictionary<string, Image>();
        private static Dictionary<string, Image> _LargeDirIconCache { get; set; } = new Dictionary<string, Image>();

        public static Image IconForFile(string path, bool large)
        {
            Image img = null;
            // A null path skips the directory branch; Path.GetExtension(null) returns null, so the
            // method then returns null.
            if (path != null && System.IO.Directory.Exists(path))
            {
                var cache = large ? _LargeDirIconCache : _SmallDirIconCache;
                if (cache.ContainsKey(path))
                {
                    img = cache[path];
                }
                else
                {
                    using (Icon icon = IconReader.GetDirectoryIcon(path, large ? IconReader.IconSize.Large : IconReader.IconSize.Small, false))
                    {
                        img = icon.ToBitmap();
                        cache.Add(path, img);
                    }
                }
            }
            else
            {
                var ext = System.IO.Path.GetExtension(path);
                if (ext != null)
                {
                    var cache = large ? _LargeIconCache : _SmallIconCache;
                    // Cache lookups by extension are case-sensitive, so ".JPG" and ".jpg" are
                    // separate entries. A hit needs no existing file, but a miss only loads an
                    // icon when the file exists; otherwise null is returned.
                    if (cache.ContainsKey(ext))
                    {
                        img = cache[ext];
                    }
                    else if (System.IO.File.Exists(path))
                    {
                        using (Icon icon = IconReader.GetFileIcon(path, large ? IconReader.IconSize.Large : IconReader.IconSize.Small, false))
                        {
                            img = icon.ToBitmap();
                            cache.Add(ext, img);
                        }
                    }
                }
            }
            //Create new image objects because reusing the same doesn't work??
            if (img != null)
            {
                // The copy keeps the cached image from ever being handed out directly.
                img = new Bitmap(img);
            }

            return img;
        }
    }
}
