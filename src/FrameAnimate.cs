/*
 * Three number fields, each running from -360 to 360 degrees and starting at 0, set the X, Y and Z
 * rotation of whichever renderer is active. Every change is converted to radians, passed to that
 * renderer's setter and followed by a redraw of the scene. One handler serves all three fields and
 * tells them apart by the sender.
 */
using System;
using System.Windows.Forms;

namespace _DEditor2
{
    /// <summary>
    /// The left strip's panel Animationen: the rotation of the scene about X, Y and Z.
    /// </summary>
    public class FrameAnimate : UserControl
    {
        private MainForm parent;
        private GUIUtils gui = new GUIUtils();
        private NumericUpDown NumAngleX, NumAngleY, NumAngleZ;

        public FrameAnimate(MainForm parent)
        {
            this.parent = parent;
            gui.FitWorkPanel(this);

            // The fields sit 30 pixels apart, at 10, 40 and 70.
            NumAngleX = gui.AddNumber(this, "Drehung X (Grad)", 10, -360, 360, 0);
            NumAngleY = gui.AddNumber(this, "Drehung Y (Grad)", 40, -360, 360, 0);
            NumAngleZ = gui.AddNumber(this, "Drehung Z (Grad)", 70, -360, 360, 0);
            NumAngleX.ValueChanged += Angle_ValueChanged;
            NumAngleY.ValueChanged += Angle_ValueChanged;
            NumAngleZ.ValueChanged += Angle_ValueChanged;
        }

        /// <summary>
        /// Hands the changed angle, in radians, to the active renderer and draws.
        /// </summary>
        private void Angle_ValueChanged(object sender, EventArgs e)
        {
            // Degrees become radians; for example, 90 gives 90 · π / 180 = π/2, about 1.5708.
            double angle = (double)((NumericUpDown)sender).Value * Math.PI / 180.0;
            // Only the active renderer gets the new angle, so the other keeps the angle it had
            // before. The Direct3D engine takes float and the software engine takes double.
            if (parent.isD3D())
            {
                D3DEngine d3d = parent.getD3DEngine();
                if (sender == NumAngleX) d3d.setAngleX((float)angle);
                if (sender == NumAngleY) d3d.setAngleY((float)angle);
                if (sender == NumAngleZ) d3d.setAngleZ((float)angle);
            }
            else
            {
                Engine en = parent.getEngine();
                if (sender == NumAngleX) en.setAngleX(angle);
                if (sender == NumAngleY) en.setAngleY(angle);
                if (sender == NumAngleZ) en.setAngleZ(angle);
            }
            parent.renderScene();
        }
    }
}
