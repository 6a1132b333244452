using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Web.UI.Design
{
    partial class HierarchicalDataSourceEditor
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( HierarchicalDataSourceEditor ) );
            this.relationsTreeView = new System.Windows.Forms.TreeView();
            this.treeIcons = new System.Windows.Forms.ImageList( this.components );
            this.toolTip1 = new System.Windows.Forms.ToolTip( this.components );
            this.MoveItemDown = new Infragistics.Web.UI.Design.Resources.ImageButton();
            this.MoveItemUp = new Infragistics.Web.UI.Design.Resources.ImageButton();
            this.Edit = new Infragistics.Web.UI.Design.Resources.ImageButton();
            this.Remove = new Infragistics.Web.UI.Design.Resources.ImageButton();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // relationsTreeView
            // 
            this.relationsTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.relationsTreeView.HideSelection = false;
            this.relationsTreeView.ImageIndex = 0;
            this.relationsTreeView.ImageList = this.treeIcons;
            this.relationsTreeView.Location = new System.Drawing.Point( 0, 38 );
            this.relationsTreeView.Margin = new System.Windows.Forms.Padding( 4 );
            this.relationsTreeView.MinimumSize = new System.Drawing.Size( 65, 122 );
            this.relationsTreeView.Name = "relationsTreeView";
            this.relationsTreeView.SelectedImageIndex = 0;
            this.relationsTreeView.Size = new System.Drawing.Size( 512, 437 );
            this.relationsTreeView.TabIndex = 1;
            this.relationsTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler( this.relationsTreeView_AfterSelect );
            this.relationsTreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler( this.relationsTreeView_NodeMouseClick );
            // 
            // treeIcons
            // 
            this.treeIcons.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "treeIcons.ImageStream" ) ) );
            this.treeIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.treeIcons.Images.SetKeyName( 0, "AddIcon.png" );
            this.treeIcons.Images.SetKeyName( 1, "DataSource.png" );
            // 
            // MoveItemDown
            // 
            this.MoveItemDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("MoveItemDown.BackgroundImage")));
            this.MoveItemDown.BackgroundImageName = "moveItemDownButton.png";
            this.MoveItemDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MoveItemDown.DisabledImageName = "moveItemDownButton.png";
            this.MoveItemDown.ForeColor = System.Drawing.Color.White;
            this.MoveItemDown.HotTrackImageName = "moveItemDownButton.png";
            this.MoveItemDown.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.MoveItemDown.Location = new System.Drawing.Point( 264, 6 );
            this.MoveItemDown.Margin = new System.Windows.Forms.Padding( 4 );
            this.MoveItemDown.Name = "MoveItemDown";
            this.MoveItemDown.PressedImageName = "moveItemDownButton.png";
            this.MoveItemDown.Size = new System.Drawing.Size( 100, 26 );
            this.MoveItemDown.TabIndex = 6;
            this.MoveItemDown.Text = "Move Down";
            this.MoveItemDown.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MoveItemDown.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.MoveItemDown.UseCompatibleTextRendering = true;
            this.MoveItemDown.UseVisualStyleBackColor = true;
            this.MoveItemDown.Click += new System.EventHandler( this.MoveItemDown_Click );
            // 
            // MoveItemUp
            // 
            this.MoveItemUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("MoveItemUp.BackgroundImage")));
            this.MoveItemUp.BackgroundImageName = "moveItemUpButton.png";
            this.MoveItemUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MoveItemUp.DisabledImageName = "moveItemUpButton.png";
            this.MoveItemUp.HotTrackImageName = "moveItemUpButton.png";
            this.MoveItemUp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.MoveItemUp.Location = new System.Drawing.Point( 171, 6 );
            this.MoveItemUp.Margin = new System.Windows.Forms.Padding( 4 );
            this.MoveItemUp.Name = "MoveItemUp";
            this.MoveItemUp.PressedImageName = "moveItemUpButton.png";
            this.MoveItemUp.Size = new System.Drawing.Size( 93, 26 );
            this.MoveItemUp.TabIndex = 5;
            this.MoveItemUp.UseVisualStyleBackColor = true;
            this.MoveItemUp.Click += new System.EventHandler( this.MoveItemUp_Click );
            // 
            // Edit
            // 
            this.Edit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Edit.BackgroundImage")));
            this.Edit.BackgroundImageName = "editButton.png";
            this.Edit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Edit.DisabledImageName = "editDisabled.png";
            this.Edit.HotTrackImageName = "editHover.png";
            this.Edit.Location = new System.Drawing.Point( 27, 6 );
            this.Edit.Margin = new System.Windows.Forms.Padding( 4 );
            this.Edit.Name = "Edit";
            this.Edit.PressedImageName = "editPress.png";
            this.Edit.Size = new System.Drawing.Size( 67, 26 );
            this.Edit.TabIndex = 1;
            this.Edit.UseVisualStyleBackColor = true;
            this.Edit.Click += new System.EventHandler( this.Edit_Click );
            // 
            // Remove
            // 
            this.Remove.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Remove.BackgroundImage")));
            this.Remove.BackgroundImageName = "removeButton.png";
            this.Remove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Remove.DisabledImageName = "removeButton.png";
            this.Remove.HotTrackImageName = "removeHover.png";
            this.Remove.Location = new System.Drawing.Point( 93, 6 );
            this.Remove.Margin = new System.Windows.Forms.Padding( 4 );
            this.Remove.Name = "Remove";
            this.Remove.PressedImageName = "removePress.png";
            this.Remove.Size = new System.Drawing.Size( 77, 26 );
            this.Remove.TabIndex = 0;
            this.Remove.UseVisualStyleBackColor = true;
            this.Remove.Click += new System.EventHandler( this.Remove_Click );
            // 
            // buttonPanel
            // 
            this.buttonPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonPanel.BackColor = System.Drawing.Color.RoyalBlue;
            this.buttonPanel.BackgroundImage = Infragistics.Web.UI.Design.Properties.Resources.ToolbarBackground;
            this.buttonPanel.Controls.Add( this.MoveItemDown );
            this.buttonPanel.Controls.Add( this.MoveItemUp );
            this.buttonPanel.Controls.Add( this.Edit );
            this.buttonPanel.Controls.Add( this.Remove );
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonPanel.Location = new System.Drawing.Point( 0, 0 );
            this.buttonPanel.Margin = new System.Windows.Forms.Padding( 4 );
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size( 512, 38 );
            this.buttonPanel.TabIndex = 2;
            // 
            // HierarchicalDataSourceEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 8F, 16F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add( this.relationsTreeView );
            this.Controls.Add( this.buttonPanel );
            this.Margin = new System.Windows.Forms.Padding( 4 );
            this.Name = "HierarchicalDataSourceEditor";
            this.Size = new System.Drawing.Size( 512, 475 );
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout( false );

        }
        #endregion

        private System.Windows.Forms.TreeView relationsTreeView;
        private Panel buttonPanel;
        private System.Windows.Forms.ImageList treeIcons;
        private Resources.ImageButton Remove;
        private Resources.ImageButton MoveItemDown;
        private Resources.ImageButton MoveItemUp;
        private Resources.ImageButton Edit;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
