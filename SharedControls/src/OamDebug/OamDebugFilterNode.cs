/*
 * Builds a tree of display filters from the message type descriptors under OamPduBase and decides
 * which PDUs a debug view should show. GetDefaultChildNodes recurses through list element types,
 * structure fields and classified substructures, and creates a node only for each substructure.
 * Only leaves store an enabled flag; each parent derives a three-state value from its children.
 * Setting a value cascades down to the leaves and raises change notifications up to the root.
 * ShouldBeShown matches a PDU's runtime types against the tree and rejects the PDU at the first
 * explicitly disabled node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.Collections.ObjectModel;
using Ixnedex.Host.HostLibs;
using Ixnedex.Host.Messages.Oam.Structures;

namespace SharedControls.OamDebug
{
   /// <summary>
   /// A node in the filter tree. If the item is not checked, the entire subtree of nodes will not be displayed.
   /// </summary>
   public class OamDebugFilterNode : NotifyPropertyChangedBase
   {
      /// <summary>
      /// Raised only on the node whose IsEnabled setter was called, not on the descendants updated
      /// by the cascade.
      /// </summary>
      public event EventHandler IsEnabledExplicitlyChanged;
      /// <summary>
      /// Used only while the node has no children; a parent's state is always derived from its
      /// children.
      /// </summary>
      bool isEnabled = true;

      public OamDebugFilterNode(OamDebugFilterNode parent, Type type, string name)
      {
         Parent = parent;
         Type = type;
         Name = name;
         Children = new ObservableCollection<OamDebugFilterNode>();
      }

      /// <summary>
      /// The returned nodes are roots with a null parent, one for each classified substructure
      /// reachable from OamPduBase.
      /// </summary>
      public static IEnumerable<OamDebugFilterNode> GetDefaultFilters( MessageManagement msgManagement)
      {
        return GetDefaultChildNodes( msgManagement,  typeof(OamPduBase), null);
      }

      /// <summary>
      /// Walks Parent links upward, then reverses, so the list runs from the root to this node.
      /// </summary>
      public IEnumerable<OamDebugFilterNode> GetFullPath()
      {
         List<OamDebugFilterNode> ret = new List<OamDebugFilterNode>();
         for( OamDebugFilterNode cur = this; cur != null; cur = cur.Parent)
         {
            ret.Add( cur);
         }

         ret.Reverse();
         return ret;
      }

      /// <summary>
      /// Joins type names rather than display names, e.g. a leaf under Root and Mid gives
      /// "Root.Mid.Leaf".
      /// </summary>
      public string GetFullPathID()
      {
         return string.Join( ".", GetFullPath().Select( n => n.Type.Name).ToArray());
      }

      public OamDebugFilterNode Parent
      {
         get; 
         private set;
      }

      public Type Type
      {
         get;
         private set;
      }

      public string Name
      {
         get;
         private set;
      }

      public ObservableCollection<OamDebugFilterNode> Children
      {
         get;
         private set;
      }

      /// <summary>
      /// Parents report true when every child is true and false when every child is false. Any mix,
      /// including a child that is itself null, gives null.
      /// </summary>
      public bool? IsEnabled
      {
         get
         {
            if( Children.Count == 0)
            {
               return isEnabled;
            }

            if( Children.All( c => c.IsEnabled == true))
            {
               return true;
            }
            else if( Children.All( c => c.IsEnabled == false))
            {
               return false;
            }

            return null;
         }
         set
         {
            SetIsEnabled( value, true);
         }
      }

      protected virtual void OnIsEnabledExplicitlyChanged( EventArgs e)
      {
         if( IsEnabledExplicitlyChanged != null)
         {
            IsEnabledExplicitlyChanged( this, e);
         }
      }
      
      /// <summary>
      /// Lists recurse into their first generic argument, and structure fields recurse, both with
      /// the same parent, so neither adds a tree level. Only classified substructures create nodes,
      /// and any other type contributes nothing.
      /// </summary>
      static List<OamDebugFilterNode> GetDefaultChildNodes( 
         MessageManagement msgManagement, Type baseType, OamDebugFilterNode parent)
      {
         List<OamDebugFilterNode> ret = new List<OamDebugFilterNode>();
         if( typeof(System.Collections.IList).IsAssignableFrom( baseType))
         {
            // A non-generic IList has no generic argument, so it adds no nodes.
            var elementType = (baseType.GetGenericArguments().FirstOrDefault());
            if( elementType != null)
            {
               ret.AddRange( GetDefaultChildNodes( msgManagement, elementType, parent));
            }
         }
         else
         {
            ICustomTypeDescriptor ctd = msgManagement.GetCustomTypeDescriptor( baseType);
            if( ctd is IStructureDescriptor)
            {
               foreach( var f in ((IStructureDescriptor)ctd).GetFields())
               {
                  ret.AddRange( GetDefaultChildNodes( msgManagement, f.FieldType, parent));
               }
            }
            else if( ctd is IClassifiedStructureDescriptor)
            {
               foreach( var c in ((IClassifiedStructureDescriptor)ctd).GetSubStructures())
               {
                  string name;
                  if( c.IsDefault)
                  {
                     // The default substructure has no classifier value to name it.
                     name = "Unknown";
                  }
                  else
                  {
                     object cv = c.ClassifierValue;
                     var enumDesc = msgManagement.GetCustomTypeDescriptor( cv.GetType()) as IEnumDescriptor;
                     if( enumDesc == null)
                     {
                        name = cv.ToString();
                     }
                     else
                     {
                        // Compares as decimal so that an enum entry and a classifier stored in
                        // different integer types still match by value.
                        name = enumDesc.GetEntries().First( 
                           e => Convert.ToDecimal( e.Value) == Convert.ToDecimal( cv)).LongName;
                     }
                  }

                  // The new node is passed as the parent for its own subtree, so deeper
                  // substructures attach beneath it.
                  var childNode = new OamDebugFilterNode( parent, c.TargetType, name);
                  childNode.Children.AddRange( GetDefaultChildNodes( msgManagement, c.TargetType, childNode));
                  ret.Add( childNode);
               }
            }
         }

         return ret;
      }

      private void SetIsEnabled( bool? value, bool isFirstSet)
      {
         // For leaves, null is stored as false. Children still receive the original value, which
         // reaches the same result.
         bool normalized = value ?? false;
         if( Children.Count == 0)
         {
            isEnabled = normalized;
         }
         else
         {
            // Passes false so the cascaded calls do not raise IsEnabledExplicitlyChanged.
            Children.ForEach( c => c.SetIsEnabled( value, false));
         }
            
         // Notifies this node first and then each ancestor, so every derived three-state value
         // above it refreshes in bindings.
         GetFullPath().Reverse().ForEach( n => n.NotifyPropertyChanged( "IsEnabled"));

         if( isFirstSet)
         {
            OnIsEnabledExplicitlyChanged( EventArgs.Empty);
         }
      }

      public static bool ShouldBeShown( 
         MessageManagement msgManagement, IEnumerable<OamDebugFilterNode> nodes, OamPduBase oamPdu)
      {
         // The root is picked by exact runtime type. A root in a mixed (null) state still lets the
         // walk continue.
         var rootNode = nodes.FirstOrDefault( n => n.Type == oamPdu.GetType());
         if( rootNode == null || rootNode.IsEnabled == false)
         {
            return false;
         }

         var walker = new MessageWalker( msgManagement, oamPdu);
         bool isOK = true;
         // The stack tracks the node that matches the value currently being visited. It starts at
         // the root.
         Stack<OamDebugFilterNode> nodeStack = new Stack<OamDebugFilterNode>();
         nodeStack.Push( rootNode);
         walker.Walk( 
            e => { },
            e => 
            {
               // Once a disabled node has been hit, every later value is ignored.
               if( !isOK)
               {
                  return;
               }

               // Only a value whose runtime type matches a child of the current node pushes a
               // node. Values of other types leave the stack unchanged.
               var child = nodeStack.Peek().Children.FirstOrDefault( n => n.Type == e.Value.GetType());
               if( child != null)
               {
                  nodeStack.Push( child);
                  // Only an explicit false hides the PDU; a mixed node is pushed and its children
                  // are checked in turn.
                  if( child.IsEnabled == false)
                  {
                     isOK = false;
                  }
               }
            },
            e => 
            {
               // Pops only when the value's type matches the top node, which keeps pushes and pops
               // paired for the values that pushed.
               if( e.Value.GetType() == nodeStack.Peek().Type) 
               { 
                  nodeStack.Pop(); 
               }
            });

         return isOK;
      }
   }
}
