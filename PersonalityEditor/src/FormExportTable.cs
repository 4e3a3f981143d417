/*
 * Writes a Personality tree out as an XHTML page: one table holds the column headings, and a
 * second table holds a fixed block of rows for the record header followed by one row per leaf
 * field. The OK handler writes the head, the CSS and the fixed rows, then passes each top-level
 * node to WriteNode. WriteNode walks the leaves with PersLeafEnumerator and uses GetNumLevels and
 * GetNumLeaves to work out which description cells it emits and how many rows each one spans. The
 * static helpers format each cell's value, offset, size and description. GetDescriptionString
 * passes its search text to _NodeHasDescription through the static _cachedDesc, so the cache must
 * be set before each tree search.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Utilities;

namespace PersonalityEditor
{
  #region FormExportTable
  /// <summary>
  /// This form is an easy way to export a Personality to a simple HTML table.
  /// </summary>
  public class FormExportTable : System.Windows.Forms.Form
  {
    #region Constructors

    /// <summary>
    /// Leaves _tree unset, and the export handler reads it, so code that wants an export should use
    /// the overload that takes a tree.
    /// </summary>
    public FormExportTable()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Chains to this() so the controls exist before the tree is stored.
    /// </summary>
    public FormExportTable(PersTree tree)
      : this()
    {
      _tree = tree;
    }

    #endregion
    #region Code

    /// <summary>
    /// Perform cleanup on our resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // disposing is true only when called from Dispose(), the one case in which the designer's
      // managed components may be released.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// When our OK button is clicked, write to an HTML file.
    /// </summary>
    private void _btnOk_Click(object sender, System.EventArgs e)
    {
      // Starts as null so the finally block can tell whether the file was ever opened.
      StreamWriter fileOut = null;
      try
      {
        // X4 pads the product ID to four upper-case hex digits; for example, an ID of 26 gives
        // "TK001A Personality Configuration Parameters". The same text is used for the page title
        // and the top heading row.
        string title = "TK" + _tree.ProductID.ToString("X4") + " Personality Configuration Parameters";
        // The false argument overwrites any existing file instead of appending to it. UTF-8
        // matches the encoding named in the XML declaration written next.
        fileOut = new StreamWriter(_txtOut.Text, false, System.Text.Encoding.UTF8);

        // Header
        fileOut.WriteLine("<?xml version='1.0' encoding='UTF-8'?>");
        // Declares XHTML 1.0 Strict, which is why every tag written below is closed, including <br
        // />.
        fileOut.WriteLine("<!DOCTYPE html");
        fileOut.WriteLine("  PUBLIC '-//W3C//DTD XHTML 1.0 Strict//EN'");
        fileOut.WriteLine("  'http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd'>");
        fileOut.WriteLine("<html xmlns='http://www.w3.org/1999/xhtml' xml:lang='en' lang='en'>");
        fileOut.WriteLine("  <head>");
        fileOut.WriteLine("    <title>{0}</title>", title);

        // CSS
        fileOut.WriteLine("    <style type='text/css'>");
        fileOut.WriteLine("      body {");
        fileOut.WriteLine("        font-family: Arial, sans-serif;");
        fileOut.WriteLine("        font-size: 12pt;");
        fileOut.WriteLine("        text-align: center;");
        fileOut.WriteLine("        margin: 8px;");
        fileOut.WriteLine("        background: #EEFFEE;");
        fileOut.WriteLine("      }");
        fileOut.WriteLine("      span.desc {");
        fileOut.WriteLine("        font-size:10pt;");
        fileOut.WriteLine("      }");
        // With a floating header, the heading table is fixed to the top of the window (z-index
        // 10). The body table is placed at 78px, just under the 80px-tall header, at z-index 0, so
        // scrolled rows pass beneath the headings.
        if (_chkFloatingHeader.Checked)
        {
          fileOut.WriteLine("      table.header {");
          fileOut.WriteLine("        position: fixed;");
          fileOut.WriteLine("        top: 0px;");
          fileOut.WriteLine("        left: 8px;");
          fileOut.WriteLine("        z-index: 10;");
          fileOut.WriteLine("        height: 80px;");
          fileOut.WriteLine("      }");
          fileOut.WriteLine("      table.body {");
          fileOut.WriteLine("        position: absolute;");
          fileOut.WriteLine("        top: 78px;");
          fileOut.WriteLine("        left: 8px;");
          fileOut.WriteLine("        z-index: 0;");
          fileOut.WriteLine("      }");
        }
        else
        {
          // Without floating, both tables are centered and the touching borders are removed so
          // that the two tables read as one.
          fileOut.WriteLine("      table.header {");
          fileOut.WriteLine("        border-bottom-width: 0px;");
          fileOut.WriteLine("        margin: 0px auto;");
          fileOut.WriteLine("      }");
          fileOut.WriteLine("      table.body {");
          fileOut.WriteLine("        border-top-width: 0px;");
          fileOut.WriteLine("        margin: 0px auto;");
          fileOut.WriteLine("      }");
        }

        fileOut.WriteLine("      tr.header {");
        fileOut.WriteLine("        background-color: #CCCCCC;");
        fileOut.WriteLine("      }");
        fileOut.WriteLine("      tr.splitter {");
        fileOut.WriteLine("        background-color: #DDFFFF;");
        fileOut.WriteLine("      }");
        fileOut.WriteLine("      tr.body {");
        fileOut.WriteLine("        background-color: white;");
        fileOut.WriteLine("      }");
        // The header table and the body table are separate, so they share these fixed widths to
        // keep their columns aligned. 375 + 313 + 250 + 187 + 63 + 62 = 1250, which is the width
        // of the full-row splitter cells.
        fileOut.WriteLine("      th.desc1 {");
        fileOut.WriteLine("        width: 375px;");
        fileOut.WriteLine("      }");
        fileOut.WriteLine("      th.desc2 {");
        fileOut.WriteLine("        width: 313px;");
        fileOut.WriteLine("      }");
        fileOut.WriteLine("      th.desc3 {");
        fileOut.WriteLine("        width: 250px;");
        fileOut.WriteLine("      }");
        fileOut.WriteLine("      th.val {");
        fileOut.WriteLine("        width: 187px;");
        fileOut.WriteLine("      }");
        fileOut.WriteLine("      th.offset {");
        fileOut.WriteLine("        width: 63px;");
        fileOut.WriteLine("      }");
        fileOut.WriteLine("      th.size {");
        fileOut.WriteLine("        width: 62px;");
        fileOut.WriteLine("      }");
        fileOut.WriteLine("      th.splitter {");
        fileOut.WriteLine("        width: 1250px;");
        fileOut.WriteLine("      }");
        fileOut.WriteLine("      td.desc1 {");
        fileOut.WriteLine("        width: 375px;");
        fileOut.WriteLine("        vertical-align: top;");
        fileOut.WriteLine("      }");
        fileOut.WriteLine("      td.desc2 {");
        fileOut.WriteLine("        width: 313px;");
        fileOut.WriteLine("        vertical-align: top;");
        fileOut.WriteLine("      }");
        fileOut.WriteLine("      td.desc3 {");
        fileOut.WriteLine("        width: 250px;");
        fileOut.WriteLine("        vertical-align: top;");
        fileOut.WriteLine("      }");
        fileOut.WriteLine("      td.val {");
        fileOut.WriteLine("        width: 187px;");
        fileOut.WriteLine("        vertical-align: middle;");
        fileOut.WriteLine("      }");
        fileOut.WriteLine("      td.offset {");
        fileOut.WriteLine("        width:63px;");
        fileOut.WriteLine("        vertical-align: middle;");
        fileOut.WriteLine("      }");
        fileOut.WriteLine("      td.size {");
        fileOut.WriteLine("        width: 62px;");
        fileOut.WriteLine("        vertical-align: middle;");
        fileOut.WriteLine("      }");
        fileOut.WriteLine("      td.splitter {");
        fileOut.WriteLine("        width: 1250px;");
        fileOut.WriteLine("        vertical-align: middle;");
        fileOut.WriteLine("      }");
        fileOut.WriteLine("    </style>");
        fileOut.WriteLine("  </head>");
        fileOut.WriteLine("  <body>");

        // Table header
        fileOut.WriteLine("    <table class='header' border='1' cellpadding='3' cellspacing='0'>");
        fileOut.WriteLine("      <tr class='header'>");
        // colspan 6 spans all six columns declared below.
        fileOut.WriteLine("        <th class='splitter' colspan='6'>{0}</th>", title);
        fileOut.WriteLine("      </tr>");
        fileOut.WriteLine("      <tr class='header'>");
        fileOut.WriteLine("        <th class='desc1'>Description</th>");
        fileOut.WriteLine("        <th class='desc2'>Sub-level 1 Description</th>");
        fileOut.WriteLine("        <th class='desc3'>Sub-level 2 Description</th>");
        // The heading follows the same radio button that GetValueString reads, so the heading and
        // the values always agree.
        if (_radioCurrentVals.Checked)
          fileOut.WriteLine("        <th class='val' align='center'>Current Value</th>");
        else
          fileOut.WriteLine("        <th class='val' align='center'>Default Value</th>");
        
        fileOut.WriteLine("        <th class='offset' align='center'>Offset (bytes)</th>");
        fileOut.WriteLine("        <th class='size' align='center'>Size (bytes)</th>");
        fileOut.WriteLine("      </tr>");

        // Table body
        fileOut.WriteLine("    </table><table class='body' border='1' cellpadding='3' cellspacing='0'>");

        // The header rows are written literally, with offsets 0 to 14 and sizes adding up to 16
        // bytes. Only the product ID and the version come from the tree; CRC and Size are shown as
        // "varies".
        fileOut.WriteLine("      <tr class='splitter'>");
        fileOut.WriteLine("        <td class='splitter' colspan='6'>Ixnedex Header</td>");
        fileOut.WriteLine("      </tr>");

        fileOut.WriteLine("      <tr class='body'>");
        fileOut.WriteLine("        <td class='desc1' align='left'>Product ID</td>");
        fileOut.WriteLine("        <td class='desc2' align='left'>&nbsp;</td>");
        fileOut.WriteLine("        <td class='desc3' align='left'>&nbsp;</td>");
        // Example: a product ID of 26 is written as 0x001A.
        fileOut.WriteLine("        <td class='val' align='center'>0x{0:X4}</td>", _tree.ProductID);
        fileOut.WriteLine("        <td class='offset' align='center'>0</td>");
        fileOut.WriteLine("        <td class='size' align='center'>2</td>");
        fileOut.WriteLine("      </tr>");
        fileOut.WriteLine("      <tr class='body'>");
        fileOut.WriteLine("        <td class='desc1' align='left'>Version. The format revision of this personality record</td>");
        fileOut.WriteLine("        <td class='desc2' align='left'>&nbsp;</td>");
        fileOut.WriteLine("        <td class='desc3' align='left'>&nbsp;</td>");
        fileOut.WriteLine("        <td class='val' align='center'>{0}</td>", _tree.PersVersion);
        fileOut.WriteLine("        <td class='offset' align='center'>2</td>");
        fileOut.WriteLine("        <td class='size' align='center'>2</td>");
        fileOut.WriteLine("      </tr>");
        fileOut.WriteLine("      <tr class='body'>");
        fileOut.WriteLine("        <td class='desc1' align='left'>CRC-32. Calculated for Size bytes past the header</td>");
        fileOut.WriteLine("        <td class='desc2' align='left'>&nbsp;</td>");
        fileOut.WriteLine("        <td class='desc3' align='left'>&nbsp;</td>");
        fileOut.WriteLine("        <td class='val' align='center'>varies</td>");
        fileOut.WriteLine("        <td class='offset' align='center'>4</td>");
        fileOut.WriteLine("        <td class='size' align='center'>4</td>");
        fileOut.WriteLine("      </tr>");
        fileOut.WriteLine("      <tr class='body'>");
        fileOut.WriteLine("        <td class='desc1' align='left'>Size. Number of bytes following header</td>");
        fileOut.WriteLine("        <td class='desc2' align='left'>&nbsp;</td>");
        fileOut.WriteLine("        <td class='desc3' align='left'>&nbsp;</td>");
        fileOut.WriteLine("        <td class='val' align='center'>varies</td>");
        fileOut.WriteLine("        <td class='offset' align='center'>8</td>");
        fileOut.WriteLine("        <td class='size' align='center'>4</td>");
        fileOut.WriteLine("      </tr>");
        fileOut.WriteLine("      <tr class='body'>");
        fileOut.WriteLine("        <td class='desc1' align='left'>Type. Personality flash should always be type 0x03</td>");
        fileOut.WriteLine("        <td class='desc2' align='left'>&nbsp;</td>");
        fileOut.WriteLine("        <td class='desc3' align='left'>&nbsp;</td>");
        fileOut.WriteLine("        <td class='val' align='center'>0x03</td>");
        fileOut.WriteLine("        <td class='offset' align='center'>12</td>");
        fileOut.WriteLine("        <td class='size' align='center'>1</td>");
        fileOut.WriteLine("      </tr>");
        fileOut.WriteLine("      <tr class='body'>");
        fileOut.WriteLine("        <td class='desc1' align='left'>Flags. Should be all 0s</td>");
        fileOut.WriteLine("        <td class='desc2' align='left'>&nbsp;</td>");
        fileOut.WriteLine("        <td class='desc3' align='left'>&nbsp;</td>");
        fileOut.WriteLine("        <td class='val' align='center'>0x00</td>");
        fileOut.WriteLine("        <td class='offset' align='center'>13</td>");
        fileOut.WriteLine("        <td class='size' align='center'>1</td>");
        fileOut.WriteLine("      </tr>");
        fileOut.WriteLine("      <tr class='body'>");
        fileOut.WriteLine("        <td class='desc1' align='left'>Reserved. Must be programmed to all 0s</td>");
        fileOut.WriteLine("        <td class='desc2' align='left'>&nbsp;</td>");
        fileOut.WriteLine("        <td class='desc3' align='left'>&nbsp;</td>");
        fileOut.WriteLine("        <td class='val' align='center'>0x0000</td>");
        fileOut.WriteLine("        <td class='offset' align='center'>14</td>");
        fileOut.WriteLine("        <td class='size' align='center'>2</td>");
        fileOut.WriteLine("      </tr>");

        // The personality fields follow in the order of the tree's top-level children. Their
        // offsets come from the tree's bit offsets with the header size added, in GetOffsetString.
        fileOut.WriteLine("      <tr class='splitter'>");
        fileOut.WriteLine("        <td class='splitter' colspan='6'>Personality Flash Record</td>");
        fileOut.WriteLine("      </tr>");
        foreach (PersNode pn in _tree.Children)
          WriteNode(pn, fileOut);

        // Closes the body table that was opened after the header rows.
        fileOut.WriteLine("    </table>");
        fileOut.WriteLine("  </body>");

        fileOut.WriteLine("</html>");
      }
      catch (Exception ex)
      {
        // Any failure, such as a bad path, no write access or an error while formatting a node, is
        // shown in a dialog. Lines written before the failure stay in the file.
        ExceptionDialog.ShowDialog(this, ex);
      }
      finally
      {
        // Close flushes the buffered text and releases the file on both success and failure.
        if (fileOut != null)
          fileOut.Close();
      }
    }

    /// <summary>
    /// Write the rows for the given node.
    /// </summary>
    private void WriteNode(PersNode pn, StreamWriter fileOut)
    {
      // There are three description columns. When the subtree is more than three levels deep, the
      // top numLevels-2 levels are merged into the first column, leaving one level each for the
      // second and third columns. Example: depth 5 gives levelsToUse 3, while a depth of 3 or less
      // gives 1.
      int numLevels = GetNumLevels(pn);
      int levelsToUse = numLevels > 3 ? numLevels - 2 : 1;
      PersLeafEnumerator it = new PersLeafEnumerator(pn);
      it.Reset();
      while (it.MoveNext())
      {
        /*
         * What I need to calculate:
         * 1. What we display in this cell and whether it has a rowspan, and what that rowspan should be.
         *    If it has a rowspan, then this is the first cell we're printing in its span.
         * 2. Whether the middle cell should have a rowspan and what it should be, and if this is the first
         *    cell to print in that rowspan.
         */

        PersNodeField curNode = (PersNodeField)it.Current;

        // Get the summary details of this cell.
        PersNode[] pns = curNode.PathCollection;
        // The "&nbsp;" defaults keep a cell from being empty when a leaf's path is too short to
        // fill every column.
        string desc1 = "&nbsp;";
        string desc2 = "&nbsp;";
        string desc3 = "&nbsp;";
        bool desc2Span = false;
        bool desc3Span = false;
        int desc2NumLeaves = 1;
        int desc3NumLeaves = 1;
        // Math.Min handles leaves that are shallower than levelsToUse, so the copy never reads
        // past the end of the path.
        PersNode[] pathToUse = new PersNode[Math.Min(levelsToUse, pns.Length)];
        for (int i = 0; i < pathToUse.Length; i++)
          pathToUse[i] = pns[i];
        desc1 = GetNameAndDescriptionString(pathToUse);
        // desc2Span is true only when this node is the first child of its parent, that is, on the
        // first row of its group, which is the only row where a spanning cell may be written.
        if (pns.Length > levelsToUse)
        {
          desc2 = GetNameAndDescriptionString(pns[levelsToUse]);
          desc2Span = pns[levelsToUse].ParentCollection.IndexOf(pns[levelsToUse]) == 0;
          // This is the leaf count under the node shown in the first column, and it becomes the
          // rowspan of the desc1 cell.
          desc2NumLeaves = GetNumLeaves(pns[levelsToUse - 1]);
        }
        if (pns.Length > levelsToUse + 1)
        {
          desc3 = GetNameAndDescriptionString(pns[levelsToUse + 1]);
          desc3Span = pns[levelsToUse + 1].ParentCollection.IndexOf(pns[levelsToUse + 1]) == 0;
          // If the third-level node is not a first child, this row is not the first row of the
          // first-column group either. Example: if B has leaves C1 and C2, the row for C2 must
          // write neither A's cell nor B's cell.
          if (!desc3Span)
            desc2Span = false;
          // This is the leaf count under the second-column node, and it becomes the rowspan of the
          // desc2 cell.
          desc3NumLeaves = GetNumLeaves(pns[levelsToUse]);
        }

        // Get the ID of the row, if we should.
        string path = curNode.Path;
        // The row gets an id only when looking up its path returns this same node. This keeps ids
        // unique, and these ids are the anchors that the "See" links in GetDescriptionString point
        // to.
        bool idThis = curNode.Tree.GetNodeForUniqueId(path) == curNode;

        // Write out the row!
        fileOut.WriteLine("      <tr {0} class='body' align='left'>",
          idThis ? "id='" + path + "'" : "");
        // A group with more than one leaf writes its desc1 cell only on its first row, with a
        // rowspan. Its later rows omit the cell because the span already covers them. A
        // single-leaf group always writes a plain cell.
        if (desc2NumLeaves > 1)
        {
          if (desc2Span)
            fileOut.WriteLine("        <td class='desc1' align='left' rowspan='{0}'>{1}</td>",
              desc2NumLeaves, desc1);
        }
        else
          fileOut.WriteLine("        <td class='desc1' align='left'>{0}</td>", desc1);
        // The same rule as for desc1, applied to the second column using the leaf count under the
        // desc2 node.
        if (desc3NumLeaves > 1)
        {
          if (desc3Span)
            fileOut.WriteLine("        <td class='desc2' align='left' rowspan='{0}'>{1}</td>",
              desc3NumLeaves, desc2);
        }
        else
          fileOut.WriteLine("        <td class='desc2' align='left'>{0}</td>", desc2);
        // The third column never spans: every leaf row has its own cell.
        fileOut.WriteLine("        <td class='desc3' align='left'>{0}</td>", desc3);
        fileOut.WriteLine("        <td class='val' align='center'>{0}</td>", GetValueString(curNode));
        fileOut.WriteLine("        <td class='offset' align='center'>{0}</td>", GetOffsetString(curNode));
        fileOut.WriteLine("        <td class='size' align='center'>{0}</td>", GetSizeString(curNode));
        fileOut.WriteLine("      </tr>");
      }
    }

    /// <summary>
    /// All names come first, joined with " / ", and then each description follows on its own line.
    /// For example, nodes A and B give "A / B&lt;br /&gt;&lt;span
    /// class='desc'&gt;descA&lt;/span&gt;&lt;br /&gt;&lt;span class='desc'&gt;descB&lt;/span&gt;".
    /// Descriptions are added only when the checkbox is ticked, and never for nodes that are
    /// IsReservedAbsolute.
    /// </summary>
    private string GetNameAndDescriptionString(params PersNode[] nodes)
    {
      StringBuilder nameStr = new StringBuilder();
      StringBuilder descStr = new StringBuilder();
      foreach (PersNode pn in nodes)
      {
        // Name
        if (nameStr.Length > 0)
          nameStr.Append(" / ");
        nameStr.Append(GetNameString(pn));
        // Description
        if (_chkIncludeDesc.Checked
          && !pn.IsReservedAbsolute)
        {
          descStr.Append("<br />");
          descStr.Append("<span class='desc'>");
          descStr.Append(GetDescriptionString(pn));
          descStr.Append("</span>");
        }
      }
      return nameStr.ToString() + descStr.ToString();
    }

    /// <summary>
    /// Visits the leaves under a root depth-first, in child order. When _cur is null the enumerator
    /// is either before the first leaf or past the last, and in both cases Current throws.
    /// </summary>
    private class PersLeafEnumerator : IEnumerator
    {
      private PersNode _root;
      private PersNode _cur;

      public PersLeafEnumerator(PersNode root)
      {
        _root = root;
        Reset();
      }

      #region IEnumerator Members

      public void Reset()
      {
        _cur = null;
      }

      public object Current
      {
        get
        {
          if (_cur == null)
            throw new InvalidOperationException();
          else
            return _cur;
        }
      }

      private bool MoveNextInner()
      {
        // If we've never moved, move to the first.
        if (_cur == null)
        {
          // The first move descends through first children down to the leftmost leaf. A root that
          // is itself a field is returned as the only leaf.
          _cur = _root;
          while (_cur is PersNodeStruct)
            _cur = ((PersNodeStruct)_cur).Children[0];
          return true;
        }

        // Easy check first: have we gone back around?
        if (_cur == _root)
        {
          // This is reached when the root is a single field already returned, because the climb
          // below stops before it ever reaches the root.
          _cur = null;
          return false;
        }

        // First, see if we have any more siblings.
        int count = _cur.ParentCollection.Count;
        int curI = _cur.ParentCollection.IndexOf(_cur);
        if (curI < count - 1)
        {
          _cur = _cur.ParentCollection[curI + 1];
          return true;
        }

        // We've gone back around.  If we're back to the root, finish.
        if (_cur.Parent == _root || _cur.Parent == null)
        {
          _cur = null;
          return false;
        }

        // If we're not, go to the level up and continue.
        _cur = _cur.Parent;
        return MoveNextInner();
      }

      /// <summary>
      /// After MoveNextInner lands on a struct sibling, this loop descends to that struct's first
      /// leaf, so Current is always a PersNodeField, which is what the cast in WriteNode relies on.
      /// </summary>
      public bool MoveNext()
      {
        bool ret = MoveNextInner();
        while (_cur is PersNodeStruct)
          _cur = ((PersNodeStruct)_cur).Children[0];
        return ret;
      }
      #endregion
    }

    /// <summary>
    /// Counts depth in nodes: a field is 1 and a struct is 1 plus its deepest child. For example,
    /// struct → struct → field gives 3, and a struct with no children gives 1.
    /// </summary>
    private static int GetNumLevels(PersNode pn)
    {
      if (pn == null)
        return 0;
      if (pn is PersNodeField)
        return 1;

      int max = 0;
      foreach (PersNode child in ((PersNodeStruct)pn).Children)
      {
        int num = GetNumLevels(child);
        if (num > max)
          max = num;
      }
      return 1 + max;
    }

    /// <summary>
    /// Return the number of leaves under the given node.
    /// </summary>
    private static int GetNumLeaves(PersNode pn)
    {
      if (pn == null)
        return 0;
      if (pn is PersNodeField)
        return 1;

      int numLeaves = 0;
      foreach (PersNode child in ((PersNodeStruct)pn).Children)
        numLeaves += GetNumLeaves(child);
      return numLeaves;
    }

    private static string GetNameString(PersNode pn)
    {
      return ChangeCharToHtml(pn.Name);
    }

    /// <summary>
    /// Returns the full description that we show in a DropDown for the given node.
    /// </summary>
    private static string GetFullDescription(PersNode pn)
    {
      // Follows the link chain to the node that owns the real selector. For a dropdown, it puts
      // one line per option before pn's own description; for example, "Off"/0 and "On"/1 give "Off
      // = 0x0\nOn = 0x1\n" followed by the description. The text is escaped only after it has been
      // fully built.
      if (pn is PersNodeField)
      {
        PersNodeField pnf = (PersNodeField)pn;
        while (pnf.Selector is SelectorLink)
          pnf = pnf.LinkedNode;
        if (pnf.Selector is SelectorDropdown)
        {
          SelectorDropdown sel = (SelectorDropdown)pnf.Selector;
          StringBuilder fullDesc = new StringBuilder();
          for (int i = 0; i < sel.Options.Length; i++)
            fullDesc.AppendFormat("{0} = 0x{1:X}\n", sel.Options[i], sel.Values[i]);
          fullDesc.Append(pn.Description);
          return ChangeCharToHtml(fullDesc.ToString());
        }
      }
      return ChangeCharToHtml(pn.Description);
    }

    /// <summary>
    /// Returns whether the given node has the same full description as the cached one.
    /// </summary>
    private static bool _NodeHasDescription(PersNode pn)
    {
      // Used as a predicate by FindPersNode, which passes only the node, so the text to match
      // arrives through the static _cachedDesc. The comparison ignores case and surrounding
      // whitespace.
      return GetFullDescription(pn).Trim().ToLower() == _cachedDesc;
    }

    /// <summary>
    /// Converts the text of the description to HTML, replacing characters with escape strings, etc.
    /// </summary>
    private static string ChangeCharToHtml(string orig)
    {
      // WARNING!  Order is important here!  First & -- so we don't undo future replacements!
      return orig.
        Replace("&", "&amp;").
        Replace("\"", "&quot;").
        Replace("<", "&lt;").
        Replace(">", "&gt;");
    }

    /// <summary>
    /// Gets the byte offset of the start of this node's data on flash.
    /// Note that this takes into account the Personality header's 16 byte header.
    /// </summary>
    private static string GetOffsetString(PersNode pn)
    {
      // Adds the header size in bits to the node's bit offset. The result is whole bytes, plus
      // ":bit" when the offset does not fall on a byte boundary, with the bit position counted
      // down from 7. Example: a header of 16 bytes adds 128 bits, and a node at bit 19 gives 147
      // bits, which is 18 bytes with remainder 3, shown as "18:4".
      ulong tmpBitOffset = pn.Tree.GetBitOffset(pn) + Ixnedex.Utils.Internal.TkfHeader.Size * 8;
      ulong numBytes = tmpBitOffset / 8;
      ulong remainderBits = tmpBitOffset % 8;
      return numBytes + (remainderBits == 0 ? "" : ":" + (7 - remainderBits));
    }

    /// <summary>
    /// Gets the number of bytes (and possibly bits) that this node takes up.
    /// </summary>
    private static string GetSizeString(PersNode pn)
    {
      // Get the size of a contiguous field.
      ulong tmpNumBits = pn.GetNumBits();
      // Shows whole bytes and the leftover bit count; for example, 12 bits gives "1:4" and 16 bits
      // gives "2". Unlike the offset, the remainder here is not reversed.
      ulong numBytes = tmpNumBits / 8;
      ulong remainderBits = tmpNumBits % 8;
      return numBytes + (remainderBits == 0 ? "" : ":" + remainderBits);
    }

    /// <summary>
    /// Gets the description string to put in the Description cell on the
    /// PersNodeField tab.
    /// </summary>
    private static string GetDescriptionString(PersNode pn)
    {
      // Descriptions over the length limit are shared rather than repeated. The tree is searched
      // for a node with the same normalized full description, and if that search returns a
      // different node, a link to that node's row anchor is written instead of the text.
      if (IsDescriptionTooLong(pn))
      {
        _cachedDesc = GetFullDescription(pn).Trim().ToLower();
        PersNode otherNode = pn.Tree.FindPersNode(new PersTree.IdentifyPersNode(_NodeHasDescription));
        if (otherNode != null && otherNode != pn)
        {
          // Integer division by 8 drops any bit remainder, so this offset shows whole bytes only,
          // unlike GetOffsetString.
          int offset = (int)(otherNode.Tree.GetBitOffset(otherNode) / 8) + Ixnedex.Utils.Internal.TkfHeader.Size;
          return "See <a href='#" + otherNode.Path + "'>" + otherNode.Name + " (offset " + offset + ")</a>";
        }
      }
      // Drops carriage returns and turns each newline into a line break, so the option lines built
      // by GetFullDescription each show on their own line.
      return GetFullDescription(pn).Replace("\r", "").Replace("\n", "<br />");
    }

    /// <summary>
    /// Gets the string version of the value of the node.
    /// </summary>
    private string GetValueString(PersNodeField pn)
    {
      // Reserved fields always show 0, regardless of what they hold.
      if (pn.IsReservedAbsolute)
        return "0";

      // Get the selection.
      StringBuilder ret = new StringBuilder();
      // The value is taken from the original node before the link is followed. The selector, and
      // the GetNumBits calls below, come from the linked node.
      ulong[] value = _radioCurrentVals.Checked ? pn.Value : pn.Default;
      while (pn.Selector is SelectorLink)
        pn = pn.LinkedNode;

      if (pn.Selector is SelectorCheckbox)
      {
        SelectorCheckbox sel = (SelectorCheckbox)pn.Selector;
        // Example: a value equal to OnValue in a 1-bit field gives "Checked (0x)". The hex digit
        // count is bits/4, which is 0 for a 1-bit field, and the number itself still follows the
        // prefix.
        ret.Append((value[0] == sel.OnValue ? "Checked" : "Unchecked") +
          " (" + GetNumberString(value[0], true, (int)pn.GetNumBits()) + ")");
      }
      else if (pn.Selector is SelectorDropdown)
      {
        SelectorDropdown sel = (SelectorDropdown)pn.Selector;
        // Values that are not among the dropdown's values are shown as bare hex. For example,
        // options "Off"/"On" with values 0/1 and a value of 1 in 8 bits give "On (0x01)".
        int index = Array.IndexOf(sel.Values, value[0]);
        if (index >= 0)
        {
          ret.Append(sel.Options[index]);
          ret.Append(" (");
        }
        ret.Append(GetNumberString(value[0], true, (int)pn.GetNumBits()));
        if (index >= 0)
          ret.Append(")");
      }
      else if (pn.Selector is SelectorList)
      {
        SelectorList sel = (SelectorList)pn.Selector;
        ret.Append("[");
        for (int j = 0; j < value.Length; j++)
        {
          if (j != 0)
            ret.Append(", ");
          // Shows every element of the value array, for example "[0x1, 0x2]" when Hex is set and
          // "[1, 2]" otherwise.
          ret.Append(sel.Hex ? "0x" + value[j].ToString("X") : value[j].ToString());
        }
        ret.Append("]");
      }
      else if (pn.Selector is SelectorNumber)
      {
        SelectorNumber sel = (SelectorNumber)pn.Selector;
        ret.Append(GetNumberString(value[0], sel.Hexadecimal, (int)pn.GetNumBits()));
      }
      else if (pn.Selector is SelectorRaw)
      {
        ret.Append(GetNumberString(value[0], true, (int)pn.GetNumBits()));
      }
      else if (pn.Selector is SelectorRawExtended)
      {
        ret.Append("\"");
        // Each element is cut down to a byte and the bytes are read as ASCII; NULs are trimmed
        // from both ends, so padded text shows without them.
        byte[] b = new byte[value.Length];
        for (int j = 0; j < value.Length; j++)
          b[j] = (byte)value[j];
        ret.Append(System.Text.Encoding.ASCII.GetString(b).Trim('\0'));
        ret.Append("\"");
      }
      else if (pn.Selector is SelectorSignedNumber)
      {
        // Always convert back to a number.
        long l = (long)value[0];
        ret.Append(l.ToString());
      }
      else if (pn.Selector is SelectorFloatingPoint)
      {
        ret.Append(GenFunctions.UlongToFloat(value[0]).ToString());
      }

      // Escaping at the end covers option names and ASCII text that contain characters such as <
      // or &. A selector type matched by none of the branches gives an empty string.
      return ChangeCharToHtml(ret.ToString());
    }

    /// <summary>
    /// The hex digit count is bits/4, rounded down; for example, 8 bits gives "X2", so 5 becomes
    /// 0x05, and 7 bits gives "X1". Wider values are not truncated.
    /// </summary>
    private static string GetNumberString(ulong num, bool hex, int bits)
    {
      // return the number as a string
      if (!hex)
        return num.ToString();
      else
        return "0x" + num.ToString("X" + (bits / 4));
    }

    /// <summary>
    /// Returns whether or not the fields under the given node should be used as 'bits' instead
    /// of value holders.
    /// </summary>
    private static bool IsBitmapField(PersNodeStruct pn)
    {
      // True only for a non-empty struct whose children are all fields, where every non-reserved
      // child is exactly one bit wide. Reserved children may be any width.
      if (pn.Children.Count == 0)
        return false;
      
      foreach (PersNode field in pn.Children)
      {
        if (field is PersNodeStruct)
          return false;

        if (!field.IsReservedLocal && field.GetNumBits() != 1)
          return false;
      }

      return true;
    }

    /// <summary>
    /// Returns a string of 0s and 1s representing the bitmap of the
    /// given type (definition).
    /// </summary>
    private static string GetBitmapFieldDefaultString(PersNodeStruct pn)
    {
      // Writes one bit per non-reserved field, set when Value[0] is nonzero. Reserved fields are
      // written as zeros across their full width. The stream's bytes are then shown as a single
      // hex string. The foreach cast to PersNodeField relies on the all-fields rule checked by
      // IsBitmapField.
      MemoryStream ret = new MemoryStream();
      BitWriter bw = new BitWriter(ret, true);
      foreach (PersNodeField field in pn.Children)
      {
        if (field.IsReservedLocal)
        {
          for (ulong i = 0; i < field.GetNumBits(); i++)
            bw.Write(false);
        }
        else
          bw.Write(field.Value[0] != 0);
      }
      StringBuilder tmpRet = new StringBuilder();
      tmpRet.Append("0x");
      byte[] raw = ret.ToArray();
      foreach (byte b in raw)
        tmpRet.Append(b.ToString("X2"));
      return tmpRet.ToString();
    }

    /// <summary>
    /// Returns whether or not the given node has a long enough description
    /// that we shouldn't show its full description and instead link to the longest
    /// description.
    /// </summary>
    private static bool IsDescriptionTooLong(PersNode pn)
    {
      // The 400-character limit applies to the escaped text including any dropdown option lines,
      // so an entity such as &amp; counts as five characters.
      string longDesc = GetFullDescription(pn);
      return (longDesc.Length > 400);
    }
    #endregion
    #region Properties

    #endregion
    #region Member Data

    /// <summary>
    /// The tree being exported. It is set by the constructor and read by the OK handler.
    /// </summary>
    PersTree _tree;

    #endregion
    #region Windows Form Designer generated code

    private System.Windows.Forms.Label _lblTop;
    private System.Windows.Forms.Label _lblOut;
    private System.Windows.Forms.TextBox _txtOut;
    private System.Windows.Forms.Button _btnBrowse;
    private System.Windows.Forms.Button _btnCancel;
    private System.Windows.Forms.Button _btnOk;
    private System.Windows.Forms.Label _lblVals;
    private System.Windows.Forms.RadioButton _radioDefaults;
    private System.Windows.Forms.RadioButton _radioCurrentVals;
    private System.Windows.Forms.CheckBox _chkFloatingHeader;
    private System.Windows.Forms.CheckBox _chkIncludeDesc;
    /// <summary>
    /// Static, so it is shared by every instance. It carries the search text from
    /// GetDescriptionString to the _NodeHasDescription predicate.
    /// </summary>
    private static string _cachedDesc;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// OK and Cancel carry dialog results. Defaults is selected, descriptions are included and the
    /// floating header is off. The OK click, Browse click and Load handlers are hooked up here.
    /// </summary>
    private void InitializeComponent()
    {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormExportTable));
      this._lblTop = new System.Windows.Forms.Label();
      this._lblOut = new System.Windows.Forms.Label();
      this._txtOut = new System.Windows.Forms.TextBox();
      this._btnBrowse = new System.Windows.Forms.Button();
      this._btnCancel = new System.Windows.Forms.Button();
      this._btnOk = new System.Windows.Forms.Button();
      this._lblVals = new System.Windows.Forms.Label();
      this._radioDefaults = new System.Windows.Forms.RadioButton();
      this._radioCurrentVals = new System.Windows.Forms.RadioButton();
      this._chkFloatingHeader = new System.Windows.Forms.CheckBox();
      this._chkIncludeDesc = new System.Windows.Forms.CheckBox();
      this.SuspendLayout();
      // 
      // _lblTop
      // 
      this._lblTop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
      this._lblTop.Location = new System.Drawing.Point(8, 8);
      this._lblTop.Name = "_lblTop";
      this._lblTop.Size = new System.Drawing.Size(424, 20);
      this._lblTop.TabIndex = 0;
      this._lblTop.Text = "This tool allows you to export a table of all of the Personality values in HTML f" +
        "ormat.";
      this._lblTop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // _lblOut
      // 
      this._lblOut.Location = new System.Drawing.Point(8, 32);
      this._lblOut.Name = "_lblOut";
      this._lblOut.Size = new System.Drawing.Size(92, 20);
      this._lblOut.TabIndex = 0;
      this._lblOut.Text = "Output file name:";
      this._lblOut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // _txtOut
      // 
      this._txtOut.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
      this._txtOut.Location = new System.Drawing.Point(100, 32);
      this._txtOut.Name = "_txtOut";
      this._txtOut.Size = new System.Drawing.Size(248, 20);
      this._txtOut.TabIndex = 0;
      this._txtOut.Text = "";
      // 
      // _btnBrowse
      // 
      this._btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this._btnBrowse.Location = new System.Drawing.Point(352, 32);
      this._btnBrowse.Name = "_btnBrowse";
      this._btnBrowse.Size = new System.Drawing.Size(80, 20);
      this._btnBrowse.TabIndex = 1;
      this._btnBrowse.Text = "Browse";
      this._btnBrowse.Click += new System.EventHandler(this._btnBrowse_Click);
      // 
      // _btnCancel
      // 
      this._btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this._btnCancel.Location = new System.Drawing.Point(352, 100);
      this._btnCancel.Name = "_btnCancel";
      this._btnCancel.Size = new System.Drawing.Size(80, 20);
      this._btnCancel.TabIndex = 7;
      this._btnCancel.Text = "Cancel";
      // 
      // _btnOk
      // 
      this._btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this._btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this._btnOk.Location = new System.Drawing.Point(268, 100);
      this._btnOk.Name = "_btnOk";
      this._btnOk.Size = new System.Drawing.Size(80, 20);
      this._btnOk.TabIndex = 6;
      this._btnOk.Text = "OK";
      this._btnOk.Click += new System.EventHandler(this._btnOk_Click);
      // 
      // _lblVals
      // 
      this._lblVals.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
      this._lblVals.Location = new System.Drawing.Point(8, 59);
      this._lblVals.Name = "_lblVals";
      this._lblVals.Size = new System.Drawing.Size(92, 20);
      this._lblVals.TabIndex = 0;
      this._lblVals.Text = "Table values:";
      this._lblVals.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // _radioDefaults
      // 
      this._radioDefaults.Checked = true;
      this._radioDefaults.Location = new System.Drawing.Point(100, 60);
      this._radioDefaults.Name = "_radioDefaults";
      this._radioDefaults.Size = new System.Drawing.Size(104, 20);
      this._radioDefaults.TabIndex = 2;
      this._radioDefaults.TabStop = true;
      this._radioDefaults.Text = "Profile Defaults";
      // 
      // _radioCurrentVals
      // 
      this._radioCurrentVals.Location = new System.Drawing.Point(204, 59);
      this._radioCurrentVals.Name = "_radioCurrentVals";
      this._radioCurrentVals.Size = new System.Drawing.Size(104, 20);
      this._radioCurrentVals.TabIndex = 3;
      this._radioCurrentVals.Text = "Current Values";
      // 
      // _chkFloatingHeader
      // 
      this._chkFloatingHeader.Location = new System.Drawing.Point(16, 104);
      this._chkFloatingHeader.Name = "_chkFloatingHeader";
      this._chkFloatingHeader.Size = new System.Drawing.Size(156, 20);
      this._chkFloatingHeader.TabIndex = 5;
      this._chkFloatingHeader.Text = "Enable floating header";
      // 
      // _chkIncludeDesc
      // 
      this._chkIncludeDesc.Checked = true;
      this._chkIncludeDesc.CheckState = System.Windows.Forms.CheckState.Checked;
      this._chkIncludeDesc.Location = new System.Drawing.Point(16, 84);
      this._chkIncludeDesc.Name = "_chkIncludeDesc";
      this._chkIncludeDesc.Size = new System.Drawing.Size(156, 20);
      this._chkIncludeDesc.TabIndex = 4;
      this._chkIncludeDesc.Text = "Include long descriptions";
      // 
      // FormExportTable
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(440, 129);
      this.Controls.Add(this._chkIncludeDesc);
      this.Controls.Add(this._chkFloatingHeader);
      this.Controls.Add(this._radioCurrentVals);
      this.Controls.Add(this._radioDefaults);
      this.Controls.Add(this._lblVals);
      this.Controls.Add(this._btnCancel);
      this.Controls.Add(this._btnOk);
      this.Controls.Add(this._btnBrowse);
      this.Controls.Add(this._txtOut);
      this.Controls.Add(this._lblOut);
      this.Controls.Add(this._lblTop);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.Name = "FormExportTable";
      this.Text = "Export Data Table";
      this.Load += new System.EventHandler(FormExportTable_Load);
      this.ResumeLayout(false);
    }
    #endregion
    #region Events

    private void _btnBrowse_Click(object sender, System.EventArgs e)
    {
      // The overwrite prompt is turned off, and the OK handler replaces any existing file, so
      // choosing an existing file overwrites it without asking.
      SaveFileDialog ofd = new SaveFileDialog();
      ofd.OverwritePrompt = false;
      ofd.Title = "Select and Output File";
      ofd.Filter = "HTML Files (*.html)|*.html|All Files (*.*)|*.*";
      ofd.FileName = _txtOut.Text;
      // The text box changes only when the user confirms; cancelling keeps the previous path.
      if (ofd.ShowDialog(this) == DialogResult.OK)
        _txtOut.Text = ofd.FileName;
    }

    /// <summary>
    /// Set our initial output file name.
    /// </summary>
    private void FormExportTable_Load(object sender, System.EventArgs e)
    {
      // Runs on Load, after the designer has emptied the text box, and proposes pers.html in the
      // application's startup folder.
      _txtOut.Text = Path.Combine(Application.StartupPath, "pers.html");
    }

    #endregion
  }
  #endregion
}
