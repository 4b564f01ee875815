// Stand-in for the options-tree library that is not available: an option node, the storage a tree
// of nodes is read from and written back to, and the state that holds the node being looked at.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Welsario.Framework35.NodesHierarchy.Base {
	/// <summary>One option: its name, value, comment and child options.</summary>
	public class Node : INotifyPropertyChanged {
		string value;
		public Node(long id, string name, string value, string comment) {
			Id = id;
			Name = name;
			this.value = value;
			Comment = comment;
			Children = new List<Node>();
		}
		public long Id { get; private set; }
		public string Name { get; private set; }
		public string Comment { get; internal set; }
		public List<Node> Children { get; private set; }
		/// <summary>True once Value was set to something other than what was read.</summary>
		public bool IsChanged { get; private set; }
		public string Value {
			get { return value; }
			set {
				if (this.value == value)
					return;
				this.value = value;
				IsChanged = true;
				if (PropertyChanged != null)
					PropertyChanged(this, new PropertyChangedEventArgs("Value"));
			}
		}
		public void AcceptChanges() { IsChanged = false; }
		public event PropertyChangedEventHandler PropertyChanged;
	}

	/// <summary>Where a tree of nodes comes from (read once) and where changed values go.</summary>
	public interface INodesStorage {
		IList<Node> Nodes { get; }
		void Save();
	}

	/// <summary>Holds the current node; tree and details view share one instance.</summary>
	public class OperatingState {
		Node currentNode;
		public Node CurrentNode {
			get { return currentNode; }
			set {
				if (currentNode == value)
					return;
				currentNode = value;
				if (CurrentNodeChanged != null)
					CurrentNodeChanged(this, EventArgs.Empty);
			}
		}
		public event EventHandler CurrentNodeChanged;
	}
}
