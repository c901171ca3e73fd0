/*
 * Draws the editor's model through Managed Direct3D in a window form. The constructor calls
 * initgraphics, which creates the device and sets the projection, camera, culling, one light, fill
 * mode and lighting, then renders with update set to true. updateFaces turns the engine's points
 * and faces into one shared vertex buffer plus one index buffer and optional texture per object,
 * and Render draws each object with its own material. Fill mode and lighting are read only in
 * initgraphics, so mode setters change them only when update3DWindow recreates the device.
 * LoadMesh and DrawMesh handle meshes read from files, each with its own materials and textures.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace _DEditor2
{
    public class D3DEngine
    {
        /// <summary>
        /// Null until creation succeeds and again after update3DWindow disposes it; Render returns
        /// at once while it is null.
        /// </summary>
        private Device device;
        private Form window;
        private MainForm parent;
        private bool wireframe = true;
        /// <summary>
        /// Multiplies the bounding-sphere radius computed in LoadMesh.
        /// </summary>
        private float scaling = 0.0005f;
        /// <summary>
        /// The three angles are applied as a world rotation in Render, and take effect only on the
        /// next Render.
        /// </summary>
        private float angleZ = 0;
        private float angleY = 0;
        private float angleX = 0;
        /// <summary>
        /// One vertex per engine point, rebuilt by updateFaces; all objects draw from this single
        /// buffer.
        /// </summary>
        private CustomVertex.PositionNormalTextured[] vertices;
        private VertexBuffer vb;
        private int[] indices;
        /// <summary>
        /// One index buffer per engine object, at the same index as the object; textures is laid
        /// out the same way.
        /// </summary>
        private IndexBuffer[] ib;
        private bool tex = false;
        private Mesh skyboxmesh;
        private Microsoft.DirectX.Direct3D.Material[] skyboxmaterials;
        private Texture[] skyboxtextures;
        private Texture[] textures;
        /// <summary>
        /// Camera eye position in whole units; the camera always looks at the origin with Y up.
        /// </summary>
        private int cx, cy, cz;

        private void initgraphics()
        {
            try
            {
                
                // A 16-bit depth buffer is created automatically so the ZBuffer clear and depth
                // testing in Render work.
                PresentParameters presentPara = new
                    PresentParameters();
                presentPara.Windowed = true;
                presentPara.SwapEffect = SwapEffect.Discard;
                presentPara.AutoDepthStencilFormat = DepthFormat.D16;
                presentPara.EnableAutoDepthStencil = true;

                device = new Device(0,
                    DeviceType.Hardware, window,
                    CreateFlags.SoftwareVertexProcessing,
                    presentPara);

                // Triangles that appear clockwise on screen are culled, so only faces wound
                // counterclockwise toward the viewer are drawn.
                device.RenderState.CullMode = Cull.Clockwise;
                
                if(wireframe)
                    device.RenderState.FillMode = FillMode.WireFrame;

                device.Lights[0].Ambient = System.Drawing.Color.White;
                device.Lights[0].Position = new Vector3(10, 0, 0);
                // For a directional light Direct3D uses only Direction, here (-1, 0, 1); the
                // Position value has no effect on shading.
                device.Lights[0].Type = LightType.Directional;
                device.Lights[0].Diffuse = System.Drawing.Color.White;
                device.Lights[0].Direction = new Vector3(-1, 0, 1);
                device.Lights[0].Update();
                device.Lights[0].Enabled = true;

                cz = -30;
                cx = 0;
                cy = 0;
                // 45-degree field of view, aspect from the window size, near plane 1 and far plane
                // 200; with the camera 30 units back the origin lies well within that range.
                device.Transform.Projection = Matrix.PerspectiveFovLH((float)Math.PI / 4, (float)window.Width / window.Height, 1f, 200f);
                device.Transform.View = Matrix.LookAtLH(new Vector3(cx, cy, cz), new Vector3(0.0f, 0.0f, 0.0f), new Vector3(0.0f, 1.0f, 0.0f));

                // Lighting is on only in solid mode; wireframe is drawn unlit.
                if (!wireframe)
                {
                    device.RenderState.Lighting = true;
                }
                else
                {
                    device.RenderState.Lighting = false;
                }

            }
            catch (DirectXException)
            {
                MessageBox.Show("Direct3D Device Error");
            }
            
            // Buffers and textures are created on a specific device, so a new device needs
            // updateFaces to run again; passing true does that.
            Render(true);
        }

        /// <summary>
        /// Reads materials and textures for each subset, setting ambient equal to diffuse; a subset
        /// with no texture name keeps a null texture. The mesh is then cloned to a position, normal
        /// and texture layout, its normals are recomputed, and its bounding radius is scaled; for
        /// example, a raw radius of 2000 gives 2000 * 0.0005 = 1.
        /// </summary>
        private void LoadMesh(string filename, ref Mesh mesh, ref Microsoft.DirectX.Direct3D.Material[] meshmaterials, ref Microsoft.DirectX.Direct3D.Texture[] meshtextures, ref float meshradius)
        {
            ExtendedMaterial[] tmp;
            mesh = Mesh.FromFile(filename, MeshFlags.Managed, device, out tmp);

            if ((tmp != null) && (tmp.Length > 0))
            {
                meshmaterials = new Microsoft.DirectX.Direct3D.Material[tmp.Length];
                meshtextures = new Texture[tmp.Length];

                for (int i = 0; i < tmp.Length; i++)
                {
                    meshmaterials[i] = tmp[i].Material3D;
                    meshmaterials[i].Ambient = meshmaterials[i].Diffuse;
                    if ((tmp[i].TextureFilename != null) && (tmp[i].TextureFilename != string.Empty))
                    {
                        meshtextures[i] = TextureLoader.FromFile(device, tmp[i].TextureFilename);
                    }
                }
            }
            Mesh loaded = mesh;
            // The clone guarantees a normal slot for ComputeNormals; the mesh first loaded is
            // disposed after that because only the clone is kept.
            mesh = mesh.Clone(mesh.Options.Value, VertexFormats.Normal | VertexFormats.Position | VertexFormats.Texture1, device);
            loaded.Dispose();
            mesh.ComputeNormals();
            VertexBuffer vb = mesh.VertexBuffer;
            // Locking with size 0 covers the whole buffer; the buffer is unlocked again after the
            // sphere is computed.
            GraphicsStream vStm = vb.Lock(0, 0, 0);
            Vector3 center;
            meshradius = Geometry.ComputeBoundingSphere(vStm, mesh.NumberVertices, mesh.VertexFormat, out center) * scaling;
            vb.Unlock();
        }

        /// <summary>
        /// Subset i is drawn with material i and texture i, so meshtextures must be at least as
        /// long as meshmaterials.
        /// </summary>
        private void DrawMesh(Mesh mesh, Microsoft.DirectX.Direct3D.Material[] meshmaterials, Texture[] meshtextures)
        {
            for (int i = 0; i < meshmaterials.Length; i++)
            {
                device.Material = meshmaterials[i];
                device.SetTexture(0, meshtextures[i]);
                mesh.DrawSubset(i);
            }
        }
        public void updateFaces()
        {
            vb = new VertexBuffer(typeof(CustomVertex.PositionNormalTextured), parent.getEngine().getNumPoints(), device, Usage.Dynamic | Usage.WriteOnly, CustomVertex.PositionNormalTextured.Format, Pool.Default);

            // A new array starts with all-zero normals, which the per-face normal sums below
            // depend on.
            vertices = new CustomVertex.PositionNormalTextured[parent.getEngine().getNumPoints()];
            for(int i=0;i<parent.getEngine().getNumPoints();i++)
            {
                // The engine's Y and Z are swapped going into Direct3D; the normals below swap
                // them the same way.
                vertices[i].Position = new Vector3((float)parent.getEngine().getPoint(i).getX(), (float)parent.getEngine().getPoint(i).getZ(), (float)parent.getEngine().getPoint(i).getY());
            }
            textures = new Texture[parent.getEngine().CountObjects()];
            ib = new IndexBuffer[parent.getEngine().CountObjects()];
            // Restarts at zero for each object, because each object fills its own index array.
            int ind = 0;
            for (int j = 0; j < parent.getEngine().CountObjects(); j++)
            {
                // Three 32-bit indices per face.
                ib[j] = new IndexBuffer(typeof(int), parent.getEngine().getObject(j).getFaces().Count * 3, device, Usage.WriteOnly, Pool.Default);  
                if (parent.getEngine().getObject(j).getMaterial().getTexture() != "")
                {
                    textures[j] = TextureLoader.FromFile(device, parent.getEngine().getObject(j).getMaterial().getTexture());
                }
                indices = new int[parent.getEngine().getObject(j).getFaces().Count * 3];

                for (int i = 0; i < parent.getEngine().getObject(j).getFaces().Count; i++)
                {
                    int p1, p2, p3;

                    // The indices refer to positions in the shared point list, so any object may
                    // use any vertex.
                    p1 = parent.getEngine().getPointPos(parent.getEngine().getObject(j).getFace(i), 1);
                    p2 = parent.getEngine().getPointPos(parent.getEngine().getObject(j).getFace(i), 2);
                    p3 = parent.getEngine().getPointPos(parent.getEngine().getObject(j).getFace(i), 3);

                    indices[ind] = p1;
                    indices[ind + 1] = p2;
                    indices[ind + 2] = p3;

                    Math3D math = new Math3D();
                    // The face normal is the normalized cross product of (P1 - P2) and (P1 - P3).
                    Pnt n = math.crossProduct(math.subtractVectors(parent.getEngine().getPointFromFace(parent.getEngine().getObject(j).getFace(i), 1), parent.getEngine().getPointFromFace(parent.getEngine().getObject(j).getFace(i), 2)), math.subtractVectors(parent.getEngine().getPointFromFace(parent.getEngine().getObject(j).getFace(i), 1), parent.getEngine().getPointFromFace(parent.getEngine().getObject(j).getFace(i), 3)));
                    n = math.normalize(n);

                    // Even faces give their corners (0,0), (1,1), (0,1) and odd faces (0,0),
                    // (1,0), (1,1), so a pair of triangles sharing a diagonal covers the whole
                    // texture. A vertex shared by several faces keeps the coordinates of the last
                    // face that writes it.
                    int parity = (i % 2);

                    if (parity == 0)
                    {
                        vertices[p1].Tu = 0.0f; vertices[p1].Tv = 0.0f;
                        vertices[p2].Tu = 1.0f; vertices[p2].Tv = 1.0f;
                        vertices[p3].Tu = 0.0f; vertices[p3].Tv = 1.0f;
                    }
                    if (parity == 1)
                    {
                        vertices[p1].Tu = 0.0f; vertices[p1].Tv = 0.0f;
                        vertices[p2].Tu = 1.0f; vertices[p2].Tv = 0.0f;
                        vertices[p3].Tu = 1.0f; vertices[p3].Tv = 1.0f;
                    }
                    // Each face adds its unit normal to all three of its vertices, so a vertex
                    // shared by several faces ends up with the sum of their normals. The sums are
                    // normalized below, and Direct3D lighting uses them for smooth shading.
                    vertices[p1].Normal += new Vector3((float)n.getX(), (float)n.getZ(), (float)n.getY());
                    vertices[p2].Normal += new Vector3((float)n.getX(), (float)n.getZ(), (float)n.getY());
                    vertices[p3].Normal += new Vector3((float)n.getX(), (float)n.getZ(), (float)n.getY());

                    ind += 3;
                }
                ib[j].SetData(indices, 0, LockFlags.None);
                ind = 0;
            }
            // Turns each vertex's summed face normals into a unit vector.
            for (int i = 0; i < vertices.Length; i++)
                vertices[i].Normal = Vector3.Normalize(vertices[i].Normal);

            // Uploaded only after every object has written its texture coordinates and normals.
            vb.SetData(vertices, 0, LockFlags.None);
        }

        public void Render(bool update)
        {
            if (device == null)
            {
                return;
            }
            if (update)
            {
                updateFaces();
            }
            // With Direct3D's row vectors the rotation about Z is applied first, then Y, then X.
            device.Transform.World = Matrix.RotationZ(angleZ) * Matrix.RotationY(angleY) * Matrix.RotationX(angleX);


            // Rebuilt on each frame so changes to the camera properties show on the next Render.
            device.Transform.View = Matrix.LookAtLH(new Vector3(cx, cy, cz), new Vector3(0.0f, 0.0f, 0.0f), new Vector3(0.0f, 1.0f, 0.0f));

            

            device.Clear(ClearFlags.Target | ClearFlags.ZBuffer, Color.Black, 1.0f, 0);
            device.BeginScene();

            device.VertexFormat = CustomVertex.PositionNormalTextured.Format;
            device.SetStreamSource(0, vb, 0);

            

            // One material is reused for every object; only ambient, diffuse and specular are set
            // for each.
            Microsoft.DirectX.Direct3D.Material mtrl = new Microsoft.DirectX.Direct3D.Material();

            for (int s = 0; s < parent.getEngine().CountObjects(); s++)
            {
                mtrl.Ambient = parent.getEngine().getObject(s).getMaterial().getAmbient();
                mtrl.Diffuse = parent.getEngine().getObject(s).getMaterial().getDiffuse();
                mtrl.Specular = parent.getEngine().getObject(s).getMaterial().getSpecular();
                
                // A texture is bound only in texture view and only for objects that name a texture
                // file; any other object is drawn with none.
                if (parent.getEngine().getObject(s).getMaterial().getTexture() != "" && tex)
                {
                    device.SetTexture(0, textures[s]);
                }
                else
                {
                    device.SetTexture(0, null);
                }
                device.Indices = ib[s];
                device.Material = mtrl;
                // Each object may index any of the shared vertices, so the whole point count is
                // given; the triangle count is the object's face count.
                device.DrawIndexedPrimitives(PrimitiveType.TriangleList, 0, 0, parent.getEngine().getNumPoints(), 0, parent.getEngine().getObject(s).getFaces().Count);
            }
            device.EndScene();
            device.Present();
        }

        public void update3DWindow()
        {
            // The field is cleared, so that Render skips the disposed device if a new one cannot
            // be made.
            if (device != null)
                device.Dispose();
            device = null;
            // Recreating the device also runs updateFaces, so wireframe and texture-view changes
            // reach fill mode, lighting and buffers.
            initgraphics();
        }

        /// <summary>
        /// Angles are in radians, as Matrix.RotationX, RotationY and RotationZ expect.
        /// </summary>
        public void setAngleX(float angle)
        {
            this.angleX = angle;
        }
        public void setAngleY(float angle)
        {
            this.angleY = angle;
        }
        public void setAngleZ(float angle)
        {
            this.angleZ = angle;
        }
        public float getAngleX()
        {
            return this.angleX;
        }
        public float getAngleY()
        {
            return this.angleY;
        }
        public float getAngleZ()
        {
            return this.angleZ;
        }

        public D3DEngine(Form window, MainForm parent)
        {
            this.window = window;
            this.parent = parent;
            initgraphics();
        }
        /// <summary>
        /// Setting a camera coordinate does not redraw; the next Render reads it.
        /// </summary>
        public int cameraX
        {
            get
            {
                return cx;
            }
            set
            {
                cx = value;
            }
        }
        public int cameraY
        {
            get
            {
                return cy;
            }
            set
            {
                cy = value;
            }
        }
        public int cameraZ
        {
            get
            {
                return cz;
            }
            set
            {
                cz = value;
            }
        }
        /// <summary>
        /// Also turns texture view off, so false gives lit solid drawing without textures; fill
        /// mode changes only after update3DWindow.
        /// </summary>
        public void setWireframe(bool active)
        {
            wireframe = active;
            tex = false;
        }
        /// <summary>
        /// Texture binding follows at the next Render, while solid fill and lighting wait for
        /// update3DWindow.
        /// </summary>
        public void setTextureView()
        {
            wireframe = false;
            tex = true;
        }
        /// <summary>
        /// Needs a device to exist, and l must be a valid light index on it.
        /// </summary>
        public void setLightPosition(int l, Vector3 v)
        {
            device.Lights[l].Position = v;
        }
        public Microsoft.DirectX.Direct3D.Light getLight(int l)
        {
            return device.Lights[l];
        }

    }
}
