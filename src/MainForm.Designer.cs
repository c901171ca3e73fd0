namespace _DEditor2
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.InitialTimer = new System.Windows.Forms.Timer(this.components);
            this.TopStrip = new System.Windows.Forms.ToolStrip();
            this.ToolStrFile = new System.Windows.Forms.ToolStripDropDownButton();
            this.FileConMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MnuFileNew = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSep3 = new System.Windows.Forms.ToolStripSeparator();
            this.engineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.softwareRenderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wireframeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flatshaderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gouraudPhongToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xyzAxisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.faceNormalsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.d3dEngineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.direct3DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.d3dWireframeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gouraudToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoDepthStencilToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuFileAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuAddObj = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStrSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStrPlay = new System.Windows.Forms.ToolStripButton();
            this.ToolStrStop = new System.Windows.Forms.ToolStripButton();
            this.ToolStrSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStrPrgBar = new System.Windows.Forms.ToolStripLabel();
            this.ToolStrSep5 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStrBack = new System.Windows.Forms.ToolStripButton();
            this.ToolStrFor = new System.Windows.Forms.ToolStripButton();
            this.ToolStrSep4 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStrLeft = new System.Windows.Forms.ToolStripButton();
            this.ToolStrRight = new System.Windows.Forms.ToolStripButton();
            this.LeftStrip = new System.Windows.Forms.ToolStrip();
            this.ToolStrObj = new System.Windows.Forms.ToolStripLabel();
            this.ToolStrSep3 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStrTex = new System.Windows.Forms.ToolStripLabel();
            this.ToolStrSep6 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStrAni = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TimDriveCtrls = new System.Windows.Forms.Timer(this.components);
            this.OpenFileDiag = new System.Windows.Forms.OpenFileDialog();
            this.SaveFileDiag = new System.Windows.Forms.SaveFileDialog();
            this.rotationTimer = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.MainWorkPanel = new System.Windows.Forms.Panel();
            this.TopStrip.SuspendLayout();
            this.FileConMenu.SuspendLayout();
            this.LeftStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // InitialTimer
            // 
            this.InitialTimer.Interval = 1;
            this.InitialTimer.Tick += new System.EventHandler(this.InitialTimer_Tick);
            // 
            // TopStrip
            // 
            this.TopStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TopStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStrFile,
            this.ToolStrSep1,
            this.ToolStrPlay,
            this.ToolStrStop,
            this.ToolStrSep2,
            this.ToolStrPrgBar,
            this.ToolStrSep5,
            this.ToolStrBack,
            this.ToolStrFor,
            this.ToolStrSep4,
            this.ToolStrLeft,
            this.ToolStrRight});
            this.TopStrip.Location = new System.Drawing.Point(0, 0);
            this.TopStrip.Name = "TopStrip";
            this.TopStrip.Size = new System.Drawing.Size(925, 25);
            this.TopStrip.TabIndex = 8;
            this.TopStrip.Text = "toolStrip1";
            // 
            // ToolStrFile
            // 
            this.ToolStrFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ToolStrFile.DropDown = this.FileConMenu;
            this.ToolStrFile.Image = ((System.Drawing.Image)(resources.GetObject("ToolStrFile.Image")));
            this.ToolStrFile.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolStrFile.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ToolStrFile.Name = "ToolStrFile";
            this.ToolStrFile.Size = new System.Drawing.Size(64, 22);
            this.ToolStrFile.Text = "Menü";
            this.ToolStrFile.ToolTipText = "Datei";
            // 
            // FileConMenu
            // 
            this.FileConMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuFileNew,
            this.MnuSep1,
            this.MnuFileSave,
            this.MnuFileSaveAs,
            this.MnuSep2,
            this.MnuFileOpen,
            this.MnuSep3,
            this.engineToolStripMenuItem,
            this.d3dEngineToolStripMenuItem,
            this.MnuFileAdd});
            this.FileConMenu.Name = "FileConMenu";
            this.FileConMenu.OwnerItem = this.ToolStrFile;
            this.FileConMenu.Size = new System.Drawing.Size(174, 176);
            // 
            // MnuFileNew
            // 
            this.MnuFileNew.Name = "MnuFileNew";
            this.MnuFileNew.Size = new System.Drawing.Size(173, 22);
            this.MnuFileNew.Text = "Neu";
            this.MnuFileNew.Click += new System.EventHandler(this.MnuFileNew_Click);
            // 
            // MnuSep1
            // 
            this.MnuSep1.Name = "MnuSep1";
            this.MnuSep1.Size = new System.Drawing.Size(170, 6);
            // 
            // MnuFileSave
            // 
            this.MnuFileSave.Name = "MnuFileSave";
            this.MnuFileSave.Size = new System.Drawing.Size(173, 22);
            this.MnuFileSave.Text = "Speichern";
            // 
            // MnuFileSaveAs
            // 
            this.MnuFileSaveAs.Name = "MnuFileSaveAs";
            this.MnuFileSaveAs.Size = new System.Drawing.Size(173, 22);
            this.MnuFileSaveAs.Text = "Speichern unter...";
            this.MnuFileSaveAs.Click += new System.EventHandler(this.MnuFileSaveAs_Click);
            // 
            // MnuSep2
            // 
            this.MnuSep2.BackColor = System.Drawing.SystemColors.Control;
            this.MnuSep2.Name = "MnuSep2";
            this.MnuSep2.Size = new System.Drawing.Size(170, 6);
            // 
            // MnuFileOpen
            // 
            this.MnuFileOpen.Name = "MnuFileOpen";
            this.MnuFileOpen.Size = new System.Drawing.Size(173, 22);
            this.MnuFileOpen.Text = "Öffnen";
            this.MnuFileOpen.Click += new System.EventHandler(this.MnuFileOpen_Click);
            // 
            // MnuSep3
            // 
            this.MnuSep3.Name = "MnuSep3";
            this.MnuSep3.Size = new System.Drawing.Size(170, 6);
            // 
            // engineToolStripMenuItem
            // 
            this.engineToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.softwareRenderToolStripMenuItem,
            this.wireframeToolStripMenuItem,
            this.flatshaderToolStripMenuItem,
            this.gouraudPhongToolStripMenuItem,
            this.xyzAxisToolStripMenuItem,
            this.faceNormalsToolStripMenuItem});
            this.engineToolStripMenuItem.Name = "engineToolStripMenuItem";
            this.engineToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.engineToolStripMenuItem.Text = "CSEngine";
            // 
            // softwareRenderToolStripMenuItem
            // 
            this.softwareRenderToolStripMenuItem.Checked = true;
            this.softwareRenderToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.softwareRenderToolStripMenuItem.Name = "softwareRenderToolStripMenuItem";
            this.softwareRenderToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.softwareRenderToolStripMenuItem.Text = "Active";
            this.softwareRenderToolStripMenuItem.Click += new System.EventHandler(this.softwareRenderToolStripMenuItem_Click);
            // 
            // wireframeToolStripMenuItem
            // 
            this.wireframeToolStripMenuItem.Checked = true;
            this.wireframeToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.wireframeToolStripMenuItem.Name = "wireframeToolStripMenuItem";
            this.wireframeToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.wireframeToolStripMenuItem.Text = "Wireframe";
            this.wireframeToolStripMenuItem.Click += new System.EventHandler(this.wireframeToolStripMenuItem_Click);
            // 
            // flatshaderToolStripMenuItem
            // 
            this.flatshaderToolStripMenuItem.Name = "flatshaderToolStripMenuItem";
            this.flatshaderToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.flatshaderToolStripMenuItem.Text = "Flatshader";
            this.flatshaderToolStripMenuItem.Click += new System.EventHandler(this.flatshaderToolStripMenuItem_Click);
            // 
            // gouraudPhongToolStripMenuItem
            // 
            this.gouraudPhongToolStripMenuItem.Name = "gouraudPhongToolStripMenuItem";
            this.gouraudPhongToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.gouraudPhongToolStripMenuItem.Text = "Gouraud Phong";
            this.gouraudPhongToolStripMenuItem.Click += new System.EventHandler(this.gouraudPhongToolStripMenuItem_Click);
            // 
            // xyzAxisToolStripMenuItem
            // 
            this.xyzAxisToolStripMenuItem.Name = "xyzAxisToolStripMenuItem";
            this.xyzAxisToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.xyzAxisToolStripMenuItem.Text = "xyz Axis";
            this.xyzAxisToolStripMenuItem.Click += new System.EventHandler(this.xyzAxisToolStripMenuItem_Click);
            // 
            // faceNormalsToolStripMenuItem
            // 
            this.faceNormalsToolStripMenuItem.Name = "faceNormalsToolStripMenuItem";
            this.faceNormalsToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.faceNormalsToolStripMenuItem.Text = "Face Normals";
            this.faceNormalsToolStripMenuItem.Click += new System.EventHandler(this.faceNormalsToolStripMenuItem_Click);
            // 
            // d3dEngineToolStripMenuItem
            // 
            this.d3dEngineToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.direct3DToolStripMenuItem,
            this.d3dWireframeToolStripMenuItem,
            this.gouraudToolStripMenuItem,
            this.textureToolStripMenuItem,
            this.autoDepthStencilToolStripMenuItem});
            this.d3dEngineToolStripMenuItem.Name = "d3dEngineToolStripMenuItem";
            this.d3dEngineToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.d3dEngineToolStripMenuItem.Text = "D3DEngine";
            // 
            // direct3DToolStripMenuItem
            // 
            this.direct3DToolStripMenuItem.Name = "direct3DToolStripMenuItem";
            this.direct3DToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.direct3DToolStripMenuItem.Text = "Active";
            this.direct3DToolStripMenuItem.Click += new System.EventHandler(this.direct3DToolStripMenuItem_Click);
            // 
            // d3dWireframeToolStripMenuItem
            // 
            this.d3dWireframeToolStripMenuItem.Checked = true;
            this.d3dWireframeToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.d3dWireframeToolStripMenuItem.Name = "d3dWireframeToolStripMenuItem";
            this.d3dWireframeToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.d3dWireframeToolStripMenuItem.Text = "Wireframe";
            this.d3dWireframeToolStripMenuItem.Click += new System.EventHandler(this.d3dWireframeToolStripMenuItem_Click);
            // 
            // gouraudToolStripMenuItem
            // 
            this.gouraudToolStripMenuItem.Name = "gouraudToolStripMenuItem";
            this.gouraudToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.gouraudToolStripMenuItem.Text = "flat";
            this.gouraudToolStripMenuItem.Click += new System.EventHandler(this.gouraudToolStripMenuItem_Click);
            // 
            // textureToolStripMenuItem
            // 
            this.textureToolStripMenuItem.Name = "textureToolStripMenuItem";
            this.textureToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.textureToolStripMenuItem.Text = "Texture";
            this.textureToolStripMenuItem.Click += new System.EventHandler(this.textureToolStripMenuItem_Click);
            // 
            // autoDepthStencilToolStripMenuItem
            // 
            this.autoDepthStencilToolStripMenuItem.Name = "autoDepthStencilToolStripMenuItem";
            this.autoDepthStencilToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.autoDepthStencilToolStripMenuItem.Text = "AutoDepthStencil";
            // 
            // MnuFileAdd
            // 
            this.MnuFileAdd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuAddObj});
            this.MnuFileAdd.Name = "MnuFileAdd";
            this.MnuFileAdd.Size = new System.Drawing.Size(173, 22);
            this.MnuFileAdd.Text = "Hinzufügen";
            // 
            // MnuAddObj
            // 
            this.MnuAddObj.Name = "MnuAddObj";
            this.MnuAddObj.Size = new System.Drawing.Size(129, 22);
            this.MnuAddObj.Text = "Objekt...";
            this.MnuAddObj.Click += new System.EventHandler(this.LoadMesh);
            // 
            // ToolStrSep1
            // 
            this.ToolStrSep1.Name = "ToolStrSep1";
            this.ToolStrSep1.Size = new System.Drawing.Size(6, 25);
            // 
            // ToolStrPlay
            // 
            this.ToolStrPlay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStrPlay.Image = ((System.Drawing.Image)(resources.GetObject("ToolStrPlay.Image")));
            this.ToolStrPlay.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolStrPlay.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ToolStrPlay.Name = "ToolStrPlay";
            this.ToolStrPlay.Size = new System.Drawing.Size(23, 22);
            this.ToolStrPlay.Text = "fg";
            this.ToolStrPlay.ToolTipText = "Rotierung starten";
            this.ToolStrPlay.Click += new System.EventHandler(this.ToolStrPlay_Click);
            // 
            // ToolStrStop
            // 
            this.ToolStrStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStrStop.Image = ((System.Drawing.Image)(resources.GetObject("ToolStrStop.Image")));
            this.ToolStrStop.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolStrStop.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ToolStrStop.Name = "ToolStrStop";
            this.ToolStrStop.Size = new System.Drawing.Size(23, 22);
            this.ToolStrStop.Text = "toolStripButton2";
            this.ToolStrStop.ToolTipText = "Rotierung stoppen";
            this.ToolStrStop.Click += new System.EventHandler(this.ToolStrStop_Click);
            // 
            // ToolStrSep2
            // 
            this.ToolStrSep2.Name = "ToolStrSep2";
            this.ToolStrSep2.Size = new System.Drawing.Size(6, 25);
            // 
            // ToolStrPrgBar
            // 
            this.ToolStrPrgBar.AutoSize = false;
            this.ToolStrPrgBar.BackColor = System.Drawing.Color.Transparent;
            this.ToolStrPrgBar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ToolStrPrgBar.Image = ((System.Drawing.Image)(resources.GetObject("ToolStrPrgBar.Image")));
            this.ToolStrPrgBar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolStrPrgBar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStrPrgBar.Name = "ToolStrPrgBar";
            this.ToolStrPrgBar.Size = new System.Drawing.Size(102, 16);
            this.ToolStrPrgBar.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.ToolStrPrgBar.ToolTipText = "Rotationsgeschwindigkeit";
            this.ToolStrPrgBar.MouseEnter += new System.EventHandler(this.ToolStrPrgBar_MouseEnter);
            this.ToolStrPrgBar.MouseLeave += new System.EventHandler(this.ToolStrPrgBar_MouseLeave);
            this.ToolStrPrgBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ToolStrPrgBar_MouseMove);
            this.ToolStrPrgBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ToolStrPrgBar_MouseDown);
            this.ToolStrPrgBar.Click += new System.EventHandler(this.ToolStrPrgBar_Click);
            // 
            // ToolStrSep5
            // 
            this.ToolStrSep5.Name = "ToolStrSep5";
            this.ToolStrSep5.Size = new System.Drawing.Size(6, 25);
            // 
            // ToolStrBack
            // 
            this.ToolStrBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStrBack.Image = ((System.Drawing.Image)(resources.GetObject("ToolStrBack.Image")));
            this.ToolStrBack.ImageTransparentColor = System.Drawing.Color.Black;
            this.ToolStrBack.Name = "ToolStrBack";
            this.ToolStrBack.Size = new System.Drawing.Size(23, 22);
            this.ToolStrBack.Text = "toolStripButton1";
            this.ToolStrBack.ToolTipText = "Ansicht nach hinten verschieben";
            this.ToolStrBack.Click += new System.EventHandler(this.ToolStrBack_Click);
            // 
            // ToolStrFor
            // 
            this.ToolStrFor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStrFor.Image = ((System.Drawing.Image)(resources.GetObject("ToolStrFor.Image")));
            this.ToolStrFor.ImageTransparentColor = System.Drawing.Color.Black;
            this.ToolStrFor.Name = "ToolStrFor";
            this.ToolStrFor.Size = new System.Drawing.Size(23, 22);
            this.ToolStrFor.Text = "toolStripButton2";
            this.ToolStrFor.ToolTipText = "Ansicht nach vorne verschieben";
            this.ToolStrFor.Click += new System.EventHandler(this.ToolStrFor_Click);
            // 
            // ToolStrSep4
            // 
            this.ToolStrSep4.Name = "ToolStrSep4";
            this.ToolStrSep4.Size = new System.Drawing.Size(6, 25);
            // 
            // ToolStrLeft
            // 
            this.ToolStrLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStrLeft.Image = ((System.Drawing.Image)(resources.GetObject("ToolStrLeft.Image")));
            this.ToolStrLeft.ImageTransparentColor = System.Drawing.Color.Black;
            this.ToolStrLeft.Name = "ToolStrLeft";
            this.ToolStrLeft.Size = new System.Drawing.Size(23, 22);
            this.ToolStrLeft.Text = "toolStripButton3";
            this.ToolStrLeft.ToolTipText = "Ansicht nach links drehen";
            this.ToolStrLeft.Click += new System.EventHandler(this.ToolStrLeft_Click);
            // 
            // ToolStrRight
            // 
            this.ToolStrRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStrRight.Image = ((System.Drawing.Image)(resources.GetObject("ToolStrRight.Image")));
            this.ToolStrRight.ImageTransparentColor = System.Drawing.Color.Black;
            this.ToolStrRight.Name = "ToolStrRight";
            this.ToolStrRight.Size = new System.Drawing.Size(23, 22);
            this.ToolStrRight.Text = "toolStripButton4";
            this.ToolStrRight.ToolTipText = "Ansicht nach rechts drehen";
            this.ToolStrRight.Click += new System.EventHandler(this.ToolStrRight_Click);
            // 
            // LeftStrip
            // 
            this.LeftStrip.BackColor = System.Drawing.Color.White;
            this.LeftStrip.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.LeftStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStrObj,
            this.ToolStrSep3,
            this.ToolStrTex,
            this.ToolStrSep6,
            this.ToolStrAni,
            this.toolStripSeparator1});
            this.LeftStrip.Location = new System.Drawing.Point(0, 25);
            this.LeftStrip.Name = "LeftStrip";
            this.LeftStrip.Size = new System.Drawing.Size(27, 394);
            this.LeftStrip.TabIndex = 9;
            this.LeftStrip.Text = "toolStrip2";
            // 
            // ToolStrObj
            // 
            this.ToolStrObj.BackColor = System.Drawing.Color.Transparent;
            this.ToolStrObj.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ToolStrObj.Font = new System.Drawing.Font("Palatino Linotype", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolStrObj.ForeColor = System.Drawing.Color.Black;
            this.ToolStrObj.Image = ((System.Drawing.Image)(resources.GetObject("ToolStrObj.Image")));
            this.ToolStrObj.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolStrObj.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ToolStrObj.Name = "ToolStrObj";
            this.ToolStrObj.Size = new System.Drawing.Size(24, 107);
            this.ToolStrObj.Text = "Objekte";
            this.ToolStrObj.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.ToolStrObj.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical270;
            this.ToolStrObj.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolStrObj.MouseEnter += new System.EventHandler(this.ToolStrLabel_MouseEnter);
            this.ToolStrObj.MouseLeave += new System.EventHandler(this.ToolStrLabel_MouseLeave);
            this.ToolStrObj.Click += new System.EventHandler(this.ToolStrObj_Click);
            // 
            // ToolStrSep3
            // 
            this.ToolStrSep3.Name = "ToolStrSep3";
            this.ToolStrSep3.Size = new System.Drawing.Size(24, 6);
            // 
            // ToolStrTex
            // 
            this.ToolStrTex.BackColor = System.Drawing.Color.Transparent;
            this.ToolStrTex.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ToolStrTex.Font = new System.Drawing.Font("Palatino Linotype", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolStrTex.ForeColor = System.Drawing.Color.Black;
            this.ToolStrTex.Image = ((System.Drawing.Image)(resources.GetObject("ToolStrTex.Image")));
            this.ToolStrTex.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolStrTex.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ToolStrTex.Name = "ToolStrTex";
            this.ToolStrTex.Size = new System.Drawing.Size(24, 94);
            this.ToolStrTex.Text = "Textur";
            this.ToolStrTex.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.ToolStrTex.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical270;
            this.ToolStrTex.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolStrTex.MouseEnter += new System.EventHandler(this.ToolStrLabel_MouseEnter);
            this.ToolStrTex.MouseLeave += new System.EventHandler(this.ToolStrLabel_MouseLeave);
            this.ToolStrTex.Click += new System.EventHandler(this.ToolStrTex_Click);
            // 
            // ToolStrSep6
            // 
            this.ToolStrSep6.Name = "ToolStrSep6";
            this.ToolStrSep6.Size = new System.Drawing.Size(24, 6);
            // 
            // ToolStrAni
            // 
            this.ToolStrAni.BackColor = System.Drawing.Color.Transparent;
            this.ToolStrAni.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ToolStrAni.Font = new System.Drawing.Font("Palatino Linotype", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolStrAni.ForeColor = System.Drawing.Color.Black;
            this.ToolStrAni.Image = ((System.Drawing.Image)(resources.GetObject("ToolStrAni.Image")));
            this.ToolStrAni.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ToolStrAni.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolStrAni.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ToolStrAni.Name = "ToolStrAni";
            this.ToolStrAni.Size = new System.Drawing.Size(24, 153);
            this.ToolStrAni.Text = "Animationen";
            this.ToolStrAni.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.ToolStrAni.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical270;
            this.ToolStrAni.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolStrAni.MouseEnter += new System.EventHandler(this.ToolStrLabel_MouseEnter);
            this.ToolStrAni.MouseLeave += new System.EventHandler(this.ToolStrLabel_MouseLeave);
            this.ToolStrAni.Click += new System.EventHandler(this.ToolStrAni_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(24, 6);
            // 
            // TimDriveCtrls
            // 
            this.TimDriveCtrls.Interval = 10;
            this.TimDriveCtrls.Tick += new System.EventHandler(this.TimDriveCtrls_Tick);
            // 
            // OpenFileDiag
            // 
            this.OpenFileDiag.FileName = "openFileDialog1";
            this.OpenFileDiag.Filter = "3D Net Mesh File|*.3de";
            // 
            // SaveFileDiag
            // 
            this.SaveFileDiag.DefaultExt = "3de";
            this.SaveFileDiag.FileName = "projekt1";
            this.SaveFileDiag.Filter = "3D Net Mesh File|*.3de";
            // 
            // rotationTimer
            // 
            this.rotationTimer.Tick += new System.EventHandler(this.rotationTimer_Tick);
            // 
            // MainWorkPanel
            // 
            this.MainWorkPanel.BackColor = System.Drawing.Color.White;
            this.MainWorkPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.MainWorkPanel.Location = new System.Drawing.Point(30, 25);
            this.MainWorkPanel.Name = "MainWorkPanel";
            this.MainWorkPanel.Size = new System.Drawing.Size(224, 387);
            this.MainWorkPanel.TabIndex = 11;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(925, 419);
            this.Controls.Add(this.MainWorkPanel);
            this.Controls.Add(this.LeftStrip);
            this.Controls.Add(this.TopStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Location = new System.Drawing.Point(0, 1);
            this.Name = "MainForm";
            this.Text = "3D Editor.NET 2.0";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.TopStrip.ResumeLayout(false);
            this.TopStrip.PerformLayout();
            this.FileConMenu.ResumeLayout(false);
            this.LeftStrip.ResumeLayout(false);
            this.LeftStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Timer InitialTimer;
        private System.Windows.Forms.ToolStrip TopStrip;
        private System.Windows.Forms.ToolStripButton ToolStrPlay;
        private System.Windows.Forms.ToolStrip LeftStrip;
        private System.Windows.Forms.ToolStripSeparator ToolStrSep1;
        private System.Windows.Forms.ToolStripLabel ToolStrObj;
        private System.Windows.Forms.Timer TimDriveCtrls;
        private System.Windows.Forms.ContextMenuStrip FileConMenu;
        private System.Windows.Forms.ToolStripMenuItem MnuFileNew;
        private System.Windows.Forms.ToolStripSeparator MnuSep1;
        private System.Windows.Forms.ToolStripMenuItem MnuFileSave;
        private System.Windows.Forms.ToolStripMenuItem MnuFileSaveAs;
        private System.Windows.Forms.ToolStripSeparator MnuSep2;
        private System.Windows.Forms.ToolStripMenuItem MnuFileOpen;
        private System.Windows.Forms.ToolStripSeparator MnuSep3;
        private System.Windows.Forms.ToolStripMenuItem MnuFileAdd;
        private System.Windows.Forms.ToolStripMenuItem MnuAddObj;
        private System.Windows.Forms.ToolStripButton ToolStrStop;
        private System.Windows.Forms.ToolStripDropDownButton ToolStrFile;
        private System.Windows.Forms.ToolStripSeparator ToolStrSep5;
        private System.Windows.Forms.ToolStripButton ToolStrBack;
        private System.Windows.Forms.ToolStripButton ToolStrFor;
        private System.Windows.Forms.ToolStripButton ToolStrLeft;
        private System.Windows.Forms.ToolStripButton ToolStrRight;
        private System.Windows.Forms.ToolStripSeparator ToolStrSep4;
        private System.Windows.Forms.ToolStripSeparator ToolStrSep3;
        private System.Windows.Forms.ToolStripLabel ToolStrTex;
        private System.Windows.Forms.ToolStripLabel ToolStrPrgBar;
        private System.Windows.Forms.ToolStripSeparator ToolStrSep2;
        private System.Windows.Forms.ToolStripSeparator ToolStrSep6;
        private System.Windows.Forms.OpenFileDialog OpenFileDiag;
        private System.Windows.Forms.SaveFileDialog SaveFileDiag;
        private System.Windows.Forms.ToolStripLabel ToolStrAni;
        private System.Windows.Forms.Timer rotationTimer;
        private System.Windows.Forms.ToolStripMenuItem engineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem flatshaderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wireframeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem xyzAxisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem faceNormalsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gouraudPhongToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem d3dEngineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem direct3DToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem softwareRenderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem d3dWireframeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gouraudToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autoDepthStencilToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem textureToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Panel MainWorkPanel;
    }
}
