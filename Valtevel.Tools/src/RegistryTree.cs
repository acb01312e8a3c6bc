/*
 * Wraps one writable registry key and its subkeys as a tree of objects. The public constructor
 * resolves a hive, opens or creates path\name under it and keeps the key in Root. GetSubtree does
 * the same for a child of Root and links the child back through Parent, and values are written and
 * read directly on Root.
 */
using System;
using Microsoft.Win32;

namespace Valtevel.Tools
{
    public class RegistryTree
    {
        public RegistryTree Parent { get; private set; }

        public Microsoft.Win32.RegistryKey Root { get; private set; }

        public string Path { get; private set; }
       
        public enum RegistryScope
        {
            HKEY_LOCAL_MACHINE,
            HKEY_USERS,
            HKEY_CURRENT_USER,
            HKEY_CLASSES_ROOT
        }

        /// <summary>
        /// Path holds path and name joined with a forward slash, such as "SOFTWARE/Demo" for name
        /// "Demo", while the key actually opened is SOFTWARE\Demo.
        /// </summary>
        public RegistryTree(string name, RegistryScope scope = RegistryScope.HKEY_LOCAL_MACHINE, string path = "SOFTWARE")
        {
            Init(scope, name, path);
            Path = path + "/" + name;
        }

        protected RegistryTree(RegistryTree parent, Microsoft.Win32.RegistryKey key)
        {
            Parent = parent;
            Root = key;
            // For a subtree, Path is the key's full name as RegistryKey.ToString returns it, hive
            // name included.
            Path = key.ToString();
        }

        private void Init(RegistryTree.RegistryScope scope, string name, string path = "SOFTWARE")
        {

            RegistryKey regKey = null;
            Parent = null;

            switch (scope)
            {
                case RegistryScope.HKEY_LOCAL_MACHINE:
                    regKey = Microsoft.Win32.Registry.LocalMachine;
                    break;

                case RegistryScope.HKEY_CURRENT_USER:
                    regKey = Microsoft.Win32.Registry.CurrentUser;
                    break;

                case RegistryScope.HKEY_CLASSES_ROOT:
                    regKey = Microsoft.Win32.Registry.ClassesRoot;
                    break;

                case RegistryScope.HKEY_USERS:
                    regKey = Microsoft.Win32.Registry.Users;
                    break;

                // Any value outside the enum falls back to HKEY_LOCAL_MACHINE.
                default:
                    regKey = Microsoft.Win32.Registry.LocalMachine;
                    break;
            }

            path = path + "\\" + name;

            // Opens the key for writing. If it is missing, it is created, closed and opened again
            // with write access, so Root ends up writable.
            Root = regKey.OpenSubKey(path, true);
            if (Root == null)
            {
                Root = regKey.CreateSubKey(path);
                Root.Close();
                Root = regKey.OpenSubKey(path, true);
            }
        }

        /// <summary>
        /// True when a value with that name exists on Root; a subkey with that name does not count.
        /// </summary>
        public bool HasKey(string key)
        {
            return Root.GetValue(key, null) != null;
        }

        /// <summary>
        /// With no valueKind, a byte[] is stored as Binary and every other value with kind String.
        /// A null value throws from value.GetType() before anything is written.
        /// </summary>
        public void Write(string key, object value, RegistryValueKind? valueKind = null)
        {
            var t = value.GetType();
            
            if (valueKind != null)
            {
                Root.SetValue(key, value, valueKind.Value);
            }
            else
            {
                if (value is byte[])
                {
                    Root.SetValue(key, value, RegistryValueKind.Binary);
                }
                else
                {
                    Root.SetValue(key, value, RegistryValueKind.String);
                }
            }   
        }

        public object Read(string key, object defaultValue = null)
        {
            return Root.GetValue(key, defaultValue);
        }

        /// <summary>
        /// Throws InvalidCastException when the stored value is not a string, for example a Binary
        /// value.
        /// </summary>
        public string ReadString(string key, string defaultValue = null)
        {
            return (string)Root.GetValue(key, defaultValue);
        }

        public byte[] ReadBytes(string key)
        {
            byte[] value = null;
            try
            {
                value = (byte[])Root.GetValue(key);
            }
            catch (Exception e)
            {
                throw e;
            }

            return value;
        }

        /// <summary>
        /// Opens or creates the child key with write access, in the same way as Init, and returns a
        /// tree whose Parent is this one.
        /// </summary>
        public RegistryTree GetSubtree(string name)
        {
            var o = Root.OpenSubKey(name, true);
            if (o == null)
            {
                o = Root.CreateSubKey(name);
                o.Close();
                o = Root.OpenSubKey(name, true);
            }
            return new RegistryTree(this, o);
        }
    }
}
