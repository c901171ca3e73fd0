/*
 * Main window of a 3D editor. It stacks three side frames in MainWorkPanel and, when a left-strip
 * label is clicked, slides the chosen frame in with TimDriveCtrls while the previous one slides
 * out. The constructor creates Ctrls and the frames. Load then creates the software Engine on the
 * forms that Ctrls supplies. InitialTimer fires once afterwards to colour the panel and draw the
 * speed bar. isD3D picks whether rendering and rotation go to En or to d3d. The speed bar sets
 * RotateSpeed, which becomes the rotationTimer interval when Play is pressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace _DEditor2
{
    public partial class MainForm : Form
    {
        private MDIControls Ctrls;
        private Engine En;
        private FrameObjects FrameObj;
        private FrameAnimate FrameAni;
        private FrameTextur FrameTex;
        /// <summary>
        /// Incremented by the slide timer but not read in this class.
        /// </summary>
        private short DriveCounter;
        private D3DEngine d3d;
        /// <summary>
        /// Rotation timer interval in milliseconds once Play is pressed, so a larger value shown as
        /// a percentage means slower rotation.
        /// </summary>
        private int RotateSpeed = 50;
        private GUIUtils gui = new GUIUtils();
        /// <summary>
        /// Both start as fresh controls that are not on the panel, so animateRollout and the slide
        /// tick have a non-null target before the first switch.
        /// </summary>
        private UserControl FocusedCtrl = new UserControl();
        private UserControl LeavedCtrl = new UserControl();

        public MainForm()
        {
            InitializeComponent();

            Ctrls = new MDIControls(this);
            FrameObj = new FrameObjects(this);
            FrameTex = new FrameTextur(this);
            FrameAni = new FrameAnimate(this);
            FrameObj.BringToFront();

            // All three frames sit at the panel origin; which one is visible depends on z-order
            // and on the Left offsets set while sliding.
            FrameObj.Parent = MainWorkPanel;
            FrameTex.Parent = MainWorkPanel;
            FrameAni.Parent = MainWorkPanel;
            FrameObj.Location = new Point(0, 0);
            FrameTex.Location = new Point(0, 0);
            FrameAni.Location = new Point(0, 0);
            gui.ColorControl(FrameObj, Color.White, Color.Gray);
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            FocusedCtrl = FrameObj;
            // Interval is 1 ms, so the tick runs right after loading finishes and then switches
            // the timer off.
            InitialTimer.Enabled = true;
            Ctrls.SetLocation(250);
            
            En = new Engine(Ctrls.GetRealShowForm());
            En.setSideWindow(Ctrls.GetSideShowForm());
            En.setOverWindow(Ctrls.GetOverShowForm());
            En.setShader(0);
        }

        private void animateRollout(UserControl UserCtrl)
        {
            // Clicking the label of the frame already shown does nothing. Otherwise the frame that
            // left on the previous switch is raised first. The new frame is raised last and ends
            // on top, with the frame it replaces below both.
            if (UserCtrl != FocusedCtrl)
            {
                LeavedCtrl.BringToFront();
                LeavedCtrl = FocusedCtrl;
                FocusedCtrl = UserCtrl;
                FocusedCtrl.BringToFront();
                DriveCounter = 0;
                TimDriveCtrls.Enabled = true;
            }
        }

        /// <summary>
        /// Percent is taken directly from the mouse X offset inside the 102 pixel wide label, so
        /// values a little over 100 can occur. It is at least 1, the shortest timer interval.
        /// </summary>
        private void refreshPrgBar(int Percent, bool Focus)
        {
            // Clamped because Timer.Interval rejects values of zero or less, which would throw
            // when Play copies this value.
            this.RotateSpeed = Math.Max(Percent, 1);
            gui.ColorToolStripItem(ToolStrPrgBar, Color.DarkSeaGreen, Color.ForestGreen, this.RotateSpeed, Focus);
            ToolStrPrgBar.Text = System.Convert.ToString(RotateSpeed) + "%";
        }
        
        public Engine getEngine()
        {
            return En;
        }

        public D3DEngine getD3DEngine()
        {
            return d3d;
        }

        public bool isD3D()
        {
            // Any state other than Unchecked, Indeterminate included, selects the D3D engine.
            if (direct3DToolStripMenuItem.CheckState == CheckState.Unchecked)
                return false;
            else
                return true;
        }

        public MDIControls getControls()
        {
            return Ctrls;
        }

        public void renderScene()
        {
            if (isD3D() == true)
                d3d.Render(true);
            else
                En.Render(true);
        }

        private void MainForm_Resize(object sender, EventArgs e)
        {
            // Panel height is the client height less 29 pixels. Ctrls is tested because it is not
            // yet created until the constructor has passed InitializeComponent.
            MainWorkPanel.Height = this.ClientRectangle.Height - 2 - 27;
            if (Ctrls != null)
            {
                Ctrls.SetLocation(250);
            }
        }

        private void MainWorkPanel_SizeChanged(object sender, EventArgs e)
        {
            gui.ColorControl(MainWorkPanel, Color.White, Color.Gray);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitialTimer_Tick(object sender, EventArgs e)
        {
            gui.ColorControl(MainWorkPanel, Color.White, Color.Gray);
            // Draws the bar at the default 50 without focus colouring. It also sets RotateSpeed to
            // 50 again.
            refreshPrgBar(50, false);
            InitialTimer.Enabled = false;
        }

        private void rotationTimer_Tick(object sender, EventArgs e)
        {
            if (isD3D() == false)
            {
                // The software engine spins about Z and the D3D engine about Y, each by 0.1 per
                // tick. Speed therefore depends only on the timer interval.
                En.setAngleZ(En.getAngleZ() + 0.1);
                En.Render(false);
            }
            else
            {
                d3d.setAngleY(d3d.getAngleY() + 0.1f);
                d3d.Render(false);
            }
        }

        private void TimDriveCtrls_Tick(object sender, EventArgs e)
        {
            // Moves 16 px per 10 ms tick. A frame parked at -224 needs 14 ticks (-224 + 14 × 16 =
            // 0). A frame that was never moved starts at 0 and is snapped on the first tick.
            DriveCounter += 14;
            FocusedCtrl.Left += 16;
            LeavedCtrl.Left -= 16;

            if (FocusedCtrl.Left >= 0) {
                TimDriveCtrls.Enabled = false;
                // Snapping corrects any overshoot and parks the leaving frame exactly one panel
                // width to the left.
                FocusedCtrl.Left = 0;
                LeavedCtrl.Left = -224;
            }
        }

        private void ToolStrLabel_MouseEnter(object sender, EventArgs e)
        {
            gui.ColorToolStripItem((ToolStripLabel)sender, Color.White, Color.Silver, Color.Black);
        }

        private void ToolStrLabel_MouseLeave(object sender, EventArgs e)
        {
            ((ToolStripLabel)sender).BackgroundImage = null;
        }

        private void ToolStrObj_Click(object sender, EventArgs e)
        {
            animateRollout(FrameObj);
        }

        private void ToolStrTex_Click(object sender, EventArgs e)
        {
            animateRollout(FrameTex);
        }

        private void ToolStrAni_Click(object sender, EventArgs e)
        {
            animateRollout(FrameAni);
        }

        private void ToolStrPrgBar_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The X offset within the label becomes the speed, and only a left-button press or
                // drag changes it.
                refreshPrgBar(e.X, true);
            }
        }

        private void ToolStrPrgBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                refreshPrgBar(e.X, true);
            }
        }

        private void ToolStrPrgBar_MouseEnter(object sender, EventArgs e)
        {
            // Redraws with the current speed; only the focus colouring changes.
            refreshPrgBar(RotateSpeed, true);
        }

        private void ToolStrPrgBar_MouseLeave(object sender, EventArgs e)
        {
            refreshPrgBar(RotateSpeed, false);
        }

        /// <summary>
        /// The four light buttons move light 0 by one unit along X or Z. They use d3d, so they do
        /// nothing before Direct3D was first switched on.
        /// </summary>
        private void ToolStrRight_Click(object sender, EventArgs e)
        {
            if (d3d == null)
                return;
            // Light 0 is read three times and rebuilt with X raised by one. The scene is then
            // rendered so the change shows at once.
            d3d.setLightPosition(0, new Microsoft.DirectX.Vector3(d3d.getLight(0).XPosition + 1, d3d.getLight(0).YPosition, d3d.getLight(0).ZPosition));
            d3d.Render(false);
        }

        private void ToolStrLeft_Click(object sender, EventArgs e)
        {
            if (d3d == null)
                return;
            d3d.setLightPosition(0, new Microsoft.DirectX.Vector3(d3d.getLight(0).XPosition- 1, d3d.getLight(0).YPosition, d3d.getLight(0).ZPosition));
            d3d.Render(false);
        }

        private void ToolStrBack_Click(object sender, EventArgs e)
        {
            if (d3d == null)
                return;
            // Back raises Z by one and forward lowers it by one.
            d3d.setLightPosition(0, new Microsoft.DirectX.Vector3(d3d.getLight(0).XPosition, d3d.getLight(0).YPosition, d3d.getLight(0).ZPosition + 1));
            d3d.Render(false);
        }

        private void ToolStrFor_Click(object sender, EventArgs e)
        {
            if (d3d == null)
                return;
            d3d.setLightPosition(0, new Microsoft.DirectX.Vector3(d3d.getLight(0).XPosition, d3d.getLight(0).YPosition, d3d.getLight(0).ZPosition - 1));
            d3d.Render(false);
        }

        private void ToolStrPlay_Click(object sender, EventArgs e)
        {
            // The interval is taken only here, so moving the speed bar during rotation has no
            // effect until Play is pressed again.
            rotationTimer.Interval = RotateSpeed;
            rotationTimer.Enabled = true;
        }

        private void ToolStrStop_Click(object sender, EventArgs e)
        {
            rotationTimer.Enabled= false;
        }

        private void ToolStrPrgBar_Click(object sender, EventArgs e)
        {

        }
    }
}
