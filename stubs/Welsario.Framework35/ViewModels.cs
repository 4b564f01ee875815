// Stand-in for the options-tree library that is not available: the view models behind the tree
// and the store toolbar.
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Welsario.Framework35.NodesHierarchy.Base;

namespace Welsario.Framework35.NodesHierarchy.ViewModel {
	/// <summary>Offers the root nodes; a selected node becomes the OperatingState's current one.</summary>
	public class ExploreViewModel : IDisposable {
		public ExploreViewModel(OperatingState operatingState, INodesStorage storage) {
			OperatingState = operatingState;
			RootNodes = storage.Nodes;
		}
		public OperatingState OperatingState { get; private set; }
		public IList<Node> RootNodes { get; private set; }
		public void Select(Node node) { OperatingState.CurrentNode = node; }
		public void Dispose() { OperatingState.CurrentNode = null; }
	}

	/// <summary>Offers the command that writes changed values back through the storage.</summary>
	public class StoreViewModel : IDisposable {
		readonly INodesStorage storage;
		public StoreViewModel(INodesStorage storage, OperatingState operatingState) {
			this.storage = storage;
			OperatingState = operatingState;
			SaveCommand = new SaveNodesCommand(this);
		}
		public OperatingState OperatingState { get; private set; }
		public ICommand SaveCommand { get; private set; }
		public void Save() { storage.Save(); }
		public void Dispose() { }

		class SaveNodesCommand : ICommand {
			readonly StoreViewModel owner;
			public SaveNodesCommand(StoreViewModel owner) { this.owner = owner; }
			public bool CanExecute(object parameter) { return true; }
			public void Execute(object parameter) { owner.Save(); }
			public event EventHandler CanExecuteChanged { add { } remove { } }
		}
	}
}
