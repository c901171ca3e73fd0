/*
 * Drives the texture panel of the main form against a cube and an active pyramid. Colour buttons
 * open a colour dialog whose preset colour is accepted or cancelled, and the texture button takes
 * a file picked in a dialog. The tests check that only the active object's material changes and
 * that a texture path survives Save As, New and Open.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace _DEditor2.Tests
{
    public class TexturPanelTests : FormDriver
    {
        private UserControl Panel
        {
            get { return Get<UserControl>(Form, "FrameTex"); }
        }

        /// <summary>A cube and a pyramid, the pyramid chosen as active object in the Objekte panel.</summary>
        private void TwoShapesSecondActive()
        {
            UserControl objects = Get<UserControl>(Form, "FrameObj");
            ClickButton(objects, "Würfel");
            ClickButton(objects, "Pyramide");
            // Index 1 is the pyramid because it was created second, which the later getObject(1)
            // checks rely on.
            Get<NumericUpDown>(objects, "NumActObject").Value = 1;
        }

        private void PickColour(string button, Color colour)
        {
            // The colour is preset before the click, so when Accept answers the dialog the panel
            // receives exactly this colour.
            Get<ColorDialog>(Panel, "ClrDialog").Color = colour;
            WithDialogs(() => ClickButton(Panel, button), Accept);
        }

        [Fact]
        public void ChosenColoursGoToTheActiveObjectOnlyAndFlatshaderShowsIt()
        {
            TwoShapesSecondActive();
            Click("flatshaderToolStripMenuItem");
            Bitmap view = Get<Bitmap>(En, "BackBuffer");

            PickColour("Ambient...", Color.FromArgb(0, 200, 0));
            PickColour("Diffuse...", Color.FromArgb(1, 2, 3));
            PickColour("Specular...", Color.FromArgb(4, 5, 6));
            // Cancelling with white preset must leave the earlier green ambient untouched, as the
            // assertion below shows.
            Get<ColorDialog>(Panel, "ClrDialog").Color = Color.White;
            WithDialogs(() => ClickButton(Panel, "Ambient..."), Cancel);

            Material pyramid = En.getObject(1).getMaterial(), cube = En.getObject(0).getMaterial();
            Assert.Equal(new[] { Color.FromArgb(0, 200, 0), Color.FromArgb(1, 2, 3), Color.FromArgb(4, 5, 6) },
                new[] { pyramid.getAmbient(), pyramid.getDiffuse(), pyramid.getSpecular() });
            // The cube keeps blue ambient, showing the picks reached only the active material.
            Assert.Equal(Color.Blue, cube.getAmbient());
            // Looks for pixels with zero red and blue and some green, as the green ambient would
            // give.
            Assert.NotEmpty(Pixels(view, (place, colour) => colour.R == 0 && colour.B == 0 && colour.G > 0));
        }

        [Fact]
        public void ChosenTextureGoesOnTheActiveMaterialAndSurvivesSaveAndOpen()
        {
            TwoShapesSecondActive();
            string image = Path.Combine(Dir, "holz.png"), scene = Path.Combine(Dir, "szene.3de");
            // A real 4x4 PNG is written so the file dialog has an existing file to choose.
            using (Bitmap texture = new Bitmap(4, 4))
                texture.Save(image, ImageFormat.Png);

            WithDialogs(() => ClickButton(Panel, "Textur..."), ChooseFile(image));
            Assert.Equal(image, En.getObject(1).getMaterial().getTexture());
            Assert.Equal("", En.getObject(0).getMaterial().getTexture());

            WithDialogs(() => Click("MnuFileSaveAs"), ChooseFile(scene));
            // Starting a new scene before Open means the path checked next must come back from the
            // saved file.
            Click("MnuFileNew");
            WithDialogs(() => Click("MnuFileOpen"), ChooseFile(scene));
            Assert.Equal(image, En.getObject(1).getMaterial().getTexture());
        }
    }
}
