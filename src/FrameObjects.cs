/*
 * Buttons add a cube, wall, pyramid, sphere or landscape to the software engine's scene, and each
 * click redraws. The sphere and landscape read their sizes from the number fields above their
 * buttons at the moment of the click. Two further fields pass the active object index and the
 * marked point index straight to the engine and redraw on every change.
 */
using System;
using System.Windows.Forms;

namespace _DEditor2
{
    /// <summary>
    /// The left strip's panel Objekte: adds shapes to the scene and chooses the active object and the marked point.
    /// </summary>
    public class FrameObjects : UserControl
    {
        private MainForm parent;
        private GUIUtils gui = new GUIUtils();
        private NumericUpDown NumRadius, NumDetail, NumGrid, NumActObject, NumPoint;

        public FrameObjects(MainForm parent)
        {
            this.parent = parent;
            gui.FitWorkPanel(this);
            BackgroundImageLayout = ImageLayout.Stretch;

            gui.AddButton(this, "Würfel", 10, BtnCube_Click);
            gui.AddButton(this, "Wand", 40, BtnWall_Click);
            gui.AddButton(this, "Pyramide", 70, BtnPyramid_Click);
            // Radius allows 0 to 100 and starts at 5. Detail allows 0 to 64 and starts at 12. Both
            // fields accept values that CreateSphere turns down, as the message in BtnSphere_Click
            // states.
            NumRadius = gui.AddNumber(this, "Radius", 110, 0, 100, 5);
            NumDetail = gui.AddNumber(this, "Detail", 140, 0, 64, 12);
            gui.AddButton(this, "Kugel", 170, BtnSphere_Click);
            // The grid size, 1 to 50 and starting at 3, is passed unchanged to LoadLandscape.
            NumGrid = gui.AddNumber(this, "Rastergröße", 210, 1, 50, 3);
            gui.AddButton(this, "Landschaft", 240, BtnLandscape_Click);
            // The range 0 to 9999 is not tied to how many objects exist, and the index goes to
            // setActObject unchecked.
            NumActObject = gui.AddNumber(this, "Aktives Objekt", 290, 0, 9999, 0);
            NumActObject.ValueChanged += NumActObject_ValueChanged;
            // The marked point index, 0 to 99999, goes to setPointToShow without being checked
            // against the point count.
            NumPoint = gui.AddNumber(this, "Markierter Punkt", 320, 0, 99999, 0);
            NumPoint.ValueChanged += NumPoint_ValueChanged;
        }

        /// <summary>
        /// Each click wraps the engine in a new Primitives, so no Primitives instance is kept
        /// between clicks.
        /// </summary>
        private Primitives Shapes()
        {
            return new Primitives(parent.getEngine());
        }

        private void BtnCube_Click(object sender, EventArgs e)
        {
            Shapes().CreateCube();
            parent.renderScene();
        }

        private void BtnWall_Click(object sender, EventArgs e)
        {
            Shapes().CreateWall();
            parent.renderScene();
        }

        private void BtnPyramid_Click(object sender, EventArgs e)
        {
            Shapes().CreateQuadPyramid();
            parent.renderScene();
        }

        private void BtnSphere_Click(object sender, EventArgs e)
        {
            // The decimal values are cast to int; the fields show no decimal places, so they hold
            // whole numbers. A false result, for example detail 3 or radius 0, only shows the
            // message. The scene is redrawn either way.
            if (!Shapes().CreateSphere(0, 0, 0, (int)NumRadius.Value, (int)NumDetail.Value))
                MessageBox.Show("Kugel nicht erstellt: das Detail muss mindestens 4 und der Radius größer als 0 sein.");
            parent.renderScene();
        }

        private void BtnLandscape_Click(object sender, EventArgs e)
        {
            parent.getEngine().LoadLandscape((int)NumGrid.Value);
            parent.renderScene();
        }

        private void NumActObject_ValueChanged(object sender, EventArgs e)
        {
            parent.getEngine().setActObject((int)NumActObject.Value);
            parent.renderScene();
        }

        private void NumPoint_ValueChanged(object sender, EventArgs e)
        {
            parent.getEngine().setPointToShow((int)NumPoint.Value);
            parent.renderScene();
        }
    }
}
