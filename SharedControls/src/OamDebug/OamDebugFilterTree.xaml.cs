/*
 * Shows the default OAM debug filter nodes in a tree and raises one event when any node's explicit
 * enabled state changes. The constructor builds a MessageManagement, loads the nodes from it,
 * binds them to the tree and subscribes to every node and descendant. Callers read the nodes
 * through GetFilterNodes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Oam;
using Utilities;


namespace SharedControls.OamDebug
{
    public partial class OamDebugFilterTree : UserControl
    {
        public event EventHandler FilterNodesChanged;

        private ObservableCollection<OamDebugFilterNode> nodes = new ObservableCollection<OamDebugFilterNode>();
        private MessageManagement msgManagement;

        public OamDebugFilterTree()
        {
            InitializeComponent();
            msgManagement = new MessageManagement(new MessageSet());
            treeMain.ItemsSource = nodes;
            PopulateTree();
        }

        public IEnumerable<OamDebugFilterNode> GetFilterNodes()
        {
            // Returns a new list, so callers cannot change the tree's top-level collection, but
            // the nodes in it are the same objects the tree holds.
            return nodes.ToList();
        }


        protected virtual void OnFilterNodesChanged(EventArgs e)
        {
            if (FilterNodesChanged != null)
            {
                FilterNodesChanged(this, e);
            }
        }


        private void PopulateTree()
        {
            nodes.AddRange(OamDebugFilterNode.GetDefaultFilters(msgManagement));
            // Handlers are attached only here, so any node added to the collection later will not
            // raise FilterNodesChanged.
            nodes.ForEach(AddNodeChangedHandlers);
        }

        private void NodeIsEnabledExplicitlyChanged(object sender, EventArgs e)
        {
            OnFilterNodesChanged(EventArgs.Empty);
        }

        private void AddNodeChangedHandlers(OamDebugFilterNode node)
        {
            node.IsEnabledExplicitlyChanged += NodeIsEnabledExplicitlyChanged;
            // Recurses through every child, so a change at any depth is reported. The handlers are
            // never detached.
            node.Children.ForEach(AddNodeChangedHandlers);
        }
    }
}
