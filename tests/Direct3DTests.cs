/*
 * Drives the Direct3D renderer through the main form and inspects what the device recorded: the
 * vertex stream, draw calls, render states, light 0 and the world transform. Each test adds shapes
 * with the object panel's buttons and switches Direct3D on through its menu item. The device is
 * read from the D3DEngine's private field on every use, because changing the shading mode disposes
 * it and builds a new one.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Xunit;

namespace _DEditor2.Tests
{
    public class Direct3DTests : FormDriver
    {
        /// <summary>
        /// Fetched anew on each access, because a device held across a shading click would be the
        /// disposed one.
        /// </summary>
        private Device Device
        {
            get { return Get<Device>(Form.getD3DEngine(), "device"); }
        }

        private void AddShapes(params string[] buttons)
        {
            foreach (string button in buttons)
                ClickButton(Get<UserControl>(Form, "FrameObj"), button);
        }

        [Fact]
        public void ActiveDrawsEveryObjectFromOneVertexBufferWithItsOwnIndicesAndNormals()
        {
            // The cube's 8 points and the wall's 4 fill one shared buffer of 12 vertices.
            AddShapes("Würfel", "Wand");
            Click("direct3DToolStripMenuItem");

            Assert.True(Form.isD3D());
            CustomVertex.PositionNormalTextured[] vertices = (CustomVertex.PositionNormalTextured[])Device.StreamSource.Data;
            Assert.Equal(12, vertices.Length);
            Assert.Equal(CustomVertex.PositionNormalTextured.Format, Device.StreamSource.Format);
            // Y and Z are swapped on the way into the vertex, so engine point (x, y, z) becomes
            // position (x, z, y).
            for (int i = 0; i < 12; i++)
                Assert.Equal(new[] { En.getPoint(i).getX(), En.getPoint(i).getZ(), En.getPoint(i).getY() },
                    new double[] { vertices[i].Position.X, vertices[i].Position.Y, vertices[i].Position.Z });
            // There is one draw call per object: 12 triangles for the cube and 2 for the wall.
            // Each call spans all 12 vertices of the buffer and differs only in its indices.
            Assert.Equal(new[] { 12, 2 }, Device.DrawCalls.Select(d => d.PrimitiveCount));
            Assert.All(Device.DrawCalls, d => Assert.Equal(12, d.NumVertices));
            // The wall's faces 13 and 12 are (10, 9, 8) and (11, 9, 10).
            Assert.Equal(new[] { 10, 9, 8, 11, 9, 10 }, Device.DrawCalls[1].Indices.Data.Cast<int>());
            // 12 cube triangles × 3 indices each = 36.
            Assert.Equal(36, Device.DrawCalls[0].Indices.Data.Length);
            // The wall lies in the plane x = 0, so its vertices are lit with normals along X alone, and every normal
            // is of unit length, also where faces share the vertex.
            for (int i = 8; i < 12; i++)
                Assert.Equal(new[] { 0f, 0f }, new[] { vertices[i].Normal.Y, vertices[i].Normal.Z });
            Assert.All(vertices, v => Assert.Equal(1, Math.Sqrt(v.Normal.X * v.Normal.X + v.Normal.Y * v.Normal.Y + v.Normal.Z * v.Normal.Z), 5));
        }

        [Fact]
        public void WireframeFlatAndTextureAreOneRadioGroupThatRebuildsTheDevice()
        {
            AddShapes("Würfel", "Pyramide", "Wand");
            // A real 2×2 PNG in the test's temporary folder, so the texture has a file to load.
            string image = Path.Combine(Dir, "stein.png");
            using (Bitmap texture = new Bitmap(2, 2))
                texture.Save(image, ImageFormat.Png);
            // Object 1 is the pyramid, the second shape added.
            En.getObject(1).getMaterial().setTexture(image);
            string[] items = { "d3dWireframeToolStripMenuItem", "gouraudToolStripMenuItem", "textureToolStripMenuItem" };
            Click("direct3DToolStripMenuItem");

            // Each item is chosen at least once and texture twice, each time coming from a
            // different mode.
            foreach (string chosen in new[] { items[1], items[2], items[0], items[2] })
            {
                Device before = Device;
                Click(chosen);
                // Every choice, including a switch back to a mode used before, must replace the
                // device and dispose the old one.
                Assert.NotSame(before, Device);
                Assert.True(before.Disposed);
                Assert.Equal(items.Select(i => i == chosen), items.Select(i => Get<ToolStripMenuItem>(Form, i).Checked));
                // Only wireframe draws with fill mode WireFrame and lighting off; the other two
                // are solid and lit.
                Assert.Equal(chosen == items[0] ? FillMode.WireFrame : FillMode.Solid, Device.RenderState.FillMode);
                Assert.Equal(chosen != items[0], Device.RenderState.Lighting);
                // Only the pyramid names a texture; the wall after it is drawn without.
                Assert.Equal(new[] { null, chosen == items[2] ? image : null, null }, Device.DrawCalls.Select(d => d.Texture == null ? null : d.Texture.FileName));
            }
        }

        [Fact]
        public void LightButtonsMoveLightZeroByOneUnitAlongXAndZ()
        {
            AddShapes("Würfel");
            // Before Direct3D is first switched on, the light buttons and Direct3D's shading items do nothing.
            foreach (string item in new[] { "ToolStrRight", "ToolStrFor", "d3dWireframeToolStripMenuItem", "gouraudToolStripMenuItem", "textureToolStripMenuItem" })
                Click(item);
            Assert.Null(Form.getD3DEngine());
            Click("direct3DToolStripMenuItem");
            Microsoft.DirectX.Direct3D.Light light = Device.Lights[0];

            // button, X and Z of light 0 afterwards; it starts at (10, 0, 0)
            object[][] moves = { new object[] { "ToolStrRight", 11f, 0f }, new object[] { "ToolStrLeft", 10f, 0f },
                new object[] { "ToolStrBack", 10f, 1f }, new object[] { "ToolStrFor", 10f, 0f }, new object[] { "ToolStrFor", 10f, -1f } };
            // Right and Left step X by +1 and −1, and Back and For step Z by +1 and −1, so the
            // table walks (10,0,0) → (11,0,0) → (10,0,0) → (10,0,1) → (10,0,0) → (10,0,−1).
            foreach (object[] move in moves)
            {
                Click((string)move[0]);
                Assert.Equal(new[] { (float)move[1], 0f, (float)move[2] }, new[] { light.XPosition, light.YPosition, light.ZPosition });
            }
        }

        [Fact]
        public void PlayTurnsTheDirect3DSceneAboutYAndCSEngineActiveGoesBack()
        {
            AddShapes("Würfel");
            Click("direct3DToolStripMenuItem");
            D3DEngine d3d = Form.getD3DEngine();

            Click("ToolStrPlay");
            // WaitFor pumps messages for up to five seconds, letting the play timer tick until the
            // Y angle reaches 0.2 radians.
            WaitFor(() => d3d.getAngleY() >= 0.2f);
            Click("ToolStrStop");
            Matrix world = Device.Transform.World;
            // RotationY puts cos in M11 and sin in M31, so the world matrix must be the rotation
            // by exactly the angle the engine stopped at.
            Assert.Equal(new[] { (float)Math.Cos(d3d.getAngleY()), (float)Math.Sin(d3d.getAngleY()) }, new[] { world.M11, world.M31 });
            // While Direct3D is active, play leaves the software engine's Z angle untouched.
            Assert.Equal(0, En.getAngleZ());

            Click("softwareRenderToolStripMenuItem");
            Assert.False(Form.isD3D());
            Assert.False(Get<ToolStripMenuItem>(Form, "direct3DToolStripMenuItem").Checked);
            float angle = d3d.getAngleY();
            // Back on software rendering, play turns the software engine about Z, and the Direct3D
            // scene's Y angle stays where it stopped.
            Click("ToolStrPlay");
            WaitFor(() => En.getAngleZ() >= 0.1);
            Click("ToolStrStop");
            Assert.Equal(angle, d3d.getAngleY());
        }
    }
}
