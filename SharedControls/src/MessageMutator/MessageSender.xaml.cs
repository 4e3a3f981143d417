/*
 * A WPF panel for picking a message type, editing its request, sending it over an OltCommunication
 * and showing the response with both messages' packed bytes. Every selection, from the selector, a
 * history entry or a conversion tab, goes through ChangeSelectedMessage, which resets the response
 * view, enables the tabs for linked message kinds, records history and repacks the request bytes.
 * One MessageManagement instance is shared by the selector and both message editors. Conversion
 * tabs build a new request of a linked type by copying fields with the same type and short name
 * from the current request, or from the response after a Get. Assigning OltCommunication reloads
 * the MAC address tree offered to both editors.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using OltCommunicationLib;
using SharedControls.MessageEditor;
using SharedControls.MessageEditor.Fields;
using Ixnedex.Host.HostLibs.HostExtensions;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Utilities;
using Utilities.Editors;

namespace SharedControls.MessageMutator
{
  /// <summary>
  /// Interaction logic for MessageSender.xaml
  /// </summary>
  public partial class MessageSender
  {
    private OltCommunication oltCommunication;
    public OltCommunication OltCommunication
    {
      get { return oltCommunication; }
      set
      {
        oltCommunication = value;
        // Exceptions are squelched here so assigning a connection that cannot answer does not pop
        // up an error.
        UpdateAllMacs(true);
      }
    }

    private MessageManagement messageManagement;
    public MessageManagement MessageManagement
    {
      get
      {
        // Created on first access; the constructor touches it, so the selector and both editors
        // get this same instance.
        if (messageManagement == null)
          messageManagement = new MessageManagement(new MessageSet());
        return messageManagement;
      }
    }

    public MessageSender()
    {
      InitializeComponent();
      ctrlRequest.MessageManagement = MessageManagement;
      ctrlResponse.MessageManagement = MessageManagement;

      msgSel.MessageManagement = MessageManagement;
    }

    private void msgSel_SelectedMessageChanged(object sender, EventArgs e)
    {
      var descriptor = MessageManagement.GetMessageDescriptor(msgSel.SelectedMessageHolder.Message);
      // A new default request of the descriptor's RequestType, built with its parameterless
      // constructor.
      var message = (IMessagePart)Activator.CreateInstance(descriptor.RequestType);
      ChangeSelectedMessage(message);
    }

    private void ChangeSelectedMessage(IMessagePart message)
    {
      // Update the text boxes and groupbox headers.
      gbxRequest.Header = msgSel.SelectedMessageName + " Request";
      gbxResponse.Header = msgSel.SelectedMessageName + " Response";

      MessageManagement.GetMessageDescriptor(message.MessageID);

      ctrlRequest.SetMessage(message);
      msgSelPop.IsOpen = false;

      // The old response belongs to the previous request, so it is cleared and its bytes zeroed.
      ctrlResponse.ClearSelection();
      ZeroResponseMessageBytes();
      // Update Status
      bdrStatus.Background = Brushes.White;
      lblStatus.Text = "Return Code ";

      // Search links
      var links = MessageLinks.GetLinks(message.MessageID, false);

      // All tabs are reset first so tabs enabled for the previous message do not stay enabled.
      DisableRequestConverters();
      EnableRequestConverters(links, message.MessageID);

      AddToHistory();
      UpdateRequestMessageBytes();
    }

    /// <summary>
    /// An equal request already in history is moved to the top and keeps its stored response; new
    /// entries go in at index 0 and the list is capped at 20 by dropping the last, oldest item.
    /// </summary>
    private void AddToHistory()
    {
      if (ctrlRequest.CurrentMessage == null)
        return;
      HistoryElement thisItem = null;
      foreach (MenuItem exItem in mnuHistory.Items)
      {
        var histItem = (HistoryElement)exItem.Tag;
        if (histItem.Request.Equals(ctrlRequest.CurrentMessage))
        {
          thisItem = histItem;
          mnuHistory.Items.Remove(exItem);
          break;
        }
      }
      if (thisItem == null)
        thisItem = new HistoryElement(MessageManagement.GetMessageName(ctrlRequest.CurrentMessage.MessageID),
                                      ctrlRequest.CurrentMessage,
                                      ctrlResponse.CurrentMessage);
      {
          var item = new MenuItem { Header = thisItem.ToString(), Tag = thisItem };
          item.Click += mi_Click;
        if (mnuHistory.Items.Count >= 20)
          mnuHistory.Items.RemoveAt(mnuHistory.Items.Count - 1);
        mnuHistory.Items.Insert(0, item);
      }
    }

    private void UpdateHistory()
    {
      if (mnuHistory.Items.Count > 0)
      {
        // Only the top entry is checked, which after AddToHistory is the entry for the current
        // request.
        var histItem = (HistoryElement)((MenuItem)mnuHistory.Items[0]).Tag;
        if (histItem.Request.Equals(ctrlRequest.CurrentMessage))
          histItem.Response = ctrlResponse.CurrentMessage;
      }
    }

    /// <summary>
    /// Gives names to the Triplet slots: First is the display name, Second the request, Third the
    /// response.
    /// </summary>
    private class HistoryElement : Triplet<string, IMessagePart, IMessagePart>
    {
      public HistoryElement(string name, IMessagePart req, IMessagePart resp)
        : base(name, req, resp)
      {
      }

      public IMessagePart Request
      {
        get { return Second; }
        set { Second = value; }
      }

      public IMessagePart Response
      {
        get { return Third; }
        set { Third = value; }
      }

      public string Name
      {
        get { return First; }
        set { First = value; }
      }

      public override string ToString()
      {
        return First;
      }
    }

    private void mi_Click(object sender, RoutedEventArgs e)
    {
      var it = (MenuItem)sender;
      var hist = (HistoryElement)it.Tag;
      msgSel.SelectMessage(hist.Request.MessageID);
      // ChangeSelectedMessage clears the response view, so the stored response is restored after
      // it.
      ChangeSelectedMessage(hist.Request);
      if (hist.Response != null)
      {
        ctrlResponse.SetMessage(hist.Response);
        UpdateResponseMessageBytes();
      }
    }

    private void DisableRequestConverters()
    {
      tabAction.IsSelected = false;
      tabGet.IsSelected = false;
      tabAdd.IsSelected = false;
      tabSet.IsSelected = false;
      tabDelete.IsSelected = false;
      tabAction.IsEnabled = false;
      tabGet.IsEnabled = false;
      tabAdd.IsEnabled = false;
      tabSet.IsEnabled = false;
      tabDelete.IsEnabled = false;
    }

    private void EnableRequestConverters(MessageLink[] links, ushort messageId)
    {
      // The current message is added as a link of its own, last, so its own tab is enabled and
      // selected and its link is the one left in that tab's Tag.
      var al = new List<MessageLink>(links) { new MessageLink(messageId, false) };
      foreach (var link in al)
      {
        var name = MessageManagement.GetMessageName(link.MessageId);
        var t = GetRequestTabControl(name);
        if (t != null)
        {
          t.IsEnabled = true;
          // Tag is null while IsSelected changes, so the Selected event reaching TabSelected
          // returns early instead of converting the message.
          t.Tag = null;
          t.IsSelected = link.MessageId == messageId;    // Start at the right place
          t.Tag = link;
        }
      }
    }

    private TabItem GetRequestTabControl(string name)
    {
      // Chosen by name prefix; names without a known prefix go to the Action tab.
      if (name.StartsWith("Get"))
        return tabGet;
      if (name.StartsWith("Set"))
        return tabSet;
      if (name.StartsWith("Add"))
        return tabAdd;
      if (name.StartsWith("Delete"))
        return tabDelete;
      return tabAction;
    }

    private void btnTx(object sender, RoutedEventArgs e)
    {
      try
      {
        var request = ctrlRequest.CurrentMessage as IMessageRequest;
        // An empty response of the descriptor's ResponseType for Send to fill.
        var response =
          (IMessageResponse)Activator.CreateInstance(MessageManagement.GetMessageDescriptor(request.MessageID).ResponseType);
        var result = OltCommunication.Send(request, response);
        // No received header means no reply; a return code error also leaves the response view
        // empty; only a good reply is shown, stored in history and marked green.
        if (result.ReceivedHeader == null)
        {
          ctrlResponse.ClearSelection();
          ZeroResponseMessageBytes();
          // Update Status
          bdrStatus.Background = Brushes.Red;
          lblStatus.Text = "No OLT response";
        }
        else if (result.IsReturnCodeError)
        {
          ctrlResponse.ClearSelection();
          ZeroResponseMessageBytes();
          // Update Status
          bdrStatus.Background = Brushes.Red;
          lblStatus.Text = "Return Code: " + result.ReturnCode;
        }
        else
        {
          ctrlResponse.SetMessage(response);
          UpdateResponseMessageBytes();
          // Update Status    
          bdrStatus.Background = Brushes.Lime;
          UpdateHistory();
          lblStatus.Text = "Return Code: " + result.ReturnCode;
        }

      }
      catch (Exception ex)
      {
        // Any exception during the send is only reported in a message box.
        MessageBox.Show(ex.Message);
      }
    }

    private void txtMsg_TextChanged(object sender, TextChangedEventArgs e)
    {
      msgSelPop.IsOpen = true;
      msgSel.MessageFilter = txtMsg.Text;
    }
    private void TxtMsgKeyDown(object sender, KeyEventArgs e)
    {
      // Arrow keys and Enter drive the selector popup; marking them handled keeps the text box
      // from processing them too.
      if (e.Key == Key.Down)
      {
        msgSel.SelectNext();
        e.Handled = true;
      }
      else if (e.Key == Key.Return)
      {
        msgSel.FinalizeSelection();
        e.Handled = true;
      }
      else if (e.Key == Key.Up)
      {
        msgSel.SelectPrevious();
        e.Handled = true;
      }
    }

    private void HexUnchecked(object sender, RoutedEventArgs e)
    {
      ctrlRequest.IntegerDisplayMode = IntegerBoxDisplayMode.DecSplitBytes;
      ctrlResponse.IntegerDisplayMode = IntegerBoxDisplayMode.DecSplitBytes;
    }

    private void HexChecked(object sender, RoutedEventArgs e)
    {
      ctrlRequest.IntegerDisplayMode = IntegerBoxDisplayMode.HexSplitBytes;
      ctrlResponse.IntegerDisplayMode = IntegerBoxDisplayMode.HexSplitBytes;
    }

    private void RefreshFieldsClicked(object sender, RoutedEventArgs e)
    {
      UpdateAllMacs(false);
    }

    private void UpdateAllMacs(bool squelchExceptions)
    {
      try
      {
        // Tree order: the OLT MAC, then for each PON port a branch followed by its ONU branches
        // whose children are link MACs sorted ascending, e.g. ports 0 and 1 with ONU A holding
        // links L2 and L1 on port 0 gives OLT, PON 0, ONU A [L1, L2], PON 1.
        var tree = new List<SelectionTreeNode<MacAddress>>();
        var oltInfo = new GetOltInformationRequest();
        var sendRes = oltInfo.Send(OltCommunication, 1000);
        tree.Add(new SelectionTreeValue<MacAddress>("OLT " + sendRes.Response.Info.OltEponMac, sendRes.Response.Info.OltEponMac));
        var linkList = new GetListOfDiscoveredLinksRequest();
        var linkResponse = linkList.Send(OltCommunication, 3000);
        // This Select is deferred, so the ONU information requests are sent again each time the
        // per-port loop enumerates it.
        var onus = linkResponse.Response.LinkMacs.Select(l => {
          var onu = new GetOnuInformationRequest(l);
          return onu.Send(OltCommunication, 3000).Response;
        });

        for (var p = 0; p < sendRes.Response.Info.NumEponPorts; p++)
        {
          tree.Add(new SelectionTreeBranch<MacAddress>("PON " + p));
          foreach (var groupingByOnu in onus.Where(oi => oi.GetOltEponPort() == p) // PON
                                            .GroupBy(oi => oi.GetOnuMac()))      //ONU
          {
            tree.Add(
              new SelectionTreeBranch<MacAddress>(
                "    ONU " + groupingByOnu.Key,
                groupingByOnu.OrderBy(l => l.LinkMac).Select(l => (SelectionTreeNode<MacAddress>)new SelectionTreeValue<MacAddress>(l.LinkMac))));
          }

        }

        ctrlRequest.UpdateMacAddressTree(tree);
        ctrlResponse.UpdateMacAddressTree(tree);
      }
      catch (Exception e)
      {
        if (!squelchExceptions)
          MessageBox.Show(e.Message, "Failure to update known MAC addresses");
      }
    }

    private void ClearFilter(object sender, RoutedEventArgs e)
    {
      // An empty term list clears the filter.
      ctrlResponse.ApplyFilter(new string[0]);
    }

    private void ApplyFilter(object sender, RoutedEventArgs e)
    {
      // Doubled spaces are collapsed in one pass and trailing spaces trimmed before splitting,
      // e.g. "a  b " gives the terms "a" and "b".
      ctrlResponse.ApplyFilter(txtFilter.Text.Replace("  ", " ").TrimEnd(' ').Split(' '));
    }

    private void ctrlResponse_MessageChanged(object sender, EventArgs e)
    {
      UpdateResponseMessageBytes();
    }

    private void UpdateResponseMessageBytes()
    {
      // Pack serializes the current message so the hex view shows its wire bytes.
      hexResp.Value = ctrlResponse.CurrentMessage.Pack();
    }

    private void UpdateRequestMessageBytes()
    {
      hexReq.Value = ctrlRequest.CurrentMessage.Pack();
    }

    private void ZeroResponseMessageBytes()
    {
      hexResp.Value = new byte[0];
    }

    private void ctrlRequest_MessageChanged(object sender, EventArgs e)
    {
      UpdateRequestMessageBytes();
    }

    private void TabSelected(object sender, RoutedEventArgs e)
    {
      var currentMessage = ctrlRequest.CurrentMessage;
      var requestedTag = (MessageLink)((TabItem)sender).Tag;
      if (requestedTag == null || currentMessage == null)
        return;

      var md = MessageManagement.GetMessageDescriptor(currentMessage.MessageID);
      var fieldsToCheck = new List<IFieldDescriptor>();
      // After a Get with a response, field values come from the response, so retrieved data seeds
      // the linked message.
      if (MessageManagement.GetMessageName(md.MessageID).StartsWith("Get")
        && ctrlResponse.CurrentMessage != null)
      {
        fieldsToCheck.AddRange(md.GetResponseFields());
        currentMessage = ctrlResponse.CurrentMessage;
      }
      else
        fieldsToCheck.AddRange(md.GetRequestFields());

      // Switch to the new message type.
      var requestedMessage = MessageManagement.GetMessageDescriptor(requestedTag.MessageId);
      //now create a message which is basically a copy of the request message covered by the time
      if (requestedMessage == null)
        return; //This certainly shouldn't happen.
      // The selector is updated first because ChangeSelectedMessage reads its selected name for
      // the group box headers.
      msgSel.SelectMessage(requestedTag.MessageId);
      var target = (IMessagePart)Activator.CreateInstance(requestedMessage.RequestType);
      foreach (var field in fieldsToCheck)
      {
        foreach (var descr in requestedMessage.GetRequestFields())
        {
          // A field is copied only when both its type and short name match and the target field
          // can be set.
          if (field.FieldType.Equals(descr.FieldType) && field.ShortName.Equals(descr.ShortName)
            && descr.CanSetValue)
            descr.SetValue(target, field.GetValue(currentMessage));
        }
      }

      ChangeSelectedMessage(target);
    }

    private void ctrlResponse_SelectedFieldBytesChanged(object sender, SimpleEventArgs<SelectedByteRange> e)
    {
      // Highlights the bytes of the field selected in the editor.
      hexResp.Select(e.Item.Start, e.Item.Width);
    }

    private void ctrlRequest_SelectedFieldBytesChanged(object sender, SimpleEventArgs<SelectedByteRange> e)
    {
      hexReq.Select(e.Item.Start, e.Item.Width);
    }
  }
}
