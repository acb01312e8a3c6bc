using DevComponents.AdvTree;
using Valtevel.Gui.Controls.Tree;
using System;
using System.Collections.Generic;

namespace Valtevel.Gui.Controls.Modules
{
    public class PanFolderNode : Node
    {
        private static Dictionary<string, PanFolderNode> sm_Folders = new Dictionary<string, PanFolderNode>();

        #region STATIC METHODS
        public static PanFolderNode Get(AdvTree tree, string name)
        {
            var nameParts = name.Split('/');
            var curNodes = tree.Nodes;
            PanFolderNode curFolder = null;
            string path = "";

            foreach (var part in nameParts)
            {
                path = path + (string.IsNullOrEmpty(path) ? "" : "/") + part;
                if (sm_Folders.ContainsKey(path))
                {
                    curFolder = sm_Folders[path];
                }

                else
                {
                    curFolder = new PanFolderNode(part);
                    curNodes.Add(curFolder);

                    sm_Folders.Add(path, curFolder);
                }

                curNodes = curFolder.Nodes;
            }

            return curFolder;
        }
        #endregion

        #region PROPERTIES
        public string FolderName { get; set; }

        public string Path
        {
            get
            {
                var parent = Parent as PanFolderNode;
                return (parent != null ? parent.Path + "/" : "") + FolderName;
            }
        }
        #endregion

        #region CONSTRUCTOR
        private PanFolderNode(string name) : base()
        {
            FolderName = name;
            base.Text = "<font size='10'>" + Globals.Translator.Translate(name) + "</font>";
            base.Image = PanModule.FolderImage;
        }
        #endregion

        public void Delete()
        {
            string oldPath = Path;

            if (Parent != null)
                Parent.Nodes.Remove(this);

            else
                TreeControl.Nodes.Remove(this);

            sm_Folders.Remove(oldPath);
        }
    }
}
