/*
 * Shows a scrolling stack of comment cards and stores them in an XML file at fileLocation; each
 * card is a panel holding a title label and a rich text box. Cards are built only by AddComment,
 * which is called both by the Add button and by ReadFromXml while loading. Clicking a card's title
 * or text makes it the target: pan_MouseDown grows and highlights it and shrinks the previous
 * target. Remove deletes the target, and Save writes every card back in collection order. Reload
 * and LoadNewCommentFile clear the stack and rebuild it from the file, and GetComment and
 * GetCommentDate read cards by position, counting from the last one added.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace Utilities
{
    public class CommentViewer : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Button btnAddComment;
        private System.Windows.Forms.Button btnRemoveComment;
        private System.Windows.Forms.Button btnSaveToFile;
        private System.Windows.Forms.Button btnReloadFromFile;
        private System.Windows.Forms.Panel panComments;
        private System.Windows.Forms.Panel panButtons;

        // Required designer variable.
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Path of the XML file that ReadFromXml reads and Save overwrites; with the parameterless
        /// constructor it stays null until LoadNewCommentFile sets it.
        /// </summary>
        private string fileLocation;
        /// <summary>
        /// Card panel last clicked, or null when nothing is targeted; Remove deletes this card, and
        /// pan_MouseDown collapses it before expanding another.
        /// </summary>
        private Panel targettedPanel;
        /// <summary>
        /// Card sizes in pixels: an unselected card is titleHeight + textBoxHeight tall (16 + 84 =
        /// 100 by default), and the targeted card is selectedHeight (400).
        /// </summary>
        private int titleHeight = 16;
        private int textBoxHeight = 84;
        private int selectedHeight = 400;

        public CommentViewer() {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        public CommentViewer(String fileLocation) {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            this.fileLocation = fileLocation;

            // Passes false so that a read error at start-up leaves an empty viewer without a
            // message box; ReadFromXml skips a file that does not exist either way.
            ReadFromXml(false);
        }

        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panComments = new System.Windows.Forms.Panel();
            this.panButtons = new System.Windows.Forms.Panel();
            this.btnReloadFromFile = new System.Windows.Forms.Button();
            this.btnSaveToFile = new System.Windows.Forms.Button();
            this.btnRemoveComment = new System.Windows.Forms.Button();
            this.btnAddComment = new System.Windows.Forms.Button();
            this.panButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panComments
            // 
            this.panComments.AutoScroll = true;
            this.panComments.BackColor = System.Drawing.SystemColors.Control;
            this.panComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panComments.ForeColor = System.Drawing.Color.Yellow;
            this.panComments.Location = new System.Drawing.Point(0, 0);
            this.panComments.Name = "panComments";
            this.panComments.Size = new System.Drawing.Size(616, 456);
            this.panComments.TabIndex = 0;
            // 
            // panButtons
            // 
            this.panButtons.BackColor = System.Drawing.SystemColors.Control;
            this.panButtons.Controls.Add(this.btnReloadFromFile);
            this.panButtons.Controls.Add(this.btnSaveToFile);
            this.panButtons.Controls.Add(this.btnRemoveComment);
            this.panButtons.Controls.Add(this.btnAddComment);
            this.panButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panButtons.ForeColor = System.Drawing.Color.Yellow;
            this.panButtons.Location = new System.Drawing.Point(0, 456);
            this.panButtons.Name = "panButtons";
            this.panButtons.Size = new System.Drawing.Size(616, 32);
            this.panButtons.TabIndex = 1;
            // 
            // btnReloadFromFile
            // 
            this.btnReloadFromFile.BackColor = System.Drawing.SystemColors.Control;
            this.btnReloadFromFile.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnReloadFromFile.Location = new System.Drawing.Point(216, 0);
            this.btnReloadFromFile.Name = "btnReloadFromFile";
            this.btnReloadFromFile.Size = new System.Drawing.Size(72, 32);
            this.btnReloadFromFile.TabIndex = 3;
            this.btnReloadFromFile.Text = "Reload";
            this.btnReloadFromFile.Click += new System.EventHandler(this.btnReloadFromFile_Click);
            // 
            // btnSaveToFile
            // 
            this.btnSaveToFile.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnSaveToFile.Location = new System.Drawing.Point(144, 0);
            this.btnSaveToFile.Name = "btnSaveToFile";
            this.btnSaveToFile.Size = new System.Drawing.Size(72, 32);
            this.btnSaveToFile.TabIndex = 2;
            this.btnSaveToFile.Text = "Save";
            this.btnSaveToFile.Click += new System.EventHandler(this.btnSaveToFile_Click);
            // 
            // btnRemoveComment
            // 
            this.btnRemoveComment.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnRemoveComment.Location = new System.Drawing.Point(72, 0);
            this.btnRemoveComment.Name = "btnRemoveComment";
            this.btnRemoveComment.Size = new System.Drawing.Size(72, 32);
            this.btnRemoveComment.TabIndex = 1;
            this.btnRemoveComment.Text = "Remove Comment";
            this.btnRemoveComment.Click += new System.EventHandler(this.btnRemoveComment_Click);
            // 
            // btnAddComment
            // 
            this.btnAddComment.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnAddComment.Location = new System.Drawing.Point(0, 0);
            this.btnAddComment.Name = "btnAddComment";
            this.btnAddComment.Size = new System.Drawing.Size(72, 32);
            this.btnAddComment.TabIndex = 0;
            this.btnAddComment.Text = "Add Comment";
            this.btnAddComment.Click += new System.EventHandler(this.btnAddComment_Click);
            // 
            // CommentViewer
            // 
            this.Controls.Add(this.panComments);
            this.Controls.Add(this.panButtons);
            this.Name = "CommentViewer";
            this.Size = new System.Drawing.Size(616, 488);
            this.panButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        private void btnAddComment_Click(object sender, EventArgs e)
        {
            // The new card's title is the current time followed by the date, and its text is
            // placeholder text that can be edited.
            AddComment(DateTime.Now.ToLongTimeString() + " " + DateTime.Now.ToLongDateString(), "Add comment here");
        }

        /// <summary>
        /// Hides or shows the bottom strip of Add, Remove, Save and Reload buttons; cards can still
        /// be clicked and edited either way.
        /// </summary>
        public Boolean ShowControls
        {
            get { return panButtons.Visible; }
            set { panButtons.Visible = value; }
        }

        public void AddComment(String title, String text)
        {
            // Cards added through this overload have editable text, and that includes every card
            // loaded from XML.
            AddComment(title, text, true);
        }

        /// <summary>
        /// New sizes apply to cards created afterwards and to heights that pan_MouseDown sets
        /// later; existing cards keep their height until they are clicked or collapsed.
        /// </summary>
        public void SetCommentDims(int titleHeight, int textBoxHeight, int selectedHeight) {
            this.titleHeight = titleHeight;
            this.textBoxHeight = textBoxHeight;
            this.selectedHeight = selectedHeight;
        }

        public void AddComment(String title, String text, bool modifyAllowed)
        {
            // Each card is a Top-docked panel, so cards stack vertically inside the auto-scrolling
            // panComments.
            Panel newTaskPanel = new Panel();
            newTaskPanel.Height = titleHeight + textBoxHeight;
            newTaskPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            newTaskPanel.Dock = System.Windows.Forms.DockStyle.Top;

            Label taskTitle = new Label();
            taskTitle.Text = title;
            taskTitle.Height = titleHeight;
            taskTitle.BackColor = System.Drawing.SystemColors.Control;
            taskTitle.ForeColor = System.Drawing.SystemColors.WindowText;
            taskTitle.Dock = System.Windows.Forms.DockStyle.Top;
            // Both the title and the text box send clicks to pan_MouseDown, which finds the card
            // through the sender's Parent; Remove detaches these same handlers.
            taskTitle.MouseDown += new MouseEventHandler(pan_MouseDown);
            newTaskPanel.Controls.Add(taskTitle);

            RichTextBox taskText = new RichTextBox();
            // When modification is not allowed the text is read-only, but the card can still be
            // targeted and removed.
            taskText.ReadOnly = !modifyAllowed;
            taskText.Text = text;
            taskText.Height = textBoxHeight;
            taskText.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            taskText.ForeColor = System.Drawing.SystemColors.WindowText;
            taskText.BorderStyle = BorderStyle.Fixed3D;
            taskText.Dock = System.Windows.Forms.DockStyle.Fill;
            taskText.MouseDown += new MouseEventHandler(pan_MouseDown);
            newTaskPanel.Controls.Add(taskText);

            // Sending the label to the back of the card's z-order makes it dock first, so the
            // Top-docked title keeps its strip and the Fill-docked text box takes the rest.
            taskTitle.SendToBack();

            // Controls.Add appends, so the newest card is the last entry in panComments.Controls;
            // the Get methods and Save depend on this order.
            panComments.Controls.Add(newTaskPanel);
        }

        /// <summary>
        /// Index 0 is the most recently added card: with three cards, comment 0 reads Controls[2]
        /// and comment 2 reads Controls[0]. It returns the title, which for cards made by the Add
        /// button holds the creation time and date.
        /// </summary>
        public String GetCommentDate(int comment) {
            if (comment >= panComments.Controls.Count) {
                throw new CommentNotFoundException("Could not find comment #" + comment);
            }
            Panel commentPanel = panComments.Controls[panComments.Controls.Count - 1 - comment] as Panel;
            foreach (Control c in commentPanel.Controls) {
                if (c is Label) {
                    return ((Label)c).Text;
                }
            }
            // Reached only if the card has no Label child, which AddComment never produces.
            throw new CommentNotFoundException("Could not find date label");
        }

        /// <summary>
        /// Uses the same newest-first index as GetCommentDate and returns the text box contents,
        /// including any edits made in the viewer.
        /// </summary>
        public String GetComment(int comment) {
            if (comment >= panComments.Controls.Count) {
                throw new CommentNotFoundException("Could not find comment #" + comment);
            }
            Panel commentPanel = panComments.Controls[panComments.Controls.Count - 1 - comment] as Panel;
            foreach (Control c in commentPanel.Controls) {
                if (c is RichTextBox) {
                    return ((RichTextBox)c).Text;
                }
            }
            throw new CommentNotFoundException("Could not find comment rich text box");
        }

        /// <summary>
        /// Runs for a mouse press on a card's title or on its text box.
        /// </summary>
        private void pan_MouseDown(Object sender, MouseEventArgs e)
        {
            if (sender == targettedPanel)
            {
                return;
            }
            if (targettedPanel != null)
            {
                // Collapses the previous target back to its normal height and restores its default
                // colours before switching.
                targettedPanel.Height = titleHeight + textBoxHeight;
                foreach (Control c in targettedPanel.Controls)
                {
                    if (c is Label)
                    {
                        (c as Label).BackColor = System.Drawing.SystemColors.Control;
                    }
                    else if (c is RichTextBox)
                    {
                        (c as RichTextBox).BackColor = System.Drawing.SystemColors.InactiveCaptionText;
                    }
                }
            }

            // The sender is a label or a text box, so its Parent is the card panel; that panel
            // grows to selectedHeight and its text box takes the highlight colour.
            targettedPanel = ((sender as Control).Parent as Panel);
            targettedPanel.Height = selectedHeight;
            foreach (Control c in targettedPanel.Controls)
            {
                if (c is Label)
                {
                    (c as Label).BackColor = System.Drawing.SystemColors.Control;
                }
                else if (c is RichTextBox)
                {
                    (c as RichTextBox).BackColor = System.Drawing.SystemColors.ActiveCaptionText;
                }
            }
        }

        private void btnRemoveComment_Click(object sender, System.EventArgs e)
        {
            // Handlers are detached before removal so the removed card's children no longer call
            // pan_MouseDown.
            if (targettedPanel != null)
            {
                foreach (Control c in targettedPanel.Controls)
                {
                    if (c is Label)
                    {
                        (c as Label).MouseDown -= new MouseEventHandler(pan_MouseDown);
                    }
                    else if (c is RichTextBox)
                    {
                        (c as RichTextBox).MouseDown -= new MouseEventHandler(pan_MouseDown);
                    }
                }
            }

            panComments.Controls.Remove(targettedPanel);
            // Clearing the target means the next click expands a card without collapsing any card
            // first.
            targettedPanel = null;
        }

        private void btnSaveToFile_Click(object sender, System.EventArgs e)
        {
            XmlTextWriter writer = null;

            try
            {
                // The writer creates or overwrites the file, so a save replaces the whole file
                // with the current cards.
                writer = new XmlTextWriter(fileLocation, Encoding.UTF8);

                writer.Formatting = Formatting.Indented;
                // Output shape: a CommentList root holding one TestComment per card, with Title
                // and Comment children whose text sits in a Value attribute; ReadFromXml reads
                // this shape back.
                writer.WriteStartElement("CommentList");

                foreach (Control c in panComments.Controls)
                {
                    if (c is Panel)
                    {
                        // Fallback values, written if a card lacks a label or a text box.
                        String title = "element";
                        String comment = "element string";
                        foreach (Control nc in (c as Panel).Controls)
                        {
                            if (nc is Label)
                            {
                                title = (nc as Label).Text;
                            }
                            else if (nc is RichTextBox)
                            {
                                comment = (nc as RichTextBox).Text;
                            }
                        }
                        writer.WriteStartElement("TestComment");
                        writer.WriteStartElement("Title");
                        writer.WriteAttributeString("Value", title);
                        writer.WriteEndElement();
                        writer.WriteStartElement("Comment");
                        writer.WriteAttributeString("Value", comment);
                        writer.WriteEndElement();
                        writer.WriteEndElement();
                    }
                }
                writer.WriteEndElement();
            }
            catch (Exception ex)
            {
                // Any failure, such as an unset or unwritable path, is shown in a message box
                // instead of being thrown to the caller.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (writer != null)
                {
                    // Closing flushes the XML and releases the file, even when writing failed
                    // partway.
                    writer.Close();
                }
            }
        }

        private void btnReloadFromFile_Click(object sender, System.EventArgs e)
        {
            ReadFromXml(true);
        }

        public void LoadNewCommentFile(String fileLocation) {
            this.fileLocation = fileLocation;

            // Unlike the constructor, this load shows errors to the user.
            ReadFromXml(true);
        }

        private void ReadFromXml(bool reportError) {
            // Existing cards, including unsaved ones, are discarded before reading, so a missing
            // file leaves the viewer empty.
            panComments.Controls.Clear();

            XmlReader reader = null;

            try
            {
                if (File.Exists(fileLocation))
                {
                    // External resources are not resolved while the file is read.
                    reader = new XmlTextReader(fileLocation) { XmlResolver = null };

                    String title = "title";
                    String comment = "comment";
                    while (reader.Read())
                    {
                        // Only Title and Comment elements matter; the two container elements are
                        // skipped by name and any other element is ignored.
                        if ((reader.NodeType == XmlNodeType.Element) && (reader.Name != "TestComment") && (reader.Name != "CommentList"))
                        {
                            if (reader.Name == "Title")
                            {
                                // The title is held until the next Comment element, which creates
                                // the card; a Comment without a preceding Title reuses the last
                                // title read, or "title".
                                title = reader.GetAttribute("Value");
                            }
                            else if (reader.Name == "Comment")
                            {
                                comment = reader.GetAttribute("Value");
                                // Cards are added in file order, which is the order Save wrote
                                // them, so their positions survive a save and reload.
                                AddComment(title, comment);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // From the constructor, errors are swallowed silently; in either case, cards read
                // before the error stay in place.
                if (reportError)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Thrown by GetComment and GetCommentDate when the requested position or child control is
        /// absent.
        /// </summary>
        public class CommentNotFoundException : Exception {
            public CommentNotFoundException(String s) : base(s) { }
        }
    }
}
