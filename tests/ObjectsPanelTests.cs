/*
 * Drives the object panel's buttons and number fields, which are reached by name through
 * reflection. Each shape button must append its points, faces and one object. The sphere must
 * refuse a detail below 4 with a message and add nothing. The active object field must move the
 * red outline drawn in the 3D view.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace _DEditor2.Tests
{
    public class ObjectsPanelTests : FormDriver
    {
        private UserControl Panel
        {
            get { return Get<UserControl>(Form, "FrameObj"); }
        }

        private NumericUpDown Number(string field)
        {
            return Get<NumericUpDown>(Panel, field);
        }

        [Fact]
        public void EachShapeButtonAddsItsShapeAndTheViewsShowIt()
        {
            // With detail 4 and grid 1, the table's counts hold: for example, the sphere adds 30
            // points and 24 faces, and the landscape adds 9 points and 8 faces.
            Number("NumDetail").Value = 4;
            Number("NumGrid").Value = 1;
            // button, points, faces added
            object[][] shapes = { new object[] { "Würfel", 8, 12 }, new object[] { "Wand", 4, 2 }, new object[] { "Pyramide", 5, 6 },
                new object[] { "Kugel", 30, 24 }, new object[] { "Landschaft", 9, 8 } };
            foreach (object[] shape in shapes)
            {
                int points = En.getNumPoints(), faces = En.getNumFaces(), objects = En.CountObjects();
                ClickButton(Panel, (string)shape[0]);
                Assert.Equal(new[] { (int)shape[1], (int)shape[2], 1 }, new[] { En.getNumPoints() - points, En.getNumFaces() - faces, En.CountObjects() - objects });
                // Each new object's range starts at the earlier point count and ends one past its
                // last point, for example 8–12 for the wall after the cube.
                Assert.Equal(new[] { points, points + (int)shape[1] }, new[] { En.getObject(objects).getPStart(), En.getObject(objects).getPEnd() });
            }
            foreach (string buffer in new[] { "BackBuffer", "BackBufferSide", "BackBufferOver" })
                Assert.True(Pixels(Get<Bitmap>(En, buffer), NotBlack).Count > 0, buffer);
        }

        [Fact]
        public void KugelWithDetailUnderFourSaysSoAndAddsNoPoints()
        {
            Number("NumDetail").Value = 2;
            // Accept closes the message box, and WithDialogs returns its text as the single entry.
            List<string> said = WithDialogs(() => ClickButton(Panel, "Kugel"), Accept);
            Assert.Contains("Detail muss mindestens 4", said.Single());
            Assert.Equal(0, En.getNumPoints());
            Assert.Equal(0, En.getNumFaces());
        }

        /// <summary>The red pixels of the 3D view.</summary>
        private List<Point> RedOutline()
        {
            return Pixels(Get<Bitmap>(En, "BackBuffer"), Red);
        }

        [Fact]
        public void ActiveObjectFieldMovesTheRedOutlineToThatObject()
        {
            ClickButton(Panel, "Würfel");
            ClickButton(Panel, "Landschaft");
            Number("NumPoint").Value = 1000;
            List<Point> cube = RedOutline();

            Number("NumActObject").Value = 1;

            List<Point> landscape = RedOutline();
            Assert.NotEmpty(cube);
            // At least one landscape outline pixel lies left or right of the cube's outline, so
            // the outline has moved.
            Assert.Contains(landscape, p => p.X < cube.Min(c => c.X) || p.X > cube.Max(c => c.X));
            Number("NumActObject").Value = 2;
            // With the field at 2, no red pixels are drawn at all.
            Assert.Empty(RedOutline());
        }
    }
}
