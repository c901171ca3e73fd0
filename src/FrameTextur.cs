/*
 * Buttons pick a texture file or an ambient, diffuse or specular colour for the material of the
 * active object. The scene is redrawn after each choice that is confirmed with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace _DEditor2
{
    /// <summary>
    /// The left strip's panel Textur: texture file and colours of the active object.
    /// </summary>
    public class FrameTextur : UserControl
    {
        private MainForm parent;
        private GUIUtils gui = new GUIUtils();
        private OpenFileDialog TexDialog = new OpenFileDialog();
        /// <summary>
        /// One dialog of each kind is kept for the panel's lifetime, so each opens again with the
        /// last file or colour chosen.
        /// </summary>
        private ColorDialog ClrDialog = new ColorDialog();

        public FrameTextur(MainForm parent)
        {
            this.parent = parent;
            gui.FitWorkPanel(this);

            TexDialog.Filter = "Bilder|*.bmp;*.jpg;*.jpeg;*.png;*.gif|Alle Dateien|*.*";
            gui.AddButton(this, "Textur...", 10, BtnTexture_Click);
            // Each colour button passes a setter to ChooseColor, which supplies the material and
            // the picked colour; this is how one routine serves all three colours.
            gui.AddButton(this, "Ambient...", 50, delegate { ChooseColor((m, c) => m.setAmbient(c)); });
            gui.AddButton(this, "Diffuse...", 80, delegate { ChooseColor((m, c) => m.setDiffuse(c)); });
            gui.AddButton(this, "Specular...", 110, delegate { ChooseColor((m, c) => m.setSpecular(c)); });
        }

        /// <summary>
        /// The material of the object chosen in the Objekte panel.
        /// </summary>
        private Material ActMaterial()
        {
            Engine en = parent.getEngine();
            // The material is looked up again on every click, so after the active object changes
            // in the Objekte panel, the next choice applies to the new object.
            return en.getObject(en.getActObject()).getMaterial();
        }

        private void BtnTexture_Click(object sender, EventArgs e)
        {
            if (TexDialog.ShowDialog() != DialogResult.OK)
                return;
            // Only the file name is stored in the material; nothing in this handler opens the
            // image.
            ActMaterial().setTexture(TexDialog.FileName);
            parent.renderScene();
        }

        private void ChooseColor(Action<Material, Color> set)
        {
            if (ClrDialog.ShowDialog() != DialogResult.OK)
                return;
            set(ActMaterial(), ClrDialog.Color);
            parent.renderScene();
        }
    }
}
