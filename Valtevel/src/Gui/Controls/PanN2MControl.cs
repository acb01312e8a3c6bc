/*
 * Shows two trees: the items of the selected list and the remaining items of the available list.
 * Init must run first, because it stores both lists and builds one node per available item.
 * Drag-and-drop or double-click then moves a node to the other tree through Add or Remove, which
 * also update MyList and, when Autosave is on and an owner is set, save that owner.
 */
using DevComponents.AdvTree;
using Valtevel.Core.Data;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;


namespace Valtevel.Gui.Controls
{
	public partial class PanN2MControl : UserControl
	{

		[Browsable(false)]
		public IPersistent PersistenObject { get; set; }
	  


		private int _saveDepth = 3;
	 [Category("Persistence")]
		public int SaveDepth
		{
			get { return _saveDepth; }
			set
			{
				_saveDepth = value;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PanN2MControl" /> class.
		/// </summary>
		public PanN2MControl()
		{
			InitializeComponent();
			// Moves do not save the owner until Autosave is switched on.
			Autosave = false;
		}


		#region Properties
		/// <summary>
		/// Gets or sets the text of the label above the selected tree.
		/// </summary>
		/// <value>
		/// The text.
		/// </value>
		[Category("Description")]
		public string MyText
		{
			get { return myLabelX.Text; }
			set { myLabelX.Text = value; }
		}


		/// <summary>
		/// Gets or sets the text of the label above the available tree.
		/// </summary>
		/// <value>
		/// The text.
		/// </value>
		[Category("Description")]
		public string FromText
		{
			get { return fromLabelX.Text; }
			set { fromLabelX.Text = value; }
		}


		
		[Category("Persistence")]
		public bool Autosave { get; set; }

		public IList MyList { get; set; }
		public IList ToList { get; set; }

		#endregion

		/// <summary>
		/// MyList and ToList keep references to the caller's lists, so later moves change the
		/// caller's selected list directly.
		/// </summary>
		public void Init(PersistentObject owner, IList selected, IList from)
		{
			myTree.Nodes.Clear();
			fromTree.Nodes.Clear();
			PersistenObject = owner;
			MyList = selected;
			ToList = from;

			foreach (object o in from)
			{
				var node = new ObjNode(o);
				fromTree.Nodes.Add(node);
			}
			// Matching uses Equals, and only the first matching node moves, so a selected item
			// absent from the available list gets no node at all.
			foreach (object o in selected)
			{
				ObjNode fromnode = null;
				foreach (ObjNode n in fromTree.Nodes)
				{
					if (n.Obj.Equals(o))
					{
						fromnode = n;
						break;
					}
				}
				if (fromnode != null)
				{
					fromnode.Remove();
					myTree.Nodes.Add(fromnode);
				}
			}
			myTree.Nodes.Sort();
			fromTree.Nodes.Sort();
		}

		/// <summary>
		/// Empties the caller's lists as well as both trees, so Init must be called again before
		/// MyList is used.
		/// </summary>
		public void Clear()
		{
			MyList.Clear();
			ToList.Clear();
			myTree.Clear();
			fromTree.Clear();
		}

		/// <summary>
		/// Collects highlighted nodes from both trees; Cast throws InvalidCastException if any
		/// stored object is not a T.
		/// </summary>
		public List<T> GetSelectedObjects<T>()
		{
			List<T> list = new List<T>();
			list.AddRange(myTree.SelectedNodes.OfType<ObjNode>().Select(o => o.Obj).Cast<T>());
			list.AddRange(fromTree.SelectedNodes.OfType<ObjNode>().Select(o => o.Obj).Cast<T>());
			return list;
		}

		private void myTree_NodeDragFeedback(object sender, TreeDragFeedbackEventArgs e)
		{
			e.AllowDrop = e.ParentNode == null;
		}


		/// <summary>
		/// The effect stays None for a node already in this tree, which rejects drops within the
		/// same tree.
		/// </summary>
		private void myTree_DragOver(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(typeof (ObjNode)))
			{
				var node = ((ObjNode)e.Data.GetData(typeof(ObjNode)));
				if (!myTree.Nodes.Contains(node))
				{
					e.Effect = DragDropEffects.Move;
				}
			}

		}

		private void fromTree_DragOver(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(typeof(ObjNode)))
			{
				var node = ((ObjNode)e.Data.GetData(typeof(ObjNode)));
				if (!fromTree.Nodes.Contains(node))
				{
					e.Effect = DragDropEffects.Move;
				}
			}
		}

		/// <summary>
		/// The node returns to the available tree even when MyList did not hold its object. Removal
		/// saves with depth 0, while Add saves with SaveDepth.
		/// </summary>
		private void Remove(ObjNode node)
		{
			node.Remove();
			fromTree.Nodes.Add(node);
			fromTree.Nodes.Sort();
			if (MyList.Contains(node.Obj))
			{
				MyList.Remove(node.Obj);
				if (Autosave && PersistenObject != null)
				{
					PersistenObject.Save(0);
				}
			}
		}
		private void Add(ObjNode node)
		{
			node.Remove();
			myTree.Nodes.Add(node);
			myTree.Nodes.Sort();
			if (!MyList.Contains(node.Obj))
			{
				MyList.Add(node.Obj);
				if (Autosave && PersistenObject != null)
				{
					PersistenObject.Save(SaveDepth);
				}
			}
		}

		private void myTree_DragDrop(object sender, DragEventArgs e)
		{

			var node = (ObjNode)e.Data.GetData(typeof(ObjNode));
			Add(node);
		}

		private void fromTree_DragDrop(object sender, DragEventArgs e)
		{

			var node = (ObjNode)e.Data.GetData(typeof(ObjNode));
			Remove(node);
		}



		private void fromTree_NodeDoubleClick(object sender, TreeNodeMouseEventArgs e)
		{
			Add((ObjNode)e.Node);
		}

		private void myTree_NodeDoubleClick(object sender, TreeNodeMouseEventArgs e)
		{
			Remove((ObjNode)e.Node);
		}



		/// <summary>
		/// Text is set once from ToString, so later changes to the object do not change the shown
		/// label.
		/// </summary>
		private class ObjNode : Node
		{
			public object Obj { get; set; }
			public ObjNode(object o)
			{
				Obj = o;
				Text = o.ToString();
			}
		}
	}
}
