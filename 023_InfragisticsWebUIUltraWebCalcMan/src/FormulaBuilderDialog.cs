/*
 * Runs a modal dialog for editing one CalcManager formula. The constructor takes the formula
 * provider from the given FormulaUITypeEditor. On Load, the operand and function trees and the
 * Insert Operand and Insert Function menus are filled from that editor's static helpers, and the
 * provider's current formula is placed in the rich text box. References, functions and operators
 * can be added by double-click, Enter, drag-and-drop, context menu or operator buttons; each
 * insertion replaces the current selection. Every burst of text changes queues one deferred
 * compile, whose result fills the status box and decides whether OK warns. On Closing, tree state
 * goes into shared managers on FormulaUITypeEditor, and the next dialog restores it after its
 * trees are filled.
 */
namespace Infragistics.WebUI.UltraWebCalcManager.Design
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// A form-based control used to create a formula for the CalcManager.
    /// </summary>
    public class FormulaBuilderDialog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTree.UltraTree operandsTree;
        private Infragistics.Win.UltraWinTree.UltraTree functionsTree;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label FunctionNameLabel;
        private System.Windows.Forms.Label FunctionDescriptionLabel;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private Infragistics.Win.Misc.UltraButton OperatorButtonExponent;
        private Infragistics.Win.Misc.UltraButton OperatorButtonCloseParen;
        private Infragistics.Win.Misc.UltraButton OperatorButtonOpenParen;
        private Infragistics.Win.Misc.UltraButton OperatorButtonNotEqual;
        private Infragistics.Win.Misc.UltraButton OperatorButtonLessThan;
        private Infragistics.Win.Misc.UltraButton OperatorButtonGreaterThan;
        private Infragistics.Win.Misc.UltraButton OperatorButtonEquals;
        private Infragistics.Win.Misc.UltraButton OperatorButtonConcatenate;
        private Infragistics.Win.Misc.UltraButton OperatorButtonMultiply;
        private Infragistics.Win.Misc.UltraButton OperatorButtonDivide;
        private Infragistics.Win.Misc.UltraButton OperatorButtonSubtract;
        private Infragistics.Win.Misc.UltraButton OperatorButtonAdd;
        private System.Windows.Forms.RichTextBox formulaRichTextBox;
        private Infragistics.Win.Misc.UltraButton UndoButton;
        private Infragistics.Win.Misc.UltraButton RedoButton;
        private System.Windows.Forms.Panel panel5;
        private Infragistics.Win.Misc.UltraButton OKButton;
        private Infragistics.Win.Misc.UltraButton QuitButton;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.TextBox formulaStatusTextBox;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormulaBuilderDialog_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormulaBuilderDialog_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormulaBuilderDialog_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormulaBuilderDialog_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.ToolTip toolTip1;
        private Infragistics.Win.Misc.UltraButton OperatorButtonPercent;
        internal FormulaUITypeEditor formulaUITypeEditor;

        /// <summary>
        /// Registry path for this dialog's settings, built by appending a FormulaBuilder subkey to
        /// the editor's own designer key.
        /// </summary>
        internal static readonly string DESIGNER_REG_KEY = FormulaUITypeEditor.DESIGNER_REG_KEY + "\\FormulaBuilder";

        private System.Windows.Forms.ImageList OperandsImageList;
        private System.Windows.Forms.ImageList FunctionsImageList;

        /// <summary>
        /// Supplies the starting formula text, the Reference that compiles and status text are
        /// built against, and the CalcManager that compiles it; taken from the editor in the
        /// constructor.
        /// </summary>
        private Infragistics.WebUI.CalcEngine.IFormulaProvider formulaProvider;

        // whether or not a compile is pending
        private bool compilePending = false;

        // help class used to implement drag for the operands tree
        private OperandTreeDragHelper operandTreeDragHelper;
        /// <summary>
        /// Drag helper for the functions tree; its isDragging flag tells the drop handlers that a
        /// drop came from that tree rather than from text inside the box.
        /// </summary>
        private FunctionTreeDragHelper functionTreeDragHelper;

        /// <summary>
        /// Result of the last successful compile call; OKButton_Click reads it to decide whether to
        /// warn before accepting.
        /// </summary>
        private bool hasSyntaxError = false;

        private Infragistics.Win.UltraWinStatusBar.UltraStatusBar ultraStatusBar1;

        /// <summary>
        /// Becomes true on any text change after InitializeUI finishes; QuitButton_Click asks for
        /// confirmation only while it is true.
        /// </summary>
        private bool isDirty = false;
        
        private Infragistics.Win.Misc.UltraButton ClearButton;
		private System.Windows.Forms.Splitter splitterFunctions;
        private System.Windows.Forms.Splitter splitterMain;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Initializes the static properties of the <see cref="FormulaBuilderDialog"/> class.
        /// </summary>
        static FormulaBuilderDialog()
        {
            // Runs once for the type, before the first dialog instance is created.
            Infragistics.Win.Utilities.ForceNativeMessageFilter();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FormulaBuilderDialog"/> class.
        /// </summary>
        /// <param name="formulaUITypeEditor">The FormulaUITypeEditor the dialog is being launched from</param>
        public FormulaBuilderDialog(FormulaUITypeEditor formulaUITypeEditor)
        {
            // The editor is required because the provider, design info and tree population helpers
            // all come from it.
            if (formulaUITypeEditor == null)
            {
                throw new ArgumentNullException(Shared.SR.GetString("LE_Exception_0"));
            }

            // Controls must exist before Load; the formula text itself is loaded later in
            // InitializeUI, not here.
            InitializeComponent();
            this.formulaUITypeEditor = formulaUITypeEditor;
            // Cached so later members use the provider without going through the editor each time.
            this.formulaProvider = this.formulaUITypeEditor.formulaProvider;
        }
        /// <summary>
        /// Disposes the form.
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



        #region Windows Form Designer generated code
        /// <summary>
        /// Initializes this control.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof( FormulaBuilderDialog ) );
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool richTextBoxMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("RichTextBoxMenu");
			Infragistics.Win.UltraWinToolbars.ButtonTool cutTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
			Infragistics.Win.UltraWinToolbars.ButtonTool copyTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
			Infragistics.Win.UltraWinToolbars.ButtonTool pasteTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
			Infragistics.Win.UltraWinToolbars.ButtonTool undoTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("Undo");
			Infragistics.Win.UltraWinToolbars.ButtonTool redoTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("Redo");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool insertOperandTool = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Insert Operand");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool insertFunctionTool = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Insert Function");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool copyTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool pasteTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Insert Operand");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Insert Function");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Undo");
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool redoTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Redo");
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.operandsTree = new Infragistics.Win.UltraWinTree.UltraTree();
			this.OperandsImageList = new System.Windows.Forms.ImageList(this.components);
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.functionsTree = new Infragistics.Win.UltraWinTree.UltraTree();
			this.FunctionsImageList = new System.Windows.Forms.ImageList(this.components);
			this.splitterFunctions = new System.Windows.Forms.Splitter();
			this.panel2 = new System.Windows.Forms.Panel();
			this.FunctionDescriptionLabel = new System.Windows.Forms.Label();
			this.FunctionNameLabel = new System.Windows.Forms.Label();
			this.formulaRichTextBox = new System.Windows.Forms.RichTextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.ClearButton = new Infragistics.Win.Misc.UltraButton();
			this.OperatorButtonExponent = new Infragistics.Win.Misc.UltraButton();
			this.OperatorButtonPercent = new Infragistics.Win.Misc.UltraButton();
			this.OperatorButtonCloseParen = new Infragistics.Win.Misc.UltraButton();
			this.OperatorButtonOpenParen = new Infragistics.Win.Misc.UltraButton();
			this.OperatorButtonNotEqual = new Infragistics.Win.Misc.UltraButton();
			this.OperatorButtonLessThan = new Infragistics.Win.Misc.UltraButton();
			this.OperatorButtonGreaterThan = new Infragistics.Win.Misc.UltraButton();
			this.OperatorButtonEquals = new Infragistics.Win.Misc.UltraButton();
			this.OperatorButtonConcatenate = new Infragistics.Win.Misc.UltraButton();
			this.OperatorButtonMultiply = new Infragistics.Win.Misc.UltraButton();
			this.OperatorButtonDivide = new Infragistics.Win.Misc.UltraButton();
			this.OperatorButtonSubtract = new Infragistics.Win.Misc.UltraButton();
			this.OperatorButtonAdd = new Infragistics.Win.Misc.UltraButton();
			this.RedoButton = new Infragistics.Win.Misc.UltraButton();
			this.UndoButton = new Infragistics.Win.Misc.UltraButton();
			this.panel6 = new System.Windows.Forms.Panel();
			this.formulaStatusTextBox = new System.Windows.Forms.TextBox();
			this.panel5 = new System.Windows.Forms.Panel();
			this.OKButton = new Infragistics.Win.Misc.UltraButton();
			this.QuitButton = new Infragistics.Win.Misc.UltraButton();
			this.splitterMain = new System.Windows.Forms.Splitter();
			this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._FormulaBuilderDialog_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._FormulaBuilderDialog_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._FormulaBuilderDialog_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._FormulaBuilderDialog_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.ultraStatusBar1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.operandsTree)).BeginInit();
			this.ultraTabPageControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.functionsTree)).BeginInit();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
			this.ultraTabControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.AddRange(new System.Windows.Forms.Control[] {
																								this.operandsTree});
			this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(180, 245);
			// 
			// operandsTree
			// 
			this.operandsTree.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.operandsTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.operandsTree.ImageList = this.OperandsImageList;
			this.operandsTree.Name = "operandsTree";
			this.operandsTree.Size = new System.Drawing.Size(180, 245);
			this.operandsTree.TabIndex = 0;
			this.operandsTree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.operandsTree_KeyDown);
			this.operandsTree.DoubleClick += new System.EventHandler(this.OperandsTree_DoubleClick);
			// 
			// OperandsImageList
			// 
			this.OperandsImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.OperandsImageList.ImageSize = new System.Drawing.Size(16, 16);
			this.OperandsImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("OperandsImageList.ImageStream")));
			this.OperandsImageList.TransparentColor = System.Drawing.Color.White;
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.AddRange(new System.Windows.Forms.Control[] {
																								this.functionsTree,
																								this.splitterFunctions,
																								this.panel2});
			this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(180, 245);
			// 
			// functionsTree
			// 
			this.functionsTree.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.functionsTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.functionsTree.ImageList = this.FunctionsImageList;
			this.functionsTree.Name = "functionsTree";
			this.functionsTree.Size = new System.Drawing.Size(180, 170);
			this.functionsTree.TabIndex = 1;
			this.functionsTree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.functionsTree_KeyDown);
			this.functionsTree.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.functionsTree_AfterSelect);
			this.functionsTree.DoubleClick += new System.EventHandler(this.functionsTree_DoubleClick);
			// 
			// FunctionsImageList
			// 
			this.FunctionsImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.FunctionsImageList.ImageSize = new System.Drawing.Size(16, 16);
			this.FunctionsImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("FunctionsImageList.ImageStream")));
			this.FunctionsImageList.TransparentColor = System.Drawing.Color.White;
			// 
			// splitterFunctions
			// 
			this.splitterFunctions.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitterFunctions.Location = new System.Drawing.Point(0, 170);
			this.splitterFunctions.Name = "splitterFunctions";
			this.splitterFunctions.Size = new System.Drawing.Size(180, 3);
			this.splitterFunctions.TabIndex = 7;
			this.splitterFunctions.TabStop = false;
			// 
			// panel2
			// 
			this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.FunctionDescriptionLabel,
																				 this.FunctionNameLabel});
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 173);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(180, 72);
			this.panel2.TabIndex = 4;
			// 
			// FunctionDescriptionLabel
			// 
			this.FunctionDescriptionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FunctionDescriptionLabel.Location = new System.Drawing.Point(0, 16);
			this.FunctionDescriptionLabel.Name = "FunctionDescriptionLabel";
			this.FunctionDescriptionLabel.Size = new System.Drawing.Size(180, 56);
			this.FunctionDescriptionLabel.TabIndex = 5;
			this.FunctionDescriptionLabel.Text = "Function Description";
			// 
			// FunctionNameLabel
			// 
			this.FunctionNameLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.FunctionNameLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FunctionNameLabel.Name = "FunctionNameLabel";
			this.FunctionNameLabel.Size = new System.Drawing.Size(180, 16);
			this.FunctionNameLabel.TabIndex = 6;
			this.FunctionNameLabel.Text = "Function Name";
			// 
			// formulaRichTextBox
			// 
			this.formulaRichTextBox.AcceptsTab = true;
			this.formulaRichTextBox.AllowDrop = true;
			this.formulaRichTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ultraToolbarsManager1.SetContextMenuUltra(this.formulaRichTextBox, "RichTextBoxMenu");
			this.formulaRichTextBox.DetectUrls = false;
			this.formulaRichTextBox.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.formulaRichTextBox.HideSelection = false;
			this.formulaRichTextBox.Name = "formulaRichTextBox";
			this.formulaRichTextBox.ShowSelectionMargin = true;
			this.formulaRichTextBox.Size = new System.Drawing.Size(552, 137);
			this.formulaRichTextBox.TabIndex = 2;
			this.formulaRichTextBox.Text = "product(quantity, price)";
			this.formulaRichTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.formulaRichTextBox_KeyDown);
			this.formulaRichTextBox.DragOver += new System.Windows.Forms.DragEventHandler(this.formulaRichTextBox_DragEnter);
			this.formulaRichTextBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.formulaRichTextBox_DragDrop);
			this.formulaRichTextBox.TextChanged += new System.EventHandler(this.formulaRichTextBox_TextChanged);
			this.formulaRichTextBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.formulaRichTextBox_DragEnter);
			// 
			// panel1
			// 
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.panel3,
																				 this.splitterMain,
																				 this.ultraTabControl1});
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 23);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(752, 271);
			this.panel1.TabIndex = 8;
			// 
			// panel3
			// 
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel3.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.panel4,
																				 this.panel6,
																				 this.panel5});
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(187, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(565, 271);
			this.panel3.TabIndex = 9;
			// 
			// panel4
			// 
			this.panel4.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.ClearButton,
																				 this.OperatorButtonExponent,
																				 this.OperatorButtonPercent,
																				 this.OperatorButtonCloseParen,
																				 this.OperatorButtonOpenParen,
																				 this.OperatorButtonNotEqual,
																				 this.OperatorButtonLessThan,
																				 this.OperatorButtonGreaterThan,
																				 this.OperatorButtonEquals,
																				 this.OperatorButtonConcatenate,
																				 this.OperatorButtonMultiply,
																				 this.OperatorButtonDivide,
																				 this.OperatorButtonSubtract,
																				 this.OperatorButtonAdd,
																				 this.formulaRichTextBox,
																				 this.RedoButton,
																				 this.UndoButton});
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(513, 171);
			this.panel4.TabIndex = 10;
			// 
			// ClearButton
			// 
			this.ClearButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ClearButton.Location = new System.Drawing.Point(361, 144);
			this.ClearButton.Name = "ClearButton";
			this.ClearButton.Size = new System.Drawing.Size(64, 23);
			this.ClearButton.TabIndex = 24;
			this.ClearButton.Text = "Clear";
			this.ClearButton.Click += new System.EventHandler(this.ClearButton_Click);
			// 
			// OperatorButtonExponent
			// 
			this.OperatorButtonExponent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.OperatorButtonExponent.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OperatorButtonExponent.Location = new System.Drawing.Point(102, 144);
			this.OperatorButtonExponent.Name = "OperatorButtonExponent";
			this.OperatorButtonExponent.Size = new System.Drawing.Size(24, 23);
			this.OperatorButtonExponent.TabIndex = 15;
			this.OperatorButtonExponent.Tag = "^";
			this.OperatorButtonExponent.Text = "^";
			this.OperatorButtonExponent.UseMnemonic = false;
			this.OperatorButtonExponent.Click += new System.EventHandler(this.OperatorButton_Click);
			// 
			// OperatorButtonPercent
			// 
			this.OperatorButtonPercent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.OperatorButtonPercent.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OperatorButtonPercent.Location = new System.Drawing.Point(126, 144);
			this.OperatorButtonPercent.Name = "OperatorButtonPercent";
			this.OperatorButtonPercent.Size = new System.Drawing.Size(24, 23);
			this.OperatorButtonPercent.TabIndex = 16;
			this.OperatorButtonPercent.Tag = "%";
			this.OperatorButtonPercent.Text = "%";
			this.OperatorButtonPercent.UseMnemonic = false;
			this.OperatorButtonPercent.Click += new System.EventHandler(this.OperatorButton_Click);
			// 
			// OperatorButtonCloseParen
			// 
			this.OperatorButtonCloseParen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.OperatorButtonCloseParen.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OperatorButtonCloseParen.Location = new System.Drawing.Point(326, 144);
			this.OperatorButtonCloseParen.Name = "OperatorButtonCloseParen";
			this.OperatorButtonCloseParen.Size = new System.Drawing.Size(24, 23);
			this.OperatorButtonCloseParen.TabIndex = 23;
			this.OperatorButtonCloseParen.Tag = ")";
			this.OperatorButtonCloseParen.Text = ")";
			this.OperatorButtonCloseParen.UseMnemonic = false;
			this.OperatorButtonCloseParen.Click += new System.EventHandler(this.OperatorButton_Click);
			// 
			// OperatorButtonOpenParen
			// 
			this.OperatorButtonOpenParen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.OperatorButtonOpenParen.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OperatorButtonOpenParen.Location = new System.Drawing.Point(302, 144);
			this.OperatorButtonOpenParen.Name = "OperatorButtonOpenParen";
			this.OperatorButtonOpenParen.Size = new System.Drawing.Size(24, 23);
			this.OperatorButtonOpenParen.TabIndex = 22;
			this.OperatorButtonOpenParen.Tag = "(";
			this.OperatorButtonOpenParen.Text = "(";
			this.OperatorButtonOpenParen.UseMnemonic = false;
			this.OperatorButtonOpenParen.Click += new System.EventHandler(this.OperatorButton_Click);
			// 
			// OperatorButtonNotEqual
			// 
			this.OperatorButtonNotEqual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.OperatorButtonNotEqual.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OperatorButtonNotEqual.Location = new System.Drawing.Point(252, 144);
			this.OperatorButtonNotEqual.Name = "OperatorButtonNotEqual";
			this.OperatorButtonNotEqual.Size = new System.Drawing.Size(44, 23);
			this.OperatorButtonNotEqual.TabIndex = 21;
			this.OperatorButtonNotEqual.Tag = "<>";
			this.OperatorButtonNotEqual.Text = "<>";
			this.OperatorButtonNotEqual.UseMnemonic = false;
			this.OperatorButtonNotEqual.Click += new System.EventHandler(this.OperatorButton_Click);
			// 
			// OperatorButtonLessThan
			// 
			this.OperatorButtonLessThan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.OperatorButtonLessThan.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OperatorButtonLessThan.Location = new System.Drawing.Point(228, 144);
			this.OperatorButtonLessThan.Name = "OperatorButtonLessThan";
			this.OperatorButtonLessThan.Size = new System.Drawing.Size(24, 23);
			this.OperatorButtonLessThan.TabIndex = 20;
			this.OperatorButtonLessThan.Tag = "<";
			this.OperatorButtonLessThan.Text = "<";
			this.OperatorButtonLessThan.UseMnemonic = false;
			this.OperatorButtonLessThan.Click += new System.EventHandler(this.OperatorButton_Click);
			// 
			// OperatorButtonGreaterThan
			// 
			this.OperatorButtonGreaterThan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.OperatorButtonGreaterThan.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OperatorButtonGreaterThan.Location = new System.Drawing.Point(204, 144);
			this.OperatorButtonGreaterThan.Name = "OperatorButtonGreaterThan";
			this.OperatorButtonGreaterThan.Size = new System.Drawing.Size(24, 23);
			this.OperatorButtonGreaterThan.TabIndex = 19;
			this.OperatorButtonGreaterThan.Tag = ">";
			this.OperatorButtonGreaterThan.Text = ">";
			this.OperatorButtonGreaterThan.UseMnemonic = false;
			this.OperatorButtonGreaterThan.Click += new System.EventHandler(this.OperatorButton_Click);
			// 
			// OperatorButtonEquals
			// 
			this.OperatorButtonEquals.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.OperatorButtonEquals.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OperatorButtonEquals.Location = new System.Drawing.Point(180, 144);
			this.OperatorButtonEquals.Name = "OperatorButtonEquals";
			this.OperatorButtonEquals.Size = new System.Drawing.Size(24, 23);
			this.OperatorButtonEquals.TabIndex = 18;
			this.OperatorButtonEquals.Tag = "=";
			this.OperatorButtonEquals.Text = "=";
			this.OperatorButtonEquals.UseMnemonic = false;
			this.OperatorButtonEquals.Click += new System.EventHandler(this.OperatorButton_Click);
			// 
			// OperatorButtonConcatenate
			// 
			this.OperatorButtonConcatenate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.OperatorButtonConcatenate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OperatorButtonConcatenate.Location = new System.Drawing.Point(150, 144);
			this.OperatorButtonConcatenate.Name = "OperatorButtonConcatenate";
			this.OperatorButtonConcatenate.Size = new System.Drawing.Size(24, 23);
			this.OperatorButtonConcatenate.TabIndex = 17;
			this.OperatorButtonConcatenate.Tag = "&";
			this.OperatorButtonConcatenate.Text = "&";
			this.OperatorButtonConcatenate.UseMnemonic = false;
			this.OperatorButtonConcatenate.Click += new System.EventHandler(this.OperatorButton_Click);
			// 
			// OperatorButtonMultiply
			// 
			this.OperatorButtonMultiply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.OperatorButtonMultiply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OperatorButtonMultiply.Location = new System.Drawing.Point(72, 144);
			this.OperatorButtonMultiply.Name = "OperatorButtonMultiply";
			this.OperatorButtonMultiply.Size = new System.Drawing.Size(24, 23);
			this.OperatorButtonMultiply.TabIndex = 14;
			this.OperatorButtonMultiply.Tag = "*";
			this.OperatorButtonMultiply.Text = "*";
			this.OperatorButtonMultiply.UseMnemonic = false;
			this.OperatorButtonMultiply.Click += new System.EventHandler(this.OperatorButton_Click);
			// 
			// OperatorButtonDivide
			// 
			this.OperatorButtonDivide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.OperatorButtonDivide.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OperatorButtonDivide.Location = new System.Drawing.Point(48, 144);
			this.OperatorButtonDivide.Name = "OperatorButtonDivide";
			this.OperatorButtonDivide.Size = new System.Drawing.Size(24, 23);
			this.OperatorButtonDivide.TabIndex = 13;
			this.OperatorButtonDivide.Tag = "/";
			this.OperatorButtonDivide.Text = "/";
			this.OperatorButtonDivide.UseMnemonic = false;
			this.OperatorButtonDivide.Click += new System.EventHandler(this.OperatorButton_Click);
			// 
			// OperatorButtonSubtract
			// 
			this.OperatorButtonSubtract.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.OperatorButtonSubtract.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OperatorButtonSubtract.Location = new System.Drawing.Point(24, 144);
			this.OperatorButtonSubtract.Name = "OperatorButtonSubtract";
			this.OperatorButtonSubtract.Size = new System.Drawing.Size(24, 23);
			this.OperatorButtonSubtract.TabIndex = 12;
			this.OperatorButtonSubtract.Tag = "-";
			this.OperatorButtonSubtract.Text = "-";
			this.OperatorButtonSubtract.UseMnemonic = false;
			this.OperatorButtonSubtract.Click += new System.EventHandler(this.OperatorButton_Click);
			// 
			// OperatorButtonAdd
			// 
			this.OperatorButtonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.OperatorButtonAdd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OperatorButtonAdd.Location = new System.Drawing.Point(0, 144);
			this.OperatorButtonAdd.Name = "OperatorButtonAdd";
			this.OperatorButtonAdd.Size = new System.Drawing.Size(24, 23);
			this.OperatorButtonAdd.TabIndex = 11;
			this.OperatorButtonAdd.Tag = "+";
			this.OperatorButtonAdd.Text = "+";
			this.OperatorButtonAdd.UseMnemonic = false;
			this.OperatorButtonAdd.Click += new System.EventHandler(this.OperatorButton_Click);
			// 
			// RedoButton
			// 
			this.RedoButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.RedoButton.Location = new System.Drawing.Point(495, 144);
			this.RedoButton.Name = "RedoButton";
			this.RedoButton.Size = new System.Drawing.Size(64, 23);
			this.RedoButton.TabIndex = 26;
			this.RedoButton.Text = "Redo";
			this.RedoButton.Click += new System.EventHandler(this.RedoButton_Click);
			// 
			// UndoButton
			// 
			this.UndoButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.UndoButton.Location = new System.Drawing.Point(428, 144);
			this.UndoButton.Name = "UndoButton";
			this.UndoButton.Size = new System.Drawing.Size(64, 23);
			this.UndoButton.TabIndex = 25;
			this.UndoButton.Text = "Undo";
			this.UndoButton.Click += new System.EventHandler(this.UndoButton_Click);
			// 
			// panel6
			// 
			this.panel6.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.formulaStatusTextBox});
			this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panel6.Location = new System.Drawing.Point(0, 171);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(561, 72);
			this.panel6.TabIndex = 27;
			// 
			// formulaStatusTextBox
			// 
			this.formulaStatusTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.formulaStatusTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.formulaStatusTextBox.Multiline = true;
			this.formulaStatusTextBox.Name = "formulaStatusTextBox";
			this.formulaStatusTextBox.ReadOnly = true;
			this.formulaStatusTextBox.Size = new System.Drawing.Size(561, 72);
			this.formulaStatusTextBox.TabIndex = 0;
			this.formulaStatusTextBox.Text = "";
			// 
			// panel5
			// 
			this.panel5.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.OKButton,
																				 this.QuitButton});
			this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel5.Location = new System.Drawing.Point(0, 243);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(561, 24);
			this.panel5.TabIndex = 28;
			// 
			// OKButton
			// 
			this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.OKButton.Location = new System.Drawing.Point(344, 0);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(104, 23);
			this.OKButton.TabIndex = 29;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// QuitButton
			// 
			this.QuitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.QuitButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.QuitButton.Location = new System.Drawing.Point(456, 0);
			this.QuitButton.Name = "CancelButton";
			this.QuitButton.Size = new System.Drawing.Size(104, 23);
			this.QuitButton.TabIndex = 30;
			this.QuitButton.Text = "Cancel";
			this.QuitButton.Click += new System.EventHandler(this.QuitButton_Click);
			// 
			// splitterMain
			// 
			this.splitterMain.Location = new System.Drawing.Point(184, 0);
			this.splitterMain.Name = "splitterMain";
			this.splitterMain.Size = new System.Drawing.Size(3, 271);
			this.splitterMain.TabIndex = 13;
			this.splitterMain.TabStop = false;
			// 
			// ultraTabControl1
			// 
			this.ultraTabControl1.Controls.AddRange(new System.Windows.Forms.Control[] {
																						   this.ultraTabSharedControlsPage1,
																						   this.ultraTabPageControl1,
																						   this.ultraTabPageControl2});
			this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Left;
			this.ultraTabControl1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ultraTabControl1.Name = "ultraTabControl1";
			this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.ultraTabControl1.Size = new System.Drawing.Size(184, 271);
			this.ultraTabControl1.TabIndex = 3;
			appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
			ultraTab1.Appearance = appearance1;
			ultraTab1.Key = "OperandsTab";
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "Operands";
			appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
			ultraTab2.Appearance = appearance2;
			ultraTab2.Key = "FunctionsTab";
			ultraTab2.TabPage = this.ultraTabPageControl2;
			ultraTab2.Text = "Functions";
			this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
																									   ultraTab1,
																									   ultraTab2});
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(180, 245);
			// 
			// ultraToolbarsManager1
			// 
			this.ultraToolbarsManager1.DockWithinContainer = this;
			this.ultraToolbarsManager1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
			richTextBoxMenu.SharedProps.Caption = "RichTextBoxMenu";
			undoTool.InstanceProps.IsFirstInGroup = true;
			insertOperandTool.InstanceProps.IsFirstInGroup = true;
			richTextBoxMenu.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																								cutTool,
																								copyTool,
																								pasteTool,
																								undoTool,
																								redoTool,
																								insertOperandTool,
																								insertFunctionTool});
			appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
			buttonTool2.SharedProps.AppearancesSmall.Appearance = appearance3;
			buttonTool2.SharedProps.Caption = "Cu&t";
			buttonTool2.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
			appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
			copyTool2.SharedProps.AppearancesSmall.Appearance = appearance4;
			copyTool2.SharedProps.Caption = "&Copy";
			copyTool2.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
			appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
			pasteTool2.SharedProps.AppearancesSmall.Appearance = appearance5;
			pasteTool2.SharedProps.Caption = "&Paste";
			pasteTool2.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
			buttonTool1.SharedProps.Caption = "Insert Operand";
			popupMenuTool1.SharedProps.Caption = "Insert Function";
			appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
			buttonTool3.SharedProps.AppearancesSmall.Appearance = appearance6;
			buttonTool3.SharedProps.Caption = "Undo";
			buttonTool3.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlZ;
			appearance7.Image = ((object)(resources.GetObject("appearance7.Image")));
			redoTool2.SharedProps.AppearancesSmall.Appearance = appearance7;
			redoTool2.SharedProps.Caption = "Redo";
			redoTool2.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlY;
			this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																									   richTextBoxMenu,
																									   buttonTool2,
																									   copyTool2,
																									   pasteTool2,
																									   buttonTool1,
																									   popupMenuTool1,
																									   buttonTool3,
																									   redoTool2});
			this.ultraToolbarsManager1.BeforeToolDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler(this.ultraToolbarsManager1_BeforeToolDropdown);
			this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
			// 
			// _FormulaBuilderDialog_Toolbars_Dock_Area_Left
			// 
			this._FormulaBuilderDialog_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormulaBuilderDialog_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._FormulaBuilderDialog_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._FormulaBuilderDialog_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormulaBuilderDialog_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 23);
			this._FormulaBuilderDialog_Toolbars_Dock_Area_Left.Name = "_FormulaBuilderDialog_Toolbars_Dock_Area_Left";
			this._FormulaBuilderDialog_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 271);
			this._FormulaBuilderDialog_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _FormulaBuilderDialog_Toolbars_Dock_Area_Right
			// 
			this._FormulaBuilderDialog_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormulaBuilderDialog_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._FormulaBuilderDialog_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._FormulaBuilderDialog_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormulaBuilderDialog_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(752, 23);
			this._FormulaBuilderDialog_Toolbars_Dock_Area_Right.Name = "_FormulaBuilderDialog_Toolbars_Dock_Area_Right";
			this._FormulaBuilderDialog_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 271);
			this._FormulaBuilderDialog_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _FormulaBuilderDialog_Toolbars_Dock_Area_Top
			// 
			this._FormulaBuilderDialog_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormulaBuilderDialog_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._FormulaBuilderDialog_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._FormulaBuilderDialog_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormulaBuilderDialog_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 23);
			this._FormulaBuilderDialog_Toolbars_Dock_Area_Top.Name = "_FormulaBuilderDialog_Toolbars_Dock_Area_Top";
			this._FormulaBuilderDialog_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(752, 0);
			this._FormulaBuilderDialog_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _FormulaBuilderDialog_Toolbars_Dock_Area_Bottom
			// 
			this._FormulaBuilderDialog_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormulaBuilderDialog_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._FormulaBuilderDialog_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._FormulaBuilderDialog_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormulaBuilderDialog_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 294);
			this._FormulaBuilderDialog_Toolbars_Dock_Area_Bottom.Name = "_FormulaBuilderDialog_Toolbars_Dock_Area_Bottom";
			this._FormulaBuilderDialog_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(752, 0);
			this._FormulaBuilderDialog_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// ultraStatusBar1
			// 
			this.ultraStatusBar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraStatusBar1.Name = "ultraStatusBar1";
			ultraStatusPanel1.Key = "FormulaTarget";
			ultraStatusPanel1.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
			ultraStatusPanel2.Control = this.formulaRichTextBox;
			ultraStatusPanel2.Key = "RichTextBoxPosition";
			ultraStatusPanel2.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.CursorPosition;
			this.ultraStatusBar1.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
																											   ultraStatusPanel1,
																											   ultraStatusPanel2});
			this.ultraStatusBar1.ResizeStyle = Infragistics.Win.UltraWinStatusBar.ResizeStyle.None;
			this.ultraStatusBar1.Size = new System.Drawing.Size(752, 23);
			this.ultraStatusBar1.SizeGripVisible = Infragistics.Win.DefaultableBoolean.False;
			this.ultraStatusBar1.TabIndex = 31;
			this.ultraStatusBar1.Text = "ultraStatusBar1";
			this.ultraStatusBar1.WrapText = false;
			// 
			// FormulaBuilderDialog
			// 
			this.AcceptButton = this.OKButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(752, 294);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panel1,
																		  this._FormulaBuilderDialog_Toolbars_Dock_Area_Left,
																		  this._FormulaBuilderDialog_Toolbars_Dock_Area_Right,
																		  this._FormulaBuilderDialog_Toolbars_Dock_Area_Top,
																		  this._FormulaBuilderDialog_Toolbars_Dock_Area_Bottom,
																		  this.ultraStatusBar1});
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MinimizeBox = false;
			this.Name = "FormulaBuilderDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Formula Builder";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormulaBuilderDialog_Closing);
			this.Load += new System.EventHandler(this.FormulaBuilderDialog_Load);
			this.ultraTabPageControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.operandsTree)).EndInit();
			this.ultraTabPageControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.functionsTree)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
			this.ultraTabControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// String representation of the formula being edited.
        /// </summary>
        public string Formula
        {
            get
            {
                // Reads the text through NativeWindowMethods rather than the Text property;
                // GetLastChar and GetNextChar read it the same way.
                string value = NativeWindowMethods.GetText(this.formulaRichTextBox);

                // Each lone carriage return becomes CR LF, so "a\rb" turns into "a\r\nb" before
                // trimming.
                value = value.Replace("\r", "\r\n");

                // Leading and trailing whitespace is dropped, so the spaces that insertions add at
                // the edges never reach the compiler or the caller; a formula of only spaces
                // becomes empty.
                value = value.Trim();

                return value;
            }
        }

        private void FormulaBuilderDialog_Load(object sender, System.EventArgs e)
        {
            // All tree, menu and text setup waits until Load so it runs against fully created
            // controls.
            InitializeUI();
        }
		private void FormulaBuilderDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{		
			// Saves expansion state of both trees into the editor's shared managers so a later
			// dialog can reopen them the same way.
			StoreTreeSettings();
		}

        private void functionsTree_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
        {
            Infragistics.Win.UltraWinTree.UltraTree tree = sender as Infragistics.Win.UltraWinTree.UltraTree;

            // Reads the active node rather than the event arguments; nodes whose Tag is not an
            // UltraCalcFunction yield null here.
            Infragistics.WebUI.CalcEngine.UltraCalcFunction function = tree.ActiveNode.Tag as Infragistics.WebUI.CalcEngine.UltraCalcFunction;

            // Non-function nodes blank both labels instead of leaving the previous function's text
            // showing.
            if (function == null)
            {
                this.FunctionNameLabel.Text = string.Empty;
                this.FunctionDescriptionLabel.Text = string.Empty;
                return;
            }
            
            this.FunctionNameLabel.Text = function.Name;
            this.FunctionDescriptionLabel.Text = function.Description;
        }

        #region Event handlers
        private void functionsTree_DoubleClick(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinTree.UltraTree tree = sender as Infragistics.Win.UltraWinTree.UltraTree;

            // Uses the UI element last under the mouse to find the node actually double-clicked,
            // so a double-click on empty tree space finds no node and does nothing.
            Infragistics.Win.UltraWinTree.UltraTreeNode node = tree.UIElement.LastElementEntered.GetContext(typeof(Infragistics.Win.UltraWinTree.UltraTreeNode)) as Infragistics.Win.UltraWinTree.UltraTreeNode;
            
            if (node == null)
            {
                return;
            }
            
            Infragistics.WebUI.CalcEngine.UltraCalcFunction function = node.Tag as Infragistics.WebUI.CalcEngine.UltraCalcFunction;

            if (function == null)
            {
                return;
            }

            // May open the argument dialog; see InsertFunction.
            InsertFunction(function);
        }

        private void functionsTree_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Infragistics.Win.UltraWinTree.UltraTree tree = sender as Infragistics.Win.UltraWinTree.UltraTree;

                // Enter with nothing selected does nothing.
                if (tree.SelectedNodes.Count == 0)
                {
                    return;
                }

                Infragistics.Win.UltraWinTree.UltraTreeNode node = tree.SelectedNodes[0];

                if (node == null)
                {
                    return;
                }

                // The function is looked up again from the first selected node through
                // GetSelectedFunction, the same path a drag-drop from this tree uses.
                Infragistics.WebUI.CalcEngine.UltraCalcFunction function = GetSelectedFunction();

                if (function == null)
                {
                    return;
                }

                InsertFunction(function);
            }
        }
        
        private void OperandsTree_DoubleClick(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinTree.UltraTree tree = sender as Infragistics.Win.UltraWinTree.UltraTree;

            // Only ReferenceTreeNode instances carry a RelativeName, so any other node type under
            // the mouse is ignored.
            ReferenceTreeNode node = tree.UIElement.LastElementEntered.GetContext(typeof(Infragistics.Win.UltraWinTree.UltraTreeNode)) as ReferenceTreeNode;
            
            if (node == null)
            {
                return;
            }
            
            // The relative name is inserted in brackets with surrounding spaces; see
            // InsertReferenceNameIntoFormula.
            InsertReferenceNameIntoFormula(node.RelativeName);
        }

        private void operandsTree_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Infragistics.Win.UltraWinTree.UltraTree tree = sender as Infragistics.Win.UltraWinTree.UltraTree;

                if (tree.SelectedNodes.Count == 0)
                {
                    return;
                }

                ReferenceTreeNode node = tree.SelectedNodes[0] as ReferenceTreeNode;

                if (node == null)
                {
                    return;
                }

                InsertReferenceNameIntoFormula(node.RelativeName);
                
                // Marks Enter as handled so the tree does no further processing of the key after
                // the insert.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Inserts the operator in the button's Tag over the current selection, padding with spaces
        /// only where needed. Example: with "a &lt;" before the caret, pressing "=" gives no
        /// leading space (previous char is '&lt;') and a trailing space, yielding "a &lt;= ";
        /// pressing "&lt;" then "&gt;" yields "&lt;&gt;" because "&lt;" never gets a trailing space
        /// and "&gt;" after '&lt;' gets no leading one.
        /// </summary>
        private void OperatorButton_Click(object sender, System.EventArgs e)
        {
            bool prependSpace = true;
            bool appendSpace = true;

            Infragistics.Win.Misc.UltraButton control = sender as Infragistics.Win.Misc.UltraButton; 			  
            
            string op = control.Tag.ToString();
            
            // Returns '\0' at the start of the text, which keeps the default leading space.
            char lastChar = this.GetLastChar();

            // '<' followed by '=' or '>' and '>' followed by '=' are joined into one two-character
            // operator; an existing space also suppresses the leading pad.
            if (lastChar != '\0')
            {
                if (lastChar == '<')
                {
                    if (op == "=" || op == ">")
                    {
                        prependSpace = false;
                    }
                }
                else if (lastChar == '>')
                {
                    if (op == "=")
                    {
                        prependSpace = false;
                    }
                }
                else if(lastChar == ' ')
                {
                    prependSpace = false;
                }
            }

            char nextChar = this.GetNextChar();

            // "<" and ">" never get a trailing space so a following "=" or ">" can join them;
            // other operators skip it only when a space already follows.
            if (op == "<" || op == ">")
            {
                appendSpace = false;
            }
            else if (nextChar == ' ')
            {
                appendSpace = false;
            }

            string prependString = prependSpace ? " " : string.Empty;
            string appendString = appendSpace ? " " : string.Empty;
            
            // Assigning SelectedText replaces any selection, or inserts at the caret when nothing
            // is selected.
            this.formulaRichTextBox.SelectedText = prependString + op + appendString;

            // Returns focus to the formula box so typing can continue after a button click.
            this.formulaRichTextBox.Focus();
        }

        private void UndoButton_Click(object sender, System.EventArgs e)
        {
            this.formulaRichTextBox.Undo();
            // Refreshes both buttons because one undo step can change both CanUndo and CanRedo.
            this.VerifyButtonEnabledStates();
        }

        private void RedoButton_Click(object sender, System.EventArgs e)
        {
            this.formulaRichTextBox.Redo();
            this.VerifyButtonEnabledStates();
        }

		private void ClearButton_Click(object sender, System.EventArgs e)
		{
			// Clearing raises TextChanged too, so a compile is queued and the dialog becomes
			// dirty.
			this.formulaRichTextBox.Clear();
            this.VerifyButtonEnabledStates();
		}

        private void formulaRichTextBox_TextChanged(object sender, System.EventArgs e)
        {
            // BeginInvoke defers CompileFormula until pending messages are processed, so several
            // text changes in one burst lead to a single compile of the final text.
            if (this.compilePending == false)
            {
                this.compilePending = true;
                this.BeginInvoke(new System.Windows.Forms.MethodInvoker(this.CompileFormula));
            }

            System.Windows.Forms.RichTextBox textBox = sender as System.Windows.Forms.RichTextBox;

            this.UndoButton.Enabled = textBox.CanUndo;
            this.RedoButton.Enabled = textBox.CanRedo;

            // Also raised by the Text assignment in InitializeUI, which is why that method resets
            // isDirty afterwards.
            this.isDirty = true;
        }

        /// <summary>
        /// Wired to both DragEnter and DragOver. Non-text data is refused, drags from either tree
        /// are offered as Copy, and any other text drag, such as one within the box, is offered as
        /// Move.
        /// </summary>
        private void formulaRichTextBox_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {                   
            bool isTextPresent = e.Data.GetDataPresent(System.Windows.Forms.DataFormats.Text);
            if (!isTextPresent)
            {
                e.Effect = System.Windows.Forms.DragDropEffects.None;
                return;
            }

            string operandText = e.Data.GetData(System.Windows.Forms.DataFormats.Text) as string;

            // The helpers are created in InitializeUI, so this relies on Load having run before
            // any drag reaches the box.
            if (this.functionTreeDragHelper.isDragging || this.operandTreeDragHelper.isDragging)
            {
                e.Effect = System.Windows.Forms.DragDropEffects.Copy;
                return;
            }

            e.Effect = System.Windows.Forms.DragDropEffects.Move;
        }

        private void formulaRichTextBox_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {           
            // switch Effect back to Move so post processing works
            e.Effect = System.Windows.Forms.DragDropEffects.Move;

            string operandText = e.Data.GetData(System.Windows.Forms.DataFormats.Text) as string;

            // A function drop ignores the dropped text and inserts the first selected function of
            // the tree, possibly through the argument dialog.
            if (this.functionTreeDragHelper.isDragging)
            {
                // insert text into formula
                e.Effect = System.Windows.Forms.DragDropEffects.None;
                                
                Infragistics.WebUI.CalcEngine.UltraCalcFunction function = GetSelectedFunction();

                if (function == null)
                {
                    return;
                }

                InsertFunction(function);
                
                this.functionTreeDragHelper.isDragging = false;
                
                return;
            }

            // An operand drop uses the dropped text as the reference name and wraps it in
            // brackets.
            if (this.operandTreeDragHelper.isDragging)
            {
                // insert text into formula
                e.Effect = System.Windows.Forms.DragDropEffects.None;

                InsertReferenceNameIntoFormula(operandText);

                // Clears the flag so the next text drag is not mistaken for a tree drag.
                this.operandTreeDragHelper.isDragging = false;

                return;
            }
        }

        /// <summary>
        /// Ctrl+V, Ctrl+C and Ctrl+X are marked handled so the box's built-in handling is skipped;
        /// the toolbar tools carry those shortcuts and ToolClick routes them to Cut, Copy and
        /// Paste. Shift+Insert is sent to Paste directly.
        /// </summary>
        private void formulaRichTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Control)
            {
                if (e.KeyCode == Keys.V || e.KeyCode == Keys.C || e.KeyCode == Keys.X)
                {
                    e.Handled = true;
                }
            }
            if (e.Shift && e.KeyCode == Keys.Insert)
            {
                // Paste inserts only string clipboard data; see Paste.
                this.Paste();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs before the context menu drops down, so Undo, Redo, Cut and Copy show the state of
        /// the box at that moment; Paste is left enabled.
        /// </summary>
        private void ultraToolbarsManager1_BeforeToolDropdown(object sender, Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventArgs e)
        {
            Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager = sender as Infragistics.Win.UltraWinToolbars.UltraToolbarsManager;

            string key = e.Tool.Key;

            if (key == "RichTextBoxMenu")
            {
                toolbarsManager.Tools["Undo"].SharedProps.Enabled = this.formulaRichTextBox.CanUndo;
                toolbarsManager.Tools["Redo"].SharedProps.Enabled = this.formulaRichTextBox.CanRedo;
                toolbarsManager.Tools["Cut"].SharedProps.Enabled = this.formulaRichTextBox.SelectedText.Length > 0;
                toolbarsManager.Tools["Copy"].SharedProps.Enabled = this.formulaRichTextBox.SelectedText.Length > 0;
            }
        }

        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Insert Operand menu tools are recognized by key prefix and carry the reference name
            // in their Tag.
            if (e.Tool.Key.StartsWith("Operand:"))
            {
                InsertReferenceNameIntoFormula(e.Tool.SharedProps.Tag.ToString());
                return;
            }

            if (e.Tool.Key.StartsWith("Function:"))
            {
                // Insert Function menu tools carry the UltraCalcFunction itself in their Tag; the
                // cast throws if the Tag is of another type.
                InsertFunction((Infragistics.WebUI.CalcEngine.UltraCalcFunction)e.Tool.SharedProps.Tag);
                return;
            }

            string key = e.Tool.Key;

            switch (key)
            {
                case "Cut":
                    this.Cut();
                    break;
                case "Copy":
                    this.Copy();
                    break;
                case "Paste":
                    this.Paste();
                    break;
                // Menu Undo and Redo act on the box directly; only the matching button's enabled
                // state is refreshed here.
                case "Undo":
                    this.formulaRichTextBox.Undo();
                    this.UndoButton.Enabled = this.formulaRichTextBox.CanUndo;
                    break;
                case "Redo":
                    this.formulaRichTextBox.Redo();
                    this.RedoButton.Enabled = this.formulaRichTextBox.CanRedo;
                    break;
                default:
                    break;
            }
        }

        private void OKButton_Click(object sender, System.EventArgs e)
        {
            // With a syntax error, a Yes/No/Cancel box asks what to do: Cancel keeps the dialog
            // open, Yes closes with OK and the broken formula, No closes with Cancel.
            if (this.hasSyntaxError)
            {
                // give user warning that if they want to proceed they will have a broken formula
                
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(this, Shared.SR.GetString("FormulaBuilderDialog_SyntaxError_Warning"), Shared.SR.GetString("FormulaBuilderDialog_SyntaxError_Warning_Title"), System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Warning);

                switch (result)
                {
                    case System.Windows.Forms.DialogResult.Cancel:
                        return;

                    case System.Windows.Forms.DialogResult.Yes:
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                        this.Close();
                        break;

                    case System.Windows.Forms.DialogResult.No:
                        this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                        this.Close();
                        break;
                }
            }
            else
            {
                // Without a recorded syntax error, the dialog closes with OK at once.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;            
                this.Close();
            }
        }

        private void QuitButton_Click(object sender, System.EventArgs e)
        {
            // Defaults to No so that, when nothing changed, no prompt is shown and this handler
            // does not close the form itself.
            System.Windows.Forms.DialogResult messageBoxDialogResult = System.Windows.Forms.DialogResult.No;
            if(this.isDirty)
            {
                messageBoxDialogResult = System.Windows.Forms.MessageBox.Show(this, Shared.SR.GetString("FormulaBuilderDialog_ConfirmCancel"), Shared.SR.GetString("FormulaBuilderDialog_Cancel"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
            }

            // Only a Yes answer to the prompt closes the dialog with Cancel here.
            if(messageBoxDialogResult == System.Windows.Forms.DialogResult.Yes)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;            
                this.Close();
            }
        }

        #endregion Event handlers

        /// <summary>
        /// The order matters: the trees must be filled before tree state is restored, the drag
        /// helpers must exist before any drag event, and isDirty is reset after the formula text is
        /// set because that assignment raises TextChanged.
        /// </summary>
        private void InitializeUI()
        {
            this.FunctionNameLabel.Text = string.Empty;
            this.FunctionDescriptionLabel.Text = string.Empty;

            FormulaUITypeEditor.PopulateFunctionsTree(this.functionsTree, this.formulaUITypeEditor.designInfo);

            FormulaUITypeEditor.PopulateFunctionsMenu(this.ultraToolbarsManager1.Tools["Insert Function"] as Infragistics.Win.UltraWinToolbars.PopupMenuTool, formulaUITypeEditor.designInfo);

            FormulaUITypeEditor.PopulateOperandsTree(this.operandsTree, this.formulaUITypeEditor.designInfo, this.formulaUITypeEditor.formulaProvider);

            FormulaUITypeEditor.PopulateOperandsMenu(this.ultraToolbarsManager1.Tools["Insert Operand"] as Infragistics.Win.UltraWinToolbars.PopupMenuTool, formulaUITypeEditor.designInfo, this.formulaUITypeEditor.formulaProvider);

            this.operandTreeDragHelper = new OperandTreeDragHelper(this.operandsTree);

            this.functionTreeDragHelper = new FunctionTreeDragHelper(this.functionsTree);

            // Loading the text raises TextChanged, which also queues the first compile so the
            // status box reflects the starting formula.
            this.formulaRichTextBox.Text = this.formulaProvider.Formula;

            InitializeDialogStrings();

			this.isDirty = false;

			ReStoreTreeSettings();
        }

        /// <summary>
        /// Replaces designer captions with resource strings, covering tooltips, buttons, tab
        /// titles, menu captions, the title and the target panel.
        /// </summary>
        private void InitializeDialogStrings()
        {
            this.toolTip1.SetToolTip(this.OperatorButtonAdd           , Shared.SR.GetString("FormulaBuilderDialog_OperandButton_ToolTip_Add"));
            this.toolTip1.SetToolTip(this.OperatorButtonSubtract      , Shared.SR.GetString("FormulaBuilderDialog_OperandButton_ToolTip_Subtract"));
            this.toolTip1.SetToolTip(this.OperatorButtonMultiply      , Shared.SR.GetString("FormulaBuilderDialog_OperandButton_ToolTip_Multiply"));
            this.toolTip1.SetToolTip(this.OperatorButtonDivide        , Shared.SR.GetString("FormulaBuilderDialog_OperandButton_ToolTip_Divide"));
            this.toolTip1.SetToolTip(this.OperatorButtonExponent      , Shared.SR.GetString("FormulaBuilderDialog_OperandButton_ToolTip_Exponent"));
            this.toolTip1.SetToolTip(this.OperatorButtonPercent       , Shared.SR.GetString("FormulaBuilderDialog_OperandButton_ToolTip_Percent"));
            this.toolTip1.SetToolTip(this.OperatorButtonConcatenate   , Shared.SR.GetString("FormulaBuilderDialog_OperandButton_ToolTip_Concatenate"));
            this.toolTip1.SetToolTip(this.OperatorButtonEquals        , Shared.SR.GetString("FormulaBuilderDialog_OperandButton_ToolTip_Equals"));
            this.toolTip1.SetToolTip(this.OperatorButtonGreaterThan   , Shared.SR.GetString("FormulaBuilderDialog_OperandButton_ToolTip_GreaterThan"));
            this.toolTip1.SetToolTip(this.OperatorButtonLessThan      , Shared.SR.GetString("FormulaBuilderDialog_OperandButton_ToolTip_LessThan"));
            this.toolTip1.SetToolTip(this.OperatorButtonNotEqual      , Shared.SR.GetString("FormulaBuilderDialog_OperandButton_ToolTip_NotEqualTo"));
            this.toolTip1.SetToolTip(this.OperatorButtonOpenParen     , Shared.SR.GetString("FormulaBuilderDialog_OperandButton_ToolTip_OpenParentheses"));
            this.toolTip1.SetToolTip(this.OperatorButtonCloseParen    , Shared.SR.GetString("FormulaBuilderDialog_OperandButton_ToolTip_CloseParentheses"));

            this.RedoButton .Text = Shared.SR.GetString("FormulaBuilderDialog_Redo");
            this.UndoButton .Text = Shared.SR.GetString("FormulaBuilderDialog_Undo");
            this.OKButton   .Text = Shared.SR.GetString("FormulaBuilderDialog_OK");
            this.QuitButton .Text = Shared.SR.GetString("FormulaBuilderDialog_Cancel");
            this.ClearButton.Text = Shared.SR.GetString("FormulaBuilderDialog_Clear");

            this.ultraTabControl1.Tabs["OperandsTab"].Text = Shared.SR.GetString("FormulaBuilderDialog_Tab_Operands");
            this.ultraTabControl1.Tabs["FunctionsTab"].Text = Shared.SR.GetString("FormulaBuilderDialog_Tab_Functions");

            this.ultraToolbarsManager1.Tools["Cut"].SharedProps.Caption = Shared.SR.GetString("FormulaBuilderDialog_Cut");
            this.ultraToolbarsManager1.Tools["Copy"].SharedProps.Caption = Shared.SR.GetString("FormulaBuilderDialog_Copy");
            this.ultraToolbarsManager1.Tools["Paste"].SharedProps.Caption = Shared.SR.GetString("FormulaBuilderDialog_Paste");
            this.ultraToolbarsManager1.Tools["Insert Operand"].SharedProps.Caption = Shared.SR.GetString("FormulaBuilderDialog_InsertOperand");
            this.ultraToolbarsManager1.Tools["Insert Function"].SharedProps.Caption = Shared.SR.GetString("FormulaBuilderDialog_InsertFunction");
            this.ultraToolbarsManager1.Tools["Undo"].SharedProps.Caption = Shared.SR.GetString("FormulaBuilderDialog_Undo");
            this.ultraToolbarsManager1.Tools["Redo"].SharedProps.Caption = Shared.SR.GetString("FormulaBuilderDialog_Redo");

            this.Text = Shared.SR.GetString("FormulaBuilderDialog_Title");

            // The status panel shows the absolute name of the reference the formula is being built
            // for.
            this.ultraStatusBar1.Panels["FormulaTarget"].Text = Shared.SR.GetString("FormulaBuilderDialog_FormulaTargetLabel", this.formulaProvider.Reference.AbsoluteName);
        }

        private void CompileFormula()
        {
            // Cleared first so edits made while this runs can queue another compile.
            this.compilePending = false;

            string strFormula = this.Formula;

            // An empty or all-space formula shows the no-formula message and leaves hasSyntaxError
            // at its earlier value.
            if (strFormula == null || strFormula.Length == 0)
            {
                this.formulaStatusTextBox.Text = Shared.SR.GetString("FormulaBuilderDialog_Compile_Message_NoFormula");
                return;
            } 
                             
            // Compiles against the provider's reference through its CalcManager; the boolean
            // argument's meaning lies in CalcManager and is passed as true.
            Infragistics.WebUI.CalcEngine.IUltraCalcFormula calcFormula = this.formulaProvider.CalcManager.CompileFormula(this.formulaProvider.Reference, strFormula, true);
                        
            this.hasSyntaxError = calcFormula.HasSyntaxError;

            if (calcFormula.HasSyntaxError)
            {
                // The compiler's own syntax error text is shown as is.
                this.formulaStatusTextBox.Text = calcFormula.SyntaxError;
                return;
            }

            this.formulaStatusTextBox.Text = Shared.SR.GetString("FormulaBuilderDialog_Compile_Message_Success");
        }

        /// <summary>
        /// Functions whose MaxArgs is zero are inserted directly as " name() "; others open a modal
        /// FunctionBuilderDialog, and only its OK result inserts the built call text over the
        /// selection.
        /// </summary>
        private void InsertFunction(Infragistics.WebUI.CalcEngine.UltraCalcFunction function)
        {
			if (function.MaxArgs == 0)
			{
				formulaRichTextBox.SelectedText = String.Format(" {0}() ", function.Name);
				return;
			}

            FunctionBuilderDialog dlg = new FunctionBuilderDialog(this, function);

            DialogResult result = dlg.ShowDialog(this);

            if (result == DialogResult.OK)
            {
                formulaRichTextBox.SelectedText = dlg.Function;
            }

            // The argument dialog is disposed whether or not it was accepted.
            dlg.Dispose();
        }

        /// <summary>
        /// Returns the character just before the selection start, or '\0' at the start of the text;
        /// OperatorButton_Click uses it to decide the leading space.
        /// </summary>
        private char GetLastChar()
        {
            string strFormula = NativeWindowMethods.GetText(this.formulaRichTextBox);

            int pos = this.formulaRichTextBox.SelectionStart;

            if (pos == 0)
            {
                return '\0';
            }

            char prevChar = strFormula.Substring(this.formulaRichTextBox.SelectionStart - 1, 1).ToCharArray()[0];

            return prevChar;
        }

        /// <summary>
        /// Returns the character at the selection start, or '\0' when the caret is at the end of
        /// the text; OperatorButton_Click uses it to decide the trailing space.
        /// </summary>
        private char GetNextChar()
        {
            string strFormula = NativeWindowMethods.GetText(this.formulaRichTextBox);

            int pos = this.formulaRichTextBox.SelectionStart;

            if (pos == strFormula.Length)
            {
                return '\0';
            }

            char nextChar = strFormula.Substring(this.formulaRichTextBox.SelectionStart, 1).ToCharArray()[0];

            return nextChar;
        }

        /// <summary>
        /// Returns the UltraCalcFunction in the Tag of the first selected node, or null when
        /// nothing is selected or that node holds no function; shared by Enter and drag-drop.
        /// </summary>
        private Infragistics.WebUI.CalcEngine.UltraCalcFunction GetSelectedFunction()
        {
            Infragistics.Win.UltraWinTree.UltraTree functionsTree = this.functionsTree;

            // Get the function from the first selected node in the functions tree 
            if (functionsTree.SelectedNodes.Count == 0)
            {
                return null;
            }

            Infragistics.Win.UltraWinTree.UltraTreeNode node = functionsTree.SelectedNodes[0];

            return node.Tag as Infragistics.WebUI.CalcEngine.UltraCalcFunction;
        }

        private void InsertReferenceNameIntoFormula(string relativeReferenceName)
        {
            // A name such as Price is inserted as " [Price] ", replacing any selection.
            this.formulaRichTextBox.SelectedText = String.Format(" [{0}] ", relativeReferenceName);
            
            this.formulaRichTextBox.Focus(); 
        }

        /// <summary>
        /// Cutting with nothing selected changes nothing, since Copy skips the clipboard and an
        /// empty selection is replaced by an empty string.
        /// </summary>
        private void Cut()
        {
            this.Copy();
            this.formulaRichTextBox.SelectedText = string.Empty;
        }

        private void Copy()
        {
            // An empty selection leaves the clipboard as it was.
            if (this.formulaRichTextBox.SelectedText.Length > 0)
            {
                System.Windows.Forms.Clipboard.SetDataObject(this.formulaRichTextBox.SelectedText);       
            }
        }

        private void Paste()
        {
            // Non-string clipboard data is ignored, so pasting such data does nothing.
            if (System.Windows.Forms.Clipboard.GetDataObject().GetDataPresent(typeof(string)))
            {
                string text = System.Windows.Forms.Clipboard.GetDataObject().GetData(typeof(string)) as string;

                this.formulaRichTextBox.SelectedText = text;
            }
        }

        // Registry Settings

        private void ApplySettingsFromRegistry()
        {
            Microsoft.Win32.RegistryKey key = null;

            try
            {
                key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(DESIGNER_REG_KEY);

                if (key != null)
                {
                    int x = Convert.ToInt32(key.GetValue("DialogX", this.Left));
                    int y = Convert.ToInt32(key.GetValue("DialogY", this.Top));

                    Point location = new Point(x, y);

                    Screen screen = Screen.FromPoint(location);
                    
                    // If the location isn't on any of the available screens, then just 
                    //   put the dialog at 0, 0 .
                    if (screen.Bounds.Contains(location))
                    {
                        this.Location = location;
                    }
                    else
                    {
                        this.Location = new Point(0, 0);
                    }

                    int width = Convert.ToInt32(key.GetValue("DialogWidth", this.Width));
                    int height = Convert.ToInt32(key.GetValue("DialogHeight", this.Height));

                    this.ClientSize = new Size(width, height);

                    x = Convert.ToInt32(key.GetValue("SplitterMainPosition", this.splitterMain.SplitPosition));

                    this.splitterMain.SplitPosition = x;

                    x = Convert.ToInt32(key.GetValue("SplitterFunctionsPosition", this.splitterFunctions.SplitPosition));
                    
                    this.splitterFunctions.SplitPosition = x;
                }
            }
            finally
            {
                if (key != null)
                {
                    key.Close();
                }
            }
        }

        private void SaveSettingsToRegistry()
        {
            Microsoft.Win32.RegistryKey key = null;

            try
            {
                key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(DESIGNER_REG_KEY);

                if (key != null)
                {
                    key.SetValue("DialogX", this.Location.X);
                    key.SetValue("DialogY", this.Location.Y);
                    
                    key.SetValue("DialogWidth", this.ClientSize.Width);
                    key.SetValue("DialogHeight", this.ClientSize.Height);

                    key.SetValue("SplitterMainPosition", splitterMain.SplitPosition);
                    key.SetValue("SplitterFunctionsPosition", splitterFunctions.SplitPosition);
                }
            }
            finally
            {
                if (key != null)
                {
                    key.Close();
                }
            }
        }

		/// <summary>
		/// The managers are static fields on FormulaUITypeEditor, created on first use, so saved
		/// tree state is shared by every dialog opened from that editor type.
		/// </summary>
		private void StoreTreeSettings()
		{
			if(FormulaUITypeEditor.formulaBuilderFunctionTreeStateManager == null)
			{
				FormulaUITypeEditor.formulaBuilderFunctionTreeStateManager = new TreeStateManager();
			}
			FormulaUITypeEditor.formulaBuilderFunctionTreeStateManager.Store(functionsTree);			

			if(FormulaUITypeEditor.formulaBuilderOperandsTreeStateManager == null)
			{
				FormulaUITypeEditor.formulaBuilderOperandsTreeStateManager = new TreeStateManager();
			}
			FormulaUITypeEditor.formulaBuilderOperandsTreeStateManager.Store(operandsTree);
		}
		/// <summary>
		/// Restores only when a state was saved earlier, so the first dialog opened keeps the trees
		/// as they were filled.
		/// </summary>
		private void ReStoreTreeSettings()
		{
			if(FormulaUITypeEditor.formulaBuilderFunctionTreeStateManager != null)
			{
				FormulaUITypeEditor.formulaBuilderFunctionTreeStateManager.ReStore(functionsTree);						
			}
			if(FormulaUITypeEditor.formulaBuilderOperandsTreeStateManager != null)
			{
				FormulaUITypeEditor.formulaBuilderOperandsTreeStateManager.ReStore(operandsTree);
			}
		}
		
        /// <summary>
        /// Syncs the Undo and Redo buttons with what the rich text box can currently undo or redo.
        /// </summary>
        private void VerifyButtonEnabledStates()
        {
            this.UndoButton.Enabled = this.formulaRichTextBox.CanUndo;
            this.RedoButton.Enabled = this.formulaRichTextBox.CanRedo;            
        }
    }
}
