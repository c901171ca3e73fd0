/*
 * Menu handlers of the main form use the software engine En to load meshes, choose among shaders 0
 * (wireframe), 1 (flat) and 2 (Gouraud/Phong), and toggle axes and face normals. They also switch
 * to Direct3D and pick its fill mode. Each handler keeps its menu group's check marks in step by
 * hand. The .3de file is a BinaryWriter stream: a point count followed by x, y and z doubles, then
 * a face count followed by three int indices per face. Then comes an object count, and for each
 * object its face count and face indices, PStart, PEnd, ambient, diffuse and specular ARGB ints,
 * and a texture string.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace _DEditor2
{
    partial class MainForm
    {
        private void LoadMesh(object sender, System.EventArgs e)
        {
            // A cancelled dialog reads nothing, not even the file chosen last time.
            if (OpenFileDiag.ShowDialog() == DialogResult.OK && En.LoadMeshFromFile(OpenFileDiag.FileName) == true)
            {
                MessageBox.Show("Mesh eingelesen");
            }

            // The views are drawn again whether or not a mesh was read.
            En.Render(true);
        }

        private void flatshaderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            wireframeToolStripMenuItem.CheckState = CheckState.Unchecked;
            flatshaderToolStripMenuItem.CheckState = CheckState.Checked;
            gouraudPhongToolStripMenuItem.CheckState = CheckState.Unchecked;
            // Shader 1 is flat; wireframe uses 0 and Gouraud/Phong uses 2.
            En.setShader(1);
            En.Render(false);
        }

        private void wireframeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            wireframeToolStripMenuItem.CheckState = CheckState.Checked;
            flatshaderToolStripMenuItem.CheckState = CheckState.Unchecked;
            gouraudPhongToolStripMenuItem.CheckState = CheckState.Unchecked;
            En.setShader(0);
            En.Render(false);
        }

        private void xyzAxisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The check mark and the value passed to showAxis always change together, so the mark
            // shows whether axes are drawn.
            if (xyzAxisToolStripMenuItem.CheckState == CheckState.Checked)
            {
                xyzAxisToolStripMenuItem.CheckState = CheckState.Unchecked;
                En.showAxis(false);
                En.Render(false);
            }
            else
            {
                xyzAxisToolStripMenuItem.CheckState = CheckState.Checked;
                En.showAxis(true);
                En.Render(false);
            }
        }

        private void faceNormalsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This works like the axis toggle: the check mark mirrors the value given to
            // showNormal.
            if (faceNormalsToolStripMenuItem.CheckState == CheckState.Checked)
            {
                faceNormalsToolStripMenuItem.CheckState = CheckState.Unchecked;
                En.showNormal(false);
                En.Render(false);
            }
            else
            {
                faceNormalsToolStripMenuItem.CheckState = CheckState.Checked;
                En.showNormal(true);
                En.Render(false);
            }
        }

        private void direct3DToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (direct3DToolStripMenuItem.CheckState == CheckState.Unchecked)
            {
                direct3DToolStripMenuItem.CheckState = CheckState.Checked;
                softwareRenderToolStripMenuItem.CheckState = CheckState.Unchecked;
                // Each switch from unchecked builds a new D3DEngine on the 3D view form, which
                // replaces the one held before.
                d3d = new D3DEngine(Ctrls.GetRealShowForm(), this);
            }
        }

        private void softwareRenderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Switching back unchecks Direct3D and redraws with En, but d3d stays set, so the
            // Direct3D fill items keep working.
            if (softwareRenderToolStripMenuItem.CheckState == CheckState.Unchecked)
            {
                direct3DToolStripMenuItem.CheckState = CheckState.Unchecked;
                softwareRenderToolStripMenuItem.CheckState = CheckState.Checked;
                En.Render(false);
            }   
        }

        /// <summary>
        /// Wireframe, flat and Texture form the Direct3D radio group. Clicking the item that is
        /// already checked, or any of them before Direct3D was first switched on, does nothing.
        /// </summary>
        private void d3dWireframeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (d3d != null && d3dWireframeToolStripMenuItem.CheckState == CheckState.Unchecked)
            {
                d3d.setWireframe(true);
                d3dWireframeToolStripMenuItem.CheckState = CheckState.Checked;
                gouraudToolStripMenuItem.CheckState = CheckState.Unchecked;
                textureToolStripMenuItem.CheckState = CheckState.Unchecked;
                d3d.update3DWindow();
            }
        }

        private void gouraudToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (d3d != null && gouraudToolStripMenuItem.CheckState == CheckState.Unchecked)
            {
                d3d.setWireframe(false);
                gouraudToolStripMenuItem.CheckState = CheckState.Checked;
                d3dWireframeToolStripMenuItem.CheckState = CheckState.Unchecked;
                textureToolStripMenuItem.CheckState = CheckState.Unchecked;
                d3d.update3DWindow();
            }
        }

        private void gouraudPhongToolStripMenuItem_Click(object sender, EventArgs e)
        {
            wireframeToolStripMenuItem.CheckState = CheckState.Unchecked;
            flatshaderToolStripMenuItem.CheckState = CheckState.Unchecked;
            gouraudPhongToolStripMenuItem.CheckState = CheckState.Checked;
            En.setShader(2);
            En.Render(false);
        }

        /// <summary>
        /// Reads the .3de layout, which must match MnuFileSaveAs field for field.
        /// </summary>
        private void MnuFileOpen_Click(object sender, EventArgs e)
        {
            if (OpenFileDiag.ShowDialog() != DialogResult.OK)
            {
                // Nothing is read, and the views, which the dialog may have covered, are drawn again.
                renderScene();
                return;
            }
            // The scene is kept aside, so that a file that cannot be read leaves it as it was.
            ArrayList points = (ArrayList)En.getPointList().Clone(), faces = (ArrayList)En.getFaceList().Clone(), objects = (ArrayList)En.getObjectList().Clone();
            En.ResetEngine();
            BinaryReader BinIn = null;
            try
            {
                // A missing or locked file throws here, and the catch below puts the old scene
                // back.
                FileStream FSIN = new FileStream(OpenFileDiag.FileName, FileMode.Open, FileAccess.Read);
                BinIn = new BinaryReader(FSIN);
                // Counts are Int32. For example, 2 points and 1 face take 4 + 2·24 + 4 + 12 = 68
                // bytes before the object count.
                Int32 Count = BinIn.ReadInt32();
                for (int i = 0; i < Count; i++)
                {
                    // Index i addresses the point just added only because the list was emptied
                    // before reading; the same holds for faces and objects below.
                    En.addPoint(new Pnt(0.0, 0.0, 0.0));
                    En.getPoint(i).setX(BinIn.ReadDouble());
                    En.getPoint(i).setY(BinIn.ReadDouble());
                    En.getPoint(i).setZ(BinIn.ReadDouble());
                }

                Count = BinIn.ReadInt32();
                for (int i = 0; i < Count; i++)
                {
                    En.addFace(new Face(0, 0, 0));
                    // Face indices are read as given and are not checked against the number of
                    // points.
                    En.getFace(i).setA(BinIn.ReadInt32());
                    En.getFace(i).setB(BinIn.ReadInt32());
                    En.getFace(i).setC(BinIn.ReadInt32());
                }

                Count = BinIn.ReadInt32();
                for (int i = 0; i < Count; i++)
                {
                    En.createNewObject();
                    Int32 FaceCounter = BinIn.ReadInt32();
                    for (int j = 0; j < FaceCounter; j++)
                    {
                        // An object's faces are indices into the face list.
                        En.getObject(i).getFaces().Add(BinIn.ReadInt32());
                    }

                    En.getObject(i).setPStart(BinIn.ReadInt32());
                    En.getObject(i).setPEnd(BinIn.ReadInt32());
                    // The colours come in the same order SaveAs writes them: ambient, diffuse,
                    // specular.
                    En.getObject(i).setMaterial(
                        new Material(System.Drawing.Color.FromArgb(BinIn.ReadInt32()),
                        System.Drawing.Color.FromArgb(BinIn.ReadInt32()),
                        System.Drawing.Color.FromArgb(BinIn.ReadInt32())));
                    // ReadString reads the length-prefixed string that BinaryWriter.Write(string)
                    // produces.
                    En.getObject(i).getMaterial().setTexture(BinIn.ReadString());
                }
                BinIn.Close();
                FSIN.Close();
            }
            catch (Exception)
            {
                // Any failure lands here, including a file that ends early (EndOfStreamException).
                // The partly read scene is dropped and the cloned lists are added back.
                MessageBox.Show("Read error: unknown file format or version conflict");
                En.ResetEngine();
                En.getPointList().AddRange(points);
                En.getFaceList().AddRange(faces);
                En.getObjectList().AddRange(objects);
            }
            finally
            {
                // BinIn is null when the file could not be opened. Closing a reader that is
                // already closed does no harm.
                if (BinIn != null)
                    BinIn.Close();
            }
            // Both outcomes, success and failure, end with a redraw.
            renderScene();
        }

        private void MnuFileNew_Click(object sender, EventArgs e)
        {
            En.ResetEngine();
        }

        private void MnuFileSaveAs_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            // FileMode.Create replaces an existing file of that name.
            FileStream fsOut = new FileStream(saveFileDialog1.FileName, FileMode.Create);
            BinaryWriter BinOut = new BinaryWriter(fsOut);
            // Closed in finally, so that a failed write does not leave the file open.
            try
            {
                BinOut.Write(En.getNumPoints());
                for (int i = 0; i < En.getNumPoints(); i++)
                {
                    // Each coordinate is an 8-byte double, so a point takes 24 bytes.
                    BinOut.Write(En.getPoint(i).getX());
                    BinOut.Write(En.getPoint(i).getY());
                    BinOut.Write(En.getPoint(i).getZ());
                }

                BinOut.Write(En.getNumFaces());
                for (int i = 0; i < En.getNumFaces(); i++)
                {
                    BinOut.Write(En.getFace(i).getA());
                    BinOut.Write(En.getFace(i).getB());
                    BinOut.Write(En.getFace(i).getC());
                }

                BinOut.Write(En.CountObjects());
                for (int i = 0; i < En.CountObjects(); i++)
                {
                    // The count is written first so that MnuFileOpen knows how many face indices
                    // follow.
                    BinOut.Write(En.getObject(i).getFaces().Count);
                    for (int j = 0; j < En.getObject(i).getFaces().Count; j++)
                    {
                        BinOut.Write(En.getObject(i).getFace(j));
                    }

                    BinOut.Write(En.getObject(i).getPStart());
                    BinOut.Write(En.getObject(i).getPEnd());
                    // ToArgb packs alpha, red, green and blue into one int. Pure opaque red, for
                    // example, is 0xFFFF0000, which is -65536 as an Int32. FromArgb restores the
                    // same values, but as an unnamed colour.
                    BinOut.Write(En.getObject(i).getMaterial().getAmbient().ToArgb());
                    BinOut.Write(En.getObject(i).getMaterial().getDiffuse().ToArgb());
                    BinOut.Write(En.getObject(i).getMaterial().getSpecular().ToArgb());
                    BinOut.Write(En.getObject(i).getMaterial().getTexture());
                }
            }
            finally
            {
                // Closing the writer also closes fsOut. An exception is not caught here and goes
                // on to the caller after both are closed.
                BinOut.Close();
                fsOut.Close();
            }
        }

        private void textureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (d3d != null && textureToolStripMenuItem.CheckState == CheckState.Unchecked)
            {
                // Fill mode goes back to solid before the texture view is set, in case wireframe
                // was on.
                d3d.setWireframe(false);
                d3dWireframeToolStripMenuItem.CheckState = CheckState.Unchecked;
                gouraudToolStripMenuItem.CheckState = CheckState.Unchecked;
                textureToolStripMenuItem.CheckState = CheckState.Checked;
                d3d.setTextureView();
                d3d.update3DWindow();
            }
        }
    }
}
