/*
 * Drives the main form's menus and tool strip, then checks the engine's scene and flags. It covers
 * File New, Save As and Open round trips, reading a text mesh as an added object, the software
 * shader radio group and toggles, play and stop with the speed bar, the sliding side panels, and
 * drawing a marked point. Scene() flattens points, faces and objects with their materials into one
 * string, so two scenes compare with a single assertion. File dialogs and message boxes are
 * answered through WithDialogs, whose list gives dialog titles and message texts in the order they
 * opened.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace _DEditor2.Tests
{
    public class MenuTests : FormDriver
    {
        private const string ReadError = "Read error: unknown file format or version conflict";

        /// <summary>Every point, face and object of the scene, with colours and texture paths, as text.</summary>
        private string Scene()
        {
            StringBuilder text = new StringBuilder();
            for (int i = 0; i < En.getNumPoints(); i++)
                text.AppendFormat("p {0} {1} {2}\n", En.getPoint(i).getX(), En.getPoint(i).getY(), En.getPoint(i).getZ());
            for (int i = 0; i < En.getNumFaces(); i++)
                text.AppendFormat("f {0} {1} {2}\n", En.getFace(i).getA(), En.getFace(i).getB(), En.getFace(i).getC());
            for (int i = 0; i < En.CountObjects(); i++)
            {
                Objects o = En.getObject(i);
                Material m = o.getMaterial();
                // An object line lists its face indices, its point range as start-end, its three
                // material colours as ARGB integers and its texture path.
                text.AppendFormat("o {0} {1}-{2} {3} {4} {5} {6}\n", string.Join(",", o.getFaces().Cast<int>()), o.getPStart(), o.getPEnd(),
                    m.getAmbient().ToArgb(), m.getDiffuse().ToArgb(), m.getSpecular().ToArgb(), m.getTexture());
            }
            return text.ToString();
        }

        [Fact]
        public void NeuEmptiesTheScene()
        {
            new Primitives(En).CreateCube();
            Click("MnuFileNew");
            Assert.Equal(0, En.getNumPoints());
            Assert.Equal(0, En.getNumFaces());
            Assert.Equal(0, En.CountObjects());
        }

        [Fact]
        public void SavedSceneOpensAsTheSameScene()
        {
            new Primitives(En).CreateCube();
            // The landscape becomes object 1. Its material gets an alpha of 128 in the specular
            // colour and a texture path, so the round trip covers every field Scene() prints.
            En.LoadLandscape(1);
            En.getObject(1).setMaterial(new Material(Color.FromArgb(10, 20, 30), Color.Olive, Color.FromArgb(128, 1, 2, 3), "/tmp/gras.png"));
            string saved = Scene();
            string file = Path.Combine(Dir, "szene.3de");

            WithDialogs(() => Click("MnuFileSaveAs"), ChooseFile(file));
            Click("MnuFileNew");
            // WithDialogs also fails if more dialogs open than it has answers, so a good read must
            // show no message box after the Open dialog.
            Assert.Equal(new[] { "Open" }, WithDialogs(() => Click("MnuFileOpen"), ChooseFile(file)));

            Assert.Equal(saved, Scene());
            Assert.Equal(2, En.CountObjects());
        }

        [Fact]
        public void OpenKeepsTheSceneWhenCancelledAndSaysReadErrorForAFileThatIsNot3de()
        {
            string text = Path.Combine(Dir, "mesh.txt");
            // Text in the mesh format, which Open must not accept as a scene file.
            File.WriteAllText(text, "v 0 0 0\nf 0 0 0\n");
            new Primitives(En).CreateCube();
            string cube = Scene();

            Assert.Equal(new[] { "Open" }, WithDialogs(() => Click("MnuFileOpen"), Cancel));
            Assert.Equal(cube, Scene());
            // The read error box follows the file dialog and is closed by Accept. Afterwards the
            // scene and the form must be unchanged.
            Assert.Equal(new[] { "Open", ReadError }, WithDialogs(() => Click("MnuFileOpen"), ChooseFile(text), Accept));
            Assert.Equal(cube, Scene());
            Assert.True(Form.Visible);
        }

        [Fact]
        public void AddObjectReadsATextMeshAndDrawsIt()
        {
            string mesh = Path.Combine(Dir, "tetra.txt");
            // A tetrahedron: four vertices and four faces, with indices counted from 0 within the
            // file.
            File.WriteAllText(mesh, "v 0 0 0\nv 8 0 0\nv 0 8 0\nv 0 0 8\nf 0 1 2\nf 0 2 3\nf 0 3 1\nf 1 3 2\n");
            new Primitives(En).CreateCube();
            string cube = Scene();

            Assert.Equal(new[] { "Open", "Mesh eingelesen" }, WithDialogs(() => Click("MnuAddObj"), ChooseFile(mesh), Accept));
            // A cancelled dialog reads nothing, not even the file chosen last time.
            string loaded = Scene();
            Assert.Equal(new[] { "Open" }, WithDialogs(() => Click("MnuAddObj"), Cancel));
            Assert.Equal(loaded, Scene());

            Assert.Subset(new HashSet<string>(Scene().Split('\n')), new HashSet<string>(cube.Split('\n')));
            // The cube's 8 points plus the tetrahedron's 4 make 12. Point 11 is the file's fourth
            // vertex, (0, 0, 8).
            Assert.Equal(12, En.getNumPoints());
            Assert.Equal(8.0, En.getPoint(11).getZ());
            Objects added = En.getObject(En.CountObjects() - 1);
            // The added object owns points 8 up to 12, where the end is one past its last point.
            Assert.Equal(new[] { 8, 12 }, new[] { added.getPStart(), added.getPEnd() });
            Face last = En.getFace(added.getFace(3));
            // The file's last face, 1 3 2, is shifted by the 8 points before it, giving 9 11 10.
            Assert.Equal(new[] { 9, 11, 10 }, new[] { last.getA(), last.getB(), last.getC() });
            Assert.NotEmpty(Pixels(Get<Bitmap>(En, "BackBufferOver"), NotBlack));
            // A missing file gives false rather than an exception.
            Assert.False(En.LoadMeshFromFile(Path.Combine(Dir, "fehlt.txt")));
        }

        [Fact]
        public void CSEngineShadersAreOneRadioGroupAndAxisAndNormalsToggle()
        {
            string[] items = { "wireframeToolStripMenuItem", "flatshaderToolStripMenuItem", "gouraudPhongToolStripMenuItem" };
            string[] flags = { "wireframe", "flatshader", "phongshader" };
            // Each choice must tick only its own item and set only its own engine flag, and each
            // item is reached from a different one.
            foreach (string chosen in new[] { items[1], items[2], items[0] })
            {
                Click(chosen);
                for (int i = 0; i < 3; i++)
                {
                    Assert.Equal(items[i] == chosen, Get<ToolStripMenuItem>(Form, items[i]).Checked);
                    Assert.Equal(items[i] == chosen, Get<bool>(En, flags[i]));
                }
            }

            // Each toggle is clicked twice, so both the menu tick and the engine flag must follow
            // it on and then off again.
            foreach (string[] toggle in new[] { new[] { "xyzAxisToolStripMenuItem", "showaxis" }, new[] { "faceNormalsToolStripMenuItem", "shownormals" } })
            {
                Click(toggle[0]);
                Assert.True(Get<ToolStripMenuItem>(Form, toggle[0]).Checked);
                Assert.True(Get<bool>(En, toggle[1]));
                Click(toggle[0]);
                Assert.False(Get<ToolStripMenuItem>(Form, toggle[0]).Checked);
                Assert.False(Get<bool>(En, toggle[1]));
            }
        }

        [Fact]
        public void PlayTurnsAboutZAtTheChosenSpeedAndStopHalts()
        {
            new Primitives(En).CreateCube();
            Timer rotation = Get<Timer>(Form, "rotationTimer");
            // Pressed at the bar's left edge or dragged left past it, the slowest speed is 1.
            foreach (int x in new[] { -20, 30 })
            {
                // The handler is private, so it is invoked through reflection with a null sender
                // and a left-button press at the given x and y = 5.
                typeof(MainForm).GetMethod("ToolStrPrgBar_MouseDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(Form, new object[] { null, new MouseEventArgs(MouseButtons.Left, 1, x, 5, 0) });
                Click("ToolStrPlay");
                Assert.True(rotation.Enabled);
            }
            // After the press at 30, the bar reads 30% and the timer interval is 30 ms.
            Assert.Equal("30%", Get<ToolStripItem>(Form, "ToolStrPrgBar").Text);
            Assert.Equal(30, rotation.Interval);
            WaitFor(() => En.getAngleZ() >= 0.2);
            Click("ToolStrStop");
            Assert.False(rotation.Enabled);
            double angle = En.getAngleZ();
            // The angle moves in steps of 0.1 radians, so angle × 10 must be a whole number, for
            // example 0.3 gives 3.
            Assert.Equal(0, angle * 10 - System.Math.Round(angle * 10), 6);
            // Pumping messages after Stop gives any pending tick a chance to run, and the angle
            // must still not change.
            for (int i = 0; i < 20; i++)
                Application.DoEvents();
            Assert.Equal(angle, En.getAngleZ());
        }

        [Fact]
        public void LeftStripLabelsSlideTheirPanelIn()
        {
            Panel work = Get<Panel>(Form, "MainWorkPanel");
            Timer slide = Get<Timer>(Form, "TimDriveCtrls");
            UserControl objects = Get<UserControl>(Form, "FrameObj"), textur = Get<UserControl>(Form, "FrameTex");

            Click("ToolStrTex");
            // The chosen panel comes to the front, at child index 0, at once, before the slide
            // timer finishes.
            Assert.Equal(0, work.Controls.GetChildIndex(textur));
            WaitFor(() => !slide.Enabled);
            // Once the slide timer stops, the object panel that was pushed aside sits at Left
            // −224.
            Assert.Equal(-224, objects.Left);

            Click("ToolStrObj");
            Assert.Equal(0, work.Controls.GetChildIndex(objects));
            // A Left strictly between −224 and 0 shows that the panel slides in over several ticks
            // rather than jumping.
            WaitFor(() => objects.Left > -224 && objects.Left < 0);
            WaitFor(() => !slide.Enabled);
            Assert.Equal(new[] { 0, -224 }, new[] { objects.Left, textur.Left });

            Click("ToolStrAni");
            Assert.Equal(0, work.Controls.GetChildIndex(Get<UserControl>(Form, "FrameAni")));
        }

        [Fact]
        public void MarkedPointOfALaterObjectIsDrawnAtItsOwnFaces()
        {
            Primitives shapes = new Primitives(En);
            shapes.CreateCube();
            shapes.CreateWall();
            En.setActObject(2);
            // Point 9 lies in the wall's range 8–11, after the cube's points 0–7.
            En.setPointToShow(9);
            Form.renderScene();
            // The marked point is looked for as green pixels in the 3D view.
            Assert.NotEmpty(Pixels(Get<Bitmap>(En, "BackBuffer"), (place, colour) => colour.ToArgb() == Color.Green.ToArgb()));
        }
    }
}
