/*
 * Edits a destination's per-link parameters and rules, with one tab per entry in
 * DestParamsTemplate.Links. Reverting sizes the tabs to the link count and fills each tab's MAC
 * label, path editor and selector link from both templates. Changing the spinner trims or grows
 * template.Links and then reverts, so the tabs follow the data. Path editor edits write paths into
 * both templates, and selector edits go through a modal popup. Applying tears down and reapplies
 * the whole destination when the params template is dirty; otherwise it applies the rules template
 * alone.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PcHostGui.Panels.Common_Controls;
using PcHostGui.Templates;
using PcHostGui.Templates.Dest_Templates;
using PcHostGui.Templates.OLT_Templates;
using PopupControl;
using Ixnedex.Host.HostLibs.HostExtensions;
using Utilities;

namespace PcHostGui.Panels.Dest_Panels {
	public partial class DestParamsPanel : MultiTemplatedControl {
		private DestParamsTemplate template;
		private DestRulesTemplate rulesTemplate;

		/// <summary>
		/// Set during RevertWidgetsGui so that assigning spinNumLinks.Value there returns early in
		/// spinNumLinks_ValueChanged instead of resizing the link list again.
		/// </summary>
		private bool suspendEvents;

		/// <summary>
		/// Index i holds the controls of tab i, which is also link i in both templates. SetNumTabs
		/// keeps this list and tabsMain the same length.
		/// </summary>
		private List<ControlPage> controlPages;

		public DestParamsPanel( DestParamsTemplate template )
			: base( template.Dest ) {
			this.template = template;
			rulesTemplate = template.Dest.Rules;
		}

		public override void FinishConstruction() {
			InitializeComponent();

			// The designer already built the first tab, so its controls become page 0 rather than
			// being created again.
			controlPages = new List<ControlPage>() {
				new ControlPage() {
					LabelLinkMac = lblLinkMac,
					PathEditor = pathEditor,
					LinkSelector = lnkSelector
				}
			};
		}

		public override bool CanApply {
			get { return true; }
		}

		public override bool CanRevert {
			get { return true; }
		}

		/// <summary>
		/// Apply and revert use this same pair, so both templates are always handled together.
		/// </summary>
		public override IEnumerable<DeviceTemplate> GetSettingsToListenTo() {
			yield return template;
			yield return rulesTemplate;
		}

		public override IEnumerable<DeviceTemplate> GetSettingsToApply() {
			return GetSettingsToListenTo();
		}

		public override IEnumerable<DeviceTemplate> GetSettingsToRevert() {
			return GetSettingsToListenTo();
		}

		public override void RevertWidgets() {
			if( template == null ) {
				return;
			}
			Invoke( new MethodInvoker( RevertWidgetsGui ) );
		}

		private void RevertWidgetsGui() {
			suspendEvents = true;

			UpdateStatusBar();

			spinNumLinks.Value = template.Links.Count;
			SetNumTabs( template.Links.Count );
			for( int linkIdx = 0; linkIdx < template.Links.Count; linkIdx++ ) {
				var linkMac = template.Links[linkIdx].LinkMac;
				string labelLinkMac = linkMac == null ? "N/A" : linkMac.ToString();
				controlPages[linkIdx].LabelLinkMac.Text = String.Format( "Link MAC Address: {0}", labelLinkMac );
				// A link's editor is filled and enabled only when the params link has paths and
				// the rules template has a link at the same index with paths. For example, with 3
				// params links and 2 rules links, link 2 is cleared and disabled.
				if( (template.Links[linkIdx].Paths.Count > 0) &&
				    (linkIdx < rulesTemplate.Links.Count) &&
				    (rulesTemplate.Links[linkIdx].Paths.Count > 0) ) {
					controlPages[linkIdx].PathEditor.SetPaths(
						template.Dest.Olt,
						template.Links[linkIdx].Paths,
						rulesTemplate.Links[linkIdx].Paths );
					controlPages[linkIdx].PathEditor.Enabled = true;
				} else {
					controlPages[linkIdx].PathEditor.SetPaths(
						null,
						Enumerable.Empty<DestParamsTemplate.DestPath>(),
						Enumerable.Empty<DestRulesTemplate.Path>() );
					controlPages[linkIdx].PathEditor.Enabled = false;
				}
				UpdateSelectorText( linkIdx );
			}

			suspendEvents = false;
		}

		public override void UserViewStarted() {
			base.UserViewStarted();
			DoRevert();
		}

		/// <summary>
		/// When both templates are dirty, only the full teardown runs; the rules template is
		/// applied alone only when the params template is clean.
		/// </summary>
		public override void DoApply() {
			if( template.Dirty ) {
				template.Dest.Olt.DomainManager.ApplyAllWithFullTeardown(
					template.Dest
					);
			} else if( rulesTemplate.Dirty ) {
				rulesTemplate.Apply();
			}
		}

		private void UpdateStatusBar() {
			// Each upstream link shows used/allocated, where used is allocated minus free. For
			// example, 10 allocated and 4 free gives "6/10", and the links are joined with ", ".
			var upstreamAvail = String.Join( ", ", rulesTemplate.Links
				.ConvertAll( l => String.Format( "{0}/{1}",
					l.UpLueEntriesAllocated - l.UpLueEntriesFree,
					l.UpLueEntriesAllocated ) )
				.ToArray() );
			statusLblLue.Text = String.Format( "LUE Used -- " +
				"Downstream: {0}/{1}, " +
				"ONU-to-ONU: {2}/{3}, " +
				"Upstream: {4}",
				rulesTemplate.DownLueEntriesAllocated - rulesTemplate.DownLueEntriesFree,
				rulesTemplate.DownLueEntriesAllocated,
				rulesTemplate.OnuToOnuLueEntriesAllocated - rulesTemplate.OnuToOnuLueEntriesFree,
				rulesTemplate.OnuToOnuLueEntriesAllocated,
				upstreamAvail );
		}

		private void UpdateSelectorText( int linkIdx ) {
			string prefix = "VID Selector: ";
			string linkText = template.Links[linkIdx].Selector.Value.GetFullName();
			controlPages[linkIdx].LinkSelector.Text = prefix + linkText;
			// The link area starts after the 14-character prefix, so only the selector name is
			// clickable.
			controlPages[linkIdx].LinkSelector.LinkArea = new LinkArea( prefix.Length, linkText.Length );
		}

		private void SetNumTabs( int numTabs ) {
			// Removes from the end so controlPages stays aligned with the tabs. The designer's
			// first tab goes only when numTabs is 0.
			while( tabsMain.TabCount > numTabs ) {
				controlPages.RemoveAt( tabsMain.TabCount - 1 );
				tabsMain.TabPages.RemoveAt( tabsMain.TabCount - 1 );
			}
			// New tabs copy the bounds, anchors and alignment of the first tab's controls and
			// share its handlers, which find their link from the sender.
			while( tabsMain.TabCount < numTabs ) {
				int idx = tabsMain.TabCount;
				var page = new TabPage( String.Format( "Link {0}", idx ) );
				page.Size = tabFirst.Size;
				page.UseVisualStyleBackColor = true;

				var linkMac = new Label();
				linkMac.AutoSize = lblLinkMac.AutoSize;
				linkMac.Bounds = lblLinkMac.Bounds;
				page.Controls.Add( linkMac );

				var pathEditor = new DestPathEditor();
				pathEditor.Bounds = this.pathEditor.Bounds;
				pathEditor.Anchor = this.pathEditor.Anchor;
				pathEditor.ValueChanged += pathEditor_ValueChanged;
				page.Controls.Add( pathEditor );

				var linkSelector = new LinkLabel();
				linkSelector.Bounds = this.lnkSelector.Bounds;
				linkSelector.Anchor = this.lnkSelector.Anchor;
				linkSelector.TextAlign = this.lnkSelector.TextAlign;
				linkSelector.LinkClicked += lnkSelector_LinkClicked;
				page.Controls.Add( linkSelector );

				controlPages.Add( new ControlPage() {
					LabelLinkMac = linkMac,
					PathEditor = pathEditor,
					LinkSelector = linkSelector
				} );

				tabsMain.TabPages.Add( page );
			}
		}

		private void spinNumLinks_ValueChanged( object sender, EventArgs e ) {
			if( suspendEvents ) {
				return;
			}

			int numControlPages = (int)spinNumLinks.Value;
			int numTemplatePages = template.Links.Count;
			if( numTemplatePages == numControlPages ) {
				return;
			}

			// Shrinking drops trailing links from the params template only; rulesTemplate.Links is
			// left as it is.
			if( numTemplatePages > numControlPages ) {
				template.Links.RemoveRange(
					numControlPages,
					numTemplatePages - numControlPages );
				RevertWidgetsGui();
				return;
			}

			for( ; template.Links.Count < numControlPages; ) {
				// Grab the 0th target & make a new target with the same configuration
				DestParamsTemplate.DestLink newLink;
				// With no link to copy, the new link starts with one default path, so its tab can
				// show an editor.
				if( template.Links.Count == 0 ) {
					newLink = new DestParamsTemplate.DestLink();
					newLink.Paths.Add( new DestParamsTemplate.DestPath() );
				} else {
					newLink = (DestParamsTemplate.DestLink)template.Links[0].Clone();
				}

				// Add the config to the template, the NUD will get reverted shortly
				template.Links.Add( newLink );
			}

			// Rebuilds the tabs to the new count and sets the spinner back from
			// template.Links.Count.
			RevertWidgetsGui();
		}

		private void pathEditor_ValueChanged( object sender, EventArgs e ) {
			// Find the corresponding template target
			int linkIdx = controlPages.FindIndex( cp => cp.PathEditor == sender );
			// Replaces both templates' path lists for this link with the editor's current paths.
			// Each editor path supplies one params path and one rules path, so the two lists stay
			// the same length.
			template.Links[linkIdx].Paths.Clear();
			template.Links[linkIdx].Paths.AddRange(
				controlPages[linkIdx].PathEditor.Paths
				.Select( p => p.ParamsPath ) );
			rulesTemplate.Links[linkIdx].Paths.Clear();
			rulesTemplate.Links[linkIdx].Paths.AddRange(
				controlPages[linkIdx].PathEditor.Paths
				.Select( p => p.RulesPath ) );
		}

		private void lnkSelector_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e ) {
			// Find the corresponding template target
			int idx = controlPages.FindIndex( cp => cp.LinkSelector == sender );

			// Create a selector ctrl with current val
			var ctrl = new VidSelectorControl();
			// The dialog edits a clone, so Cancel leaves the template untouched. OK copies Value
			// and RightMask back into the existing selector value, then refreshes the link text.
			ctrl.Value = template.Links[idx].Selector.Value.Clone();

			// Confirm OK/Cancel for selector
			var okCancel = new OKCancelPanel();
			okCancel.InstallControl( ctrl );
			var popup = new ModalPopup( okCancel );
			okCancel.OKClicked += ( sender2, e2 ) => {
				template.Links[idx].Selector.Value.Value = ctrl.Value.Value;
				template.Links[idx].Selector.Value.RightMask = ctrl.Value.RightMask;
				UpdateSelectorText( idx );
				popup.Close();
			};
			okCancel.CancelClicked += ( sender2, e2 ) => {
				popup.Close();
			};

			popup.Show( Cursor.Position, ContentAlignment.BottomRight );
		}

		/// <summary>
		/// Holds the three per-link controls of one tab, so handlers can map a sender back to its
		/// link index.
		/// </summary>
		private class ControlPage {
			public Label LabelLinkMac { get; set; }
			public DestPathEditor PathEditor { get; set; }
			public LinkLabel LinkSelector { get; set; }
		}
	}
}
