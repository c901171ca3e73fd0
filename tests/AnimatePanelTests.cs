/*
 * Checks that the animation panel's angle fields turn the scene of whichever renderer is active.
 * While the software engine draws, setting NumAngleX changes that engine's X angle and its back
 * buffer. Once Direct3D is switched on, a new value goes to the Direct3D engine's angle and world
 * matrix, and the software engine keeps its earlier angle. A second test turns a Gouraud-shaded
 * wall about Z and looks for white pixels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX.Direct3D;
using Xunit;

namespace _DEditor2.Tests
{
    public class AnimatePanelTests : FormDriver
    {
        [Fact]
        public void AngleFieldsTurnTheSceneOfTheActiveRenderer()
        {
            UserControl panel = Get<UserControl>(Form, "FrameAni");
            ClickButton(Get<UserControl>(Form, "FrameObj"), "Würfel");
            // A copy, so the comparison below still sees the frame from before the angle changed,
            // even if the engine redraws into the same bitmap.
            Bitmap before = (Bitmap)Get<Bitmap>(En, "BackBuffer").Clone();

            Get<NumericUpDown>(panel, "NumAngleX").Value = 90;

            // The field takes degrees and the engine holds radians, so 90 must read back as π/2 to
            // nine places.
            Assert.Equal(Math.PI / 2, En.getAngleX(), 9);
            Assert.Equal(0, En.getAngleZ());
            Bitmap after = Get<Bitmap>(En, "BackBuffer");
            Assert.NotEmpty(Pixels(after, (place, colour) => before.GetPixel(place.X, place.Y) != colour));

            Click("direct3DToolStripMenuItem");
            Get<NumericUpDown>(panel, "NumAngleX").Value = -30;

            D3DEngine d3d = Form.getD3DEngine();
            Assert.Equal(-Math.PI / 6, d3d.getAngleX(), 5);
            Assert.Equal(Math.PI / 2, En.getAngleX(), 9);
            Microsoft.DirectX.Matrix world = Get<Device>(d3d, "device").Transform.World;
            // RotationX puts cos in M22 and sin in M23, so −30 degrees gives M22 ≈ 0.866 and M23 =
            // −0.5, and M11 stays 1.
            Assert.Equal(new[] { 1f, (float)Math.Cos(-Math.PI / 6), (float)Math.Sin(-Math.PI / 6) }, new[] { world.M11, world.M22, world.M23 });
        }

        [Fact]
        public void GouraudLightsTheTurnedSceneWithTurnedNormals()
        {
            ClickButton(Get<UserControl>(Form, "FrameObj"), "Wand");
            Click("gouraudPhongToolStripMenuItem");

            // Turned a quarter about Z, the wall faces the eye and the light, and shows their white highlight.
            Get<NumericUpDown>(Get<UserControl>(Form, "FrameAni"), "NumAngleZ").Value = 90;

            Assert.NotEmpty(Pixels(Get<Bitmap>(En, "BackBuffer"), (place, colour) => colour.ToArgb() == Color.White.ToArgb()));
        }
    }
}
