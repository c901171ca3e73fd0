// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D namespace: the real library is not served by any
// registry and cannot run here. The Device renders nothing; it keeps the states, transforms, lights, buffers,
// textures and draw calls that the editor hands it, so that they can be checked. Only called members are present.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.DirectX.Direct3D
{
    public enum DeviceType { Hardware = 1, Reference = 2, Software = 3 }
    [Flags] public enum CreateFlags { SoftwareVertexProcessing = 0x20, HardwareVertexProcessing = 0x40 }
    public enum SwapEffect { Discard = 1, Flip = 2, Copy = 3 }
    public enum DepthFormat { Unknown = 0, D16 = 80 }
    public enum Cull { None = 1, Clockwise = 2, CounterClockwise = 3 }
    public enum FillMode { Point = 1, WireFrame = 2, Solid = 3 }
    public enum LightType { Point = 1, Spot = 2, Directional = 3 }
    public enum PrimitiveType { PointList = 1, LineList = 2, LineStrip = 3, TriangleList = 4, TriangleStrip = 5, TriangleFan = 6 }
    [Flags] public enum ClearFlags { Target = 1, ZBuffer = 2, Stencil = 4 }
    [Flags] public enum Usage { None = 0, WriteOnly = 8, Dynamic = 0x200 }
    public enum Pool { Default = 0, Managed = 1, SystemMemory = 2 }
    [Flags] public enum LockFlags { None = 0 }
    [Flags] public enum MeshFlags { Managed = 0x220 }
    [Flags] public enum VertexFormats { None = 0, Position = 2, Normal = 0x10, Texture1 = 0x100 }

    public class PresentParameters
    {
        public bool Windowed;
        public SwapEffect SwapEffect;
        public DepthFormat AutoDepthStencilFormat;
        public bool EnableAutoDepthStencil;
    }

    public class RenderStates
    {
        public Cull CullMode = Cull.CounterClockwise;
        public FillMode FillMode = FillMode.Solid;
        public bool Lighting = true;
    }

    public class Transforms
    {
        public Matrix Projection = Matrix.Identity;
        public Matrix View = Matrix.Identity;
        public Matrix World = Matrix.Identity;
    }

    public class Light
    {
        public LightType Type = LightType.Point;
        public Color Ambient, Diffuse;
        public Vector3 Position, Direction;
        public bool Enabled;

        public float XPosition { get { return Position.X; } set { Position.X = value; } }
        public float YPosition { get { return Position.Y; } set { Position.Y = value; } }
        public float ZPosition { get { return Position.Z; } set { Position.Z = value; } }

        /// <summary>Commits the light to the device; this stand-in keeps the values as they are set.</summary>
        public void Update()
        {
        }
    }

    public class Lights
    {
        private readonly Dictionary<int, Light> lights = new Dictionary<int, Light>();

        public Light this[int index]
        {
            get
            {
                if (!lights.ContainsKey(index))
                    lights[index] = new Light();
                return lights[index];
            }
        }
    }

    public struct Material
    {
        public Color Ambient, Diffuse, Specular;
    }

    public struct ExtendedMaterial
    {
        public Material Material3D;
        public string TextureFilename;
    }

    public class CustomVertex
    {
        public struct PositionNormalTextured
        {
            public const VertexFormats Format = VertexFormats.Position | VertexFormats.Normal | VertexFormats.Texture1;
            public Vector3 Position, Normal;
            public float Tu, Tv;
        }

        public struct PositionTextured
        {
            public const VertexFormats Format = VertexFormats.Position | VertexFormats.Texture1;
        }
    }

    public class VertexBuffer
    {
        public readonly Type VertexType;
        public readonly int NumberVertices;
        public readonly VertexFormats Format;
        public Array Data;

        public VertexBuffer(Type vertexType, int numVerts, Device device, Usage usage, VertexFormats format, Pool pool)
        {
            VertexType = vertexType; NumberVertices = numVerts; Format = format;
        }

        /// <summary>
        /// Keeps a copy of the array in Data. The offset and flags are ignored, and nothing reaches
        /// a device.
        /// </summary>
        public void SetData(object data, int lockAtOffset, LockFlags flags)
        {
            Data = (Array)((Array)data).Clone();
        }

        /// <summary>
        /// Returns a new empty stream that is not tied to the buffer's data, unlike Managed
        /// DirectX, where Lock gives access to the buffer's memory.
        /// </summary>
        public GraphicsStream Lock(int offsetToLock, int sizeToLock, LockFlags flags)
        {
            return new GraphicsStream();
        }

        public void Unlock()
        {
        }
    }

    public class IndexBuffer
    {
        public readonly Type IndexType;
        public readonly int NumberIndices;
        public Array Data;

        public IndexBuffer(Type typeIndexType, int numberIndices, Device device, Usage usage, Pool pool)
        {
            IndexType = typeIndexType; NumberIndices = numberIndices;
        }

        public void SetData(object data, int lockAtOffset, LockFlags flags)
        {
            Data = (Array)((Array)data).Clone();
        }
    }

    public class Texture
    {
        public readonly string FileName;
        public readonly Size Size;

        internal Texture(string fileName, Size size)
        {
            FileName = fileName; Size = size;
        }
    }

    public static class TextureLoader
    {
        /// <summary>Reads the image file, so a missing or unreadable file fails as it would on a device.</summary>
        public static Texture FromFile(Device device, string srcFile)
        {
            using (Bitmap image = new Bitmap(srcFile))
                return new Texture(srcFile, image.Size);
        }
    }

    /// <summary>One DrawIndexedPrimitives call, with the index buffer, texture and material bound at that time.</summary>
    public class DrawCall
    {
        public PrimitiveType PrimitiveType;
        public int BaseVertex, MinVertexIndex, NumVertices, StartIndex, PrimitiveCount;
        public IndexBuffer Indices;
        public Texture Texture;
        public Material Material;
    }

    public class Device : IDisposable
    {
        public readonly RenderStates RenderState = new RenderStates();
        public readonly Transforms Transform = new Transforms();
        public readonly Lights Lights = new Lights();
        public Material Material;
        public VertexFormats VertexFormat;
        public IndexBuffer Indices;
        public VertexBuffer StreamSource;
        public readonly Dictionary<int, Texture> Textures = new Dictionary<int, Texture>();
        /// <summary>The draw calls of the scene begun last.</summary>
        public readonly List<DrawCall> DrawCalls = new List<DrawCall>();
        public bool Disposed;

        /// <summary>
        /// All arguments are ignored, whereas Managed DirectX creates a device on the window and
        /// throws if it cannot.
        /// </summary>
        public Device(int adapter, DeviceType deviceType, Control renderWindow, CreateFlags behaviorFlags, PresentParameters presentationParameters)
        {
        }

        public void SetStreamSource(int streamNumber, VertexBuffer streamData, int offsetInBytes)
        {
            StreamSource = streamData;
        }

        public void SetTexture(int stage, Texture texture)
        {
            Textures[stage] = texture;
        }

        /// <summary>
        /// Clears nothing, unlike Managed DirectX, which fills the target and depth buffer.
        /// </summary>
        public void Clear(ClearFlags flags, Color color, float zdepth, int stencil)
        {
        }

        public void BeginScene()
        {
            DrawCalls.Clear();
        }

        /// <summary>
        /// Records the call with the texture at stage 0 instead of drawing anything.
        /// </summary>
        public void DrawIndexedPrimitives(PrimitiveType primitiveType, int baseVertex, int minVertexIndex, int numVertices, int startIndex, int primCount)
        {
            Texture texture;
            Textures.TryGetValue(0, out texture);
            DrawCalls.Add(new DrawCall { PrimitiveType = primitiveType, BaseVertex = baseVertex, MinVertexIndex = minVertexIndex,
                NumVertices = numVertices, StartIndex = startIndex, PrimitiveCount = primCount, Indices = Indices, Texture = texture, Material = Material });
        }

        public void EndScene()
        {
        }

        /// <summary>
        /// Shows nothing, unlike Managed DirectX, which presents the back buffer to the window.
        /// </summary>
        public void Present()
        {
        }

        /// <summary>
        /// Only sets Disposed, where Managed DirectX releases the device.
        /// </summary>
        public void Dispose()
        {
            Disposed = true;
        }
    }

    // The mesh types below serve only the editor's unused mesh loading code: they compile, and loading says that
    // this stand-in has no mesh support.
    public class MeshOptions
    {
        public MeshFlags Value;
    }

    public class Mesh
    {
        public MeshOptions Options = new MeshOptions();
        public VertexBuffer VertexBuffer;
        public int NumberVertices;
        public VertexFormats VertexFormat;

        public static Mesh FromFile(string filename, MeshFlags options, Device device, out ExtendedMaterial[] materials)
        {
            throw new NotSupportedException("The Managed DirectX stand-in loads no meshes.");
        }

        public Mesh Clone(MeshFlags options, VertexFormats vertexFormat, Device device)
        {
            throw new NotSupportedException("The Managed DirectX stand-in loads no meshes.");
        }

        /// <summary>
        /// Leaves the mesh as it is, unlike Managed DirectX, which computes vertex normals.
        /// </summary>
        public void ComputeNormals()
        {
        }

        public void DrawSubset(int attributeID)
        {
        }

        public void Dispose()
        {
        }
    }

    public static class Geometry
    {
        public static float ComputeBoundingSphere(GraphicsStream pointsFvf, int numVertices, VertexFormats vertexFormat, out Vector3 center)
        {
            throw new NotSupportedException("The Managed DirectX stand-in loads no meshes.");
        }
    }
}
