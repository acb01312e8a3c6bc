/*
 * Builds a browsable tree of loaded assemblies, types and properties. Init loads every DLL in the
 * working directory, then adds one AssemblyNode per assembly in the AppDomain that holds a type
 * matching the filter type. ExploreType replaces the nodes with the property nodes that
 * ResolveProperties builds for one type. The getters read the selection back as a type, a property
 * or a dotted property path.
 */
namespace Valtevel.Gui.Controls
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;
	using System.Reflection;

	using DevComponents.AdvTree;
	using Valtevel.Gui.Forms;
	using Valtevel.Core;
	using Valtevel.Gui.Controls.Tree;
	using Valtevel.Core.Data;
	using Valtevel.Tools;

	public class ClassExplorerTree : PanTree
	{
		public delegate bool DisplayPropertyHandler(PropertyInfo info);

		/// <summary>
		/// Each property lands in exactly one group, checked in this order: a DbReference attribute
		/// makes a reference node, then string, DbList or any IEnumerable makes a list node, and
		/// anything else is a plain property. With inherit false, only properties declared on the
		/// type itself are kept. A null handler keeps every property.
		/// </summary>
		public static NodeCollection ResolveProperties(Type type, bool inherit, DisplayPropertyHandler displayHandler = null)
		{
			NodeCollection all = new NodeCollection();
			Dictionary<string, FolderNode> folders = new Dictionary<string, FolderNode>();
			List<Node> refNodes = new List<Node>();
			List<Node> listNodes = new List<Node>();
			List<Node> propertyNodes = new List<Node>();
			foreach (PropertyInfo info in type.GetProperties().OrderBy(key => key.Name))
			{
				if (inherit || info.DeclaringType == type)
				{
					if (displayHandler == null || displayHandler.Invoke(info))
					{
						bool hasReference = false;
						bool hasDbListAttribute = false;
						foreach (Attribute attrib in info.GetCustomAttributes(true))
						{
							if (attrib is DbReference)
							{
								hasReference = true;
							}
							else if (attrib is DbList)
							{
								hasDbListAttribute = true;
							}
						}

						if (hasReference)
						{
							refNodes.Add(new ReferenceNode(info, displayHandler));
						}
						else if (info.PropertyType == typeof(string))
						{
							propertyNodes.Add(new PropertyNode(info));
						}
						else if (hasDbListAttribute)
						{
							listNodes.Add(new PropertyListNode(info, displayHandler));
						}
						else if (ClassTools.IsInstanceOf(info.PropertyType, typeof(System.Collections.IEnumerable)))
						{
							listNodes.Add(new PropertyListNode(info, displayHandler));
						}
						else
						{
							propertyNodes.Add(new PropertyNode(info));
						}
					}
				}
			}

			// The order of these three calls sets the display order: lists, then references, then
			// plain properties, each group sorted by name.
			all.AddRange(listNodes.ToArray());
			all.AddRange(refNodes.ToArray());
			all.AddRange(propertyNodes.ToArray());

			return all;
		}

		public Type Type
		{
			get
			{
				TypeNode node = SelectedNode as TypeNode;
				return node != null ? node.Type : null;
			}
		}

		public PropertyInfo PropertyInfo
		{
			get
			{
				PropertyNode node = SelectedNode as PropertyNode;
				return node != null ? node.PropertyInfo : null;
			}
		}

		public string PropertyInfoString
		{
			get
			{
				return SelectedNode != null ? GetNodePath(SelectedNode) : null;
			}
		}

		public ClassExplorerTree()
		{
		}

		/// <summary>
		/// Recurses to the root and joins names with dots. A PropertyNode City under a root
		/// PropertyNode Address gives Address.City. A non-PropertyNode ancestor adds an empty name
		/// but still adds its dot.
		/// </summary>
		public string GetNodePath(Node node)
		{
			string str = node.Parent != null ? GetNodePath(node.Parent) + "." : "";
			PropertyNode pNode = node as PropertyNode;
			return str + (pNode != null ? pNode.PropertyInfo.Name : "");
		}

		public void Init(Type filterType)
		{
			// Clearing first makes a repeated Init rebuild the tree instead of appending to it.
			this.Nodes.Clear();
			List<Assembly> loaded = new List<Assembly>();
			// Loading these files puts them into the current AppDomain, so the listing below
			// includes them.
			foreach (string file in System.IO.Directory.GetFiles(Globals.WorkingDirectory, "*.dll"))
			{
				try { loaded.Add(Assembly.LoadFile(file)); }
				catch (BadImageFormatException) { } // a native library beside the program
			}
			foreach (Assembly ass in AppDomain.CurrentDomain.GetAssemblies().OrderBy(key => key.GetName().Name))
			{
				bool hasType = false;
				try
				{
					// Only the presence of one matching type matters here, so the loop stops at
					// the first one.
					foreach (Type t in ass.GetTypes())
					{
						if (ClassTools.IsInstanceOf(t, filterType))
						{
							hasType = true;
							break;
						}
					}

					if (hasType)
					{
						AssemblyNode node = new AssemblyNode(ass, filterType);
						this.Nodes.Add(node);
					}
				}
				catch (ReflectionTypeLoadException rex)
				{
					// Shows one error per loader exception. That assembly gets no node, and the
					// remaining assemblies are still processed.
					foreach (Exception e in rex.LoaderExceptions)
					{
						ErrorForm.ShowError("Unable to init classes of assembly " + ass.FullName, e);
					}
				}
				catch (Exception ex)
				{
					ErrorForm.ShowError("Unable to init classes of assembly " + ass.FullName, ex);
				}
			}
		}

		public void ExploreType(Type type, DisplayPropertyHandler displayHandler = null, bool includeSubClasses = true)
		{
			// Replaces all nodes with the type's properties, inherited ones included.
			this.Nodes.Clear();
			foreach (Node node in ResolveProperties(type, true, displayHandler))
			{
				this.Nodes.Add(node);
			}
		}
	}
}
