/*
 * Checks that the shown main form has its title and exactly its three views as visible MDI
 * children. It then builds a cube, renders, and expects each view to be the form held in the
 * matching field of En, and each of the three back buffers to hold at least one non-black pixel.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace _DEditor2.Tests
{
    public class StartTests : FormDriver
    {
        [Fact]
        public void ShownFormHasItsThreeViewsAsMdiChildrenAndTheEngineDrawsIntoThem()
        {
            MDIControls views = Form.getControls();
            Form[] expected = { views.GetRealShowForm(), views.GetSideShowForm(), views.GetOverShowForm() };
            Assert.Equal("3D Editor.NET 2.0", Form.Text);
            // Array equality compares element by element, so the children must be these three in
            // real, side, over order.
            Assert.Equal(expected, Form.MdiChildren);
            Assert.All(expected, view => Assert.True(view.Visible));

            new Primitives(En).CreateCube();
            Form.renderScene();

            Assert.Same(expected[0], Get<Form>(En, "window"));
            Assert.Same(expected[1], Get<Form>(En, "windowSide"));
            Assert.Same(expected[2], Get<Form>(En, "windowOver"));
            foreach (string buffer in new[] { "BackBuffer", "BackBufferSide", "BackBufferOver" })
                Assert.True(Pixels(Get<Bitmap>(En, buffer), NotBlack).Count > 0, buffer);
        }
    }
}
