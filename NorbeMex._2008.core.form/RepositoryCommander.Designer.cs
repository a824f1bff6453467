namespace NorbeMex._2008.core.form
{
    partial class RepositoryCommander
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.topLabel = new System.Windows.Forms.Label();
            this.mainSplitContainer = new System.Windows.Forms.SplitContainer();
            this.sourceExplorer = new NorbeMex._2008.core.form.RepositoryExplorer();
            this.sourceHeaderLabel = new System.Windows.Forms.Label();
            this.targetTreeForm = new NorbeMex._2008.core.form.RepositoryTreeForm();
            this.targetHeaderLabel = new System.Windows.Forms.Label();
            this.topLevelCheckBox = new System.Windows.Forms.CheckBox();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.statusLabel = new System.Windows.Forms.Label();
            this.addButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.mainSplitContainer.Panel1.SuspendLayout();
            this.mainSplitContainer.Panel2.SuspendLayout();
            this.mainSplitContainer.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // topLabel
            // 
            this.topLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topLabel.Location = new System.Drawing.Point(0, 0);
            this.topLabel.Name = "topLabel";
            this.topLabel.Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.topLabel.Size = new System.Drawing.Size(900, 36);
            this.topLabel.TabIndex = 0;
            this.topLabel.Text = "Choose on the left what to add (the items selected in the list, or else the selected node) and on the right where to add it, then press Add. Everything below the chosen items is added too.";
            this.topLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mainSplitContainer
            // 
            this.mainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainSplitContainer.Location = new System.Drawing.Point(0, 36);
            this.mainSplitContainer.Name = "mainSplitContainer";
            // 
            // mainSplitContainer.Panel1
            // 
            this.mainSplitContainer.Panel1.Controls.Add(this.sourceExplorer);
            this.mainSplitContainer.Panel1.Controls.Add(this.sourceHeaderLabel);
            // 
            // mainSplitContainer.Panel2
            // 
            this.mainSplitContainer.Panel2.Controls.Add(this.targetTreeForm);
            this.mainSplitContainer.Panel2.Controls.Add(this.targetHeaderLabel);
            this.mainSplitContainer.Panel2.Controls.Add(this.topLevelCheckBox);
            this.mainSplitContainer.Size = new System.Drawing.Size(900, 480);
            this.mainSplitContainer.SplitterDistance = 560;
            this.mainSplitContainer.TabIndex = 1;
            // 
            // sourceExplorer
            // 
            this.sourceExplorer.CreateButtonsVisible = false;
            this.sourceExplorer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sourceExplorer.Location = new System.Drawing.Point(0, 24);
            this.sourceExplorer.Name = "sourceExplorer";
            this.sourceExplorer.ReadOnly = true;
            this.sourceExplorer.SelectedTabIndex = 0;
            this.sourceExplorer.Size = new System.Drawing.Size(560, 456);
            this.sourceExplorer.TabIndex = 1;
            // 
            // sourceHeaderLabel
            // 
            this.sourceHeaderLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.sourceHeaderLabel.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont, System.Drawing.FontStyle.Bold);
            this.sourceHeaderLabel.Location = new System.Drawing.Point(0, 0);
            this.sourceHeaderLabel.Name = "sourceHeaderLabel";
            this.sourceHeaderLabel.Size = new System.Drawing.Size(560, 24);
            this.sourceHeaderLabel.TabIndex = 0;
            this.sourceHeaderLabel.Text = "Temporary file";
            this.sourceHeaderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // targetTreeForm
            // 
            this.targetTreeForm.AddToRepositoryButtonVisible = false;
            this.targetTreeForm.CreateButtonsVisible = true;
            this.targetTreeForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.targetTreeForm.Location = new System.Drawing.Point(0, 24);
            this.targetTreeForm.Name = "targetTreeForm";
            this.targetTreeForm.SelectedTabIndex = 0;
            this.targetTreeForm.Size = new System.Drawing.Size(336, 428);
            this.targetTreeForm.TabIndex = 1;
            this.targetTreeForm.ToolsVisible = true;
            // 
            // targetHeaderLabel
            // 
            this.targetHeaderLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.targetHeaderLabel.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont, System.Drawing.FontStyle.Bold);
            this.targetHeaderLabel.Location = new System.Drawing.Point(0, 0);
            this.targetHeaderLabel.Name = "targetHeaderLabel";
            this.targetHeaderLabel.Size = new System.Drawing.Size(336, 24);
            this.targetHeaderLabel.TabIndex = 0;
            this.targetHeaderLabel.Text = "Repository";
            this.targetHeaderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // topLevelCheckBox
            // 
            this.topLevelCheckBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.topLevelCheckBox.Location = new System.Drawing.Point(0, 452);
            this.topLevelCheckBox.Name = "topLevelCheckBox";
            this.topLevelCheckBox.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.topLevelCheckBox.Size = new System.Drawing.Size(336, 28);
            this.topLevelCheckBox.TabIndex = 2;
            this.topLevelCheckBox.Text = "Add groups at the top level of the repository";
            this.topLevelCheckBox.UseVisualStyleBackColor = true;
            this.topLevelCheckBox.CheckedChanged += new System.EventHandler(this.topLevelCheckBox_CheckedChanged);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.statusLabel);
            this.bottomPanel.Controls.Add(this.addButton);
            this.bottomPanel.Controls.Add(this.closeButton);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 516);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(900, 44);
            this.bottomPanel.TabIndex = 2;
            // 
            // statusLabel
            // 
            this.statusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.statusLabel.AutoEllipsis = true;
            this.statusLabel.Location = new System.Drawing.Point(8, 8);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(690, 28);
            this.statusLabel.TabIndex = 0;
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // addButton
            // 
            this.addButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.addButton.Location = new System.Drawing.Point(706, 8);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(90, 28);
            this.addButton.TabIndex = 1;
            this.addButton.Text = "Add →";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.Location = new System.Drawing.Point(802, 8);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(90, 28);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // RepositoryCommander
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.mainSplitContainer);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.topLabel);
            this.MinimizeBox = false;
            this.Name = "RepositoryCommander";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add to repository";
            this.Load += new System.EventHandler(this.RepositoryCommander_Load);
            this.mainSplitContainer.Panel1.ResumeLayout(false);
            this.mainSplitContainer.Panel2.ResumeLayout(false);
            this.mainSplitContainer.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label topLabel;
        private System.Windows.Forms.SplitContainer mainSplitContainer;
        private RepositoryExplorer sourceExplorer;
        private System.Windows.Forms.Label sourceHeaderLabel;
        private RepositoryTreeForm targetTreeForm;
        private System.Windows.Forms.Label targetHeaderLabel;
        private System.Windows.Forms.CheckBox topLevelCheckBox;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Button closeButton;
    }
}
