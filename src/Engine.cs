/*
 * Keeps a scene in three shared lists: points, triangles that refer to points by their position in
 * that list, and objects that hold positions in the triangle list. It draws the scene with GDI+
 * into off-screen bitmaps and copies them onto up to three forms. The Load methods append points
 * and triangles and wrap them in one new object. Render walks every object's triangles, rotates
 * them by the stored angles, projects them through the camera, drops triangles facing away, and
 * fills or outlines the rest by the shader flags. When renderAll is set, it also outlines each
 * triangle unrotated in a side view and an overhead view.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace _DEditor2
{
    /// <summary>
    /// Core 3D engine handling rendering and object manipulation.
    /// </summary>
    public class Engine
    {
        /// <summary>
        /// Three target forms: the main 3D view, the side view and the overhead view. Only window
        /// is set by the constructor.
        /// </summary>
        private Form window, windowSide, windowOver;
        /// <summary>
        /// graph, graphSide and graphOver draw straight onto the forms. buffer, bufferSide and
        /// bufferOver draw into the matching back bitmaps and live only for one Render call.
        /// </summary>
        private Graphics graph, graphSide, graphOver, buffer, bufferSide, bufferOver;
        private Bitmap BackBuffer, BackBufferSide, BackBufferOver;
        /// <summary>
        /// points holds Pnt values and faces holds Face corner indices into points. obj holds
        /// Objects whose face lists index into faces. vertexNormals is filled index for index
        /// parallel to points, and only when Phong shading runs.
        /// </summary>
        private ArrayList points, faces, obj, vertexNormals;
        private double angleX, angleY, angleZ;
        /// <summary>
        /// view and scale are passed unchanged to every Math3D.project call, together with center
        /// and eye.
        /// </summary>
        private short view;
        private Camera eye;
        private short scale;
        /// <summary>
        /// Screen point handed to every projection. The constructor sets it, and each of
        /// set3DWindow, setSideWindow and setOverWindow overwrites it with half that form's size.
        /// The last of these calls decides the centre for all three views.
        /// </summary>
        private Pnt2D center;
        /// <summary>
        /// All flags start false, so until setShader runs no triangle is filled or outlined, apart
        /// from the red outline of the active object. setShader sets exactly one of the first three
        /// flags for types 0 to 2.
        /// </summary>
        private bool flatshader, phongshader, wireframe, showaxis, shownormals;
        /// <summary>
        /// Index into the global points list whose screen position gets a green marker. Its default
        /// of 0 marks point 0 until it is set.
        /// </summary>
        private int pointToShow;
        /// <summary>
        /// Index into obj whose visible triangles get a red outline on top of the chosen shading.
        /// </summary>
        private int actobject;

        /// <summary>
        /// Sizes all three back bitmaps from this first form, so the side and overhead bitmaps keep
        /// that size whatever forms come later.
        /// </summary>
        public Engine(Form window)
        {
            this.window = window;
            points = new ArrayList();
            faces = new ArrayList();
            obj = new ArrayList();
            vertexNormals = new ArrayList();
            graph = window.CreateGraphics();
            graph.SmoothingMode = SmoothingMode.Default;
            // Paints the form black straight away through its own Graphics, before any back buffer
            // exists.
            graph.FillRectangle(Brushes.Black, 0, 0, window.Width, window.Height);
            angleX = angleY = angleZ = 0;
            view = 1000;
            scale = 20;
            actobject = 0;
            // The camera is used for projection and also as the eye position for back-face culling
            // and Blinn-Phong lighting.
            eye = new Camera(new Pnt(0, 20, 3), new Pnt(0, 5, 0));
            // Integer division: a form 801 pixels wide gives a centre X of 400.
            center = new Pnt2D(this.window.Width / 2, this.window.Height / 2);
            BackBuffer = new Bitmap(window.Width, window.Height);
            BackBufferSide = new Bitmap(window.Width, window.Height);
            BackBufferOver = new Bitmap(window.Width, window.Height);
        }

        /// <summary>
        /// With renderAll false, the side and overhead bitmaps keep the previous frame but are
        /// still copied to their forms. Those two views therefore change only on frames with
        /// renderAll true.
        /// </summary>
        public void Render(bool renderAll)
        {
            // A new Graphics is wrapped around the same bitmap each frame and disposed at the end,
            // so drawing helpers that use buffer work only during Render.
            buffer = Graphics.FromImage(BackBuffer);
            buffer.Clear(Color.Black);
            if (renderAll)
            {
                bufferSide = Graphics.FromImage(BackBufferSide);
                bufferOver = Graphics.FromImage(BackBufferOver);
                bufferSide.Clear(Color.Black);
                bufferOver.Clear(Color.Black);
            }

            Math3D math = new Math3D();

            if (showaxis)
            {
                // The axis tips sit 10 units out from the origin and pass through the same
                // rotation as the mesh, so the axis cross turns with the model.
                Pnt aX = new Pnt(10, 0, 0);
                Pnt aY = new Pnt(0, 10, 0);
                Pnt aZ = new Pnt(0, 0, 10);
                Pnt nullpkt = new Pnt(0, 0, 0);
                aX = math.worldTransformation(aX, angleX, angleY, angleZ);
                aY = math.worldTransformation(aY, angleX, angleY, angleZ);
                aZ = math.worldTransformation(aZ, angleX, angleY, angleZ);
                nullpkt = math.worldTransformation(nullpkt, angleX, angleY, angleZ);
                drawAxis(aX, aY, aZ, nullpkt);
            }

            Pnt2D pnt2dA, pnt2dB, pnt2dC;
            Pnt pntA, pntB, pntC;
            // A single fixed light at (10, 20, 0). It is not rotated, and only light 0 is read
            // below.
            Shader shader = new Shader();
            shader.addLight(new Light(new Pnt(10, 20, 0)));

            // Vertex normals are recomputed from the untransformed points on every frame and turned
            // like the points, so they are in the rotated space of the light and eye vectors.
            if (phongshader)
                calculateVertexNormals();

            for (int i = 0; i < obj.Count; i++)
            {
                // getFaces returns positions in the global faces list, not Face values, so every
                // corner lookup goes through that list.
                for (int j = 0; j < ((Objects)obj[i]).getFaces().Count; j++)
                {
                    pntA = getPointFromFace((int)((Objects)obj[i]).getFaces()[j], 1);
                    pntB = getPointFromFace((int)((Objects)obj[i]).getFaces()[j], 2);
                    pntC = getPointFromFace((int)((Objects)obj[i]).getFaces()[j], 3);
                    // The side and overhead copies are taken before rotation, so those views
                    // ignore the angles. The point (2, 5, 7) becomes (2, 0, 7) in the side view
                    // and (2, 0, 5) in the overhead view.
                    Pnt pntA_side = new Pnt(pntA.getX(), 0, pntA.getZ());
                    Pnt pntB_side = new Pnt(pntB.getX(), 0, pntB.getZ());
                    Pnt pntC_side = new Pnt(pntC.getX(), 0, pntC.getZ());
                    Pnt pntA_over = new Pnt(pntA.getX(), 0, pntA.getY());
                    Pnt pntB_over = new Pnt(pntB.getX(), 0, pntB.getY());
                    Pnt pntC_over = new Pnt(pntC.getX(), 0, pntC.getY());

                    pntA = math.worldTransformation(pntA, angleX, angleY, angleZ);
                    pntB = math.worldTransformation(pntB, angleX, angleY, angleZ);
                    pntC = math.worldTransformation(pntC, angleX, angleY, angleZ);
                    pnt2dA = math.project(pntA, view, scale, center, eye);
                    pnt2dB = math.project(pntB, view, scale, center, eye);
                    pnt2dC = math.project(pntC, view, scale, center, eye);

                    // The triangle normal is (A−B)×(A−C) of the rotated corners. Its direction
                    // follows the winding order A, B, C, so the order in which a loader lists
                    // corners decides which side counts as the front. The normal is not normalised
                    // here.
                    Pnt norm = math.crossProduct(math.subtractVectors(pntA, pntB), math.subtractVectors(pntA, pntC));

                    Color clr1 = Color.Black, clr2 = Color.Black, clr3 = Color.Black, clr0 = Color.Black;

                    if (flatshader)
                        clr0 = shader.flatShaderModel(norm, ((Objects)obj[i]).getMaterial().getAmbient());
                    // The per-corner colours are worked out for every triangle, including those
                    // culled below. getFace(j) gives the global face index, and getPointPos turns
                    // it into the global point index that also indexes vertexNormals.
                    if (phongshader)
                    {
                        clr1 = shader.blinnPhongModel((Pnt)vertexNormals[getPointPos(((Objects)obj[i]).getFace(j), 1)], math.subtractVectors(eye.getPosition(), pntA), math.subtractVectors(shader.getLight(0).getPosition(), pntA));
                        clr2 = shader.blinnPhongModel((Pnt)vertexNormals[getPointPos(((Objects)obj[i]).getFace(j), 2)], math.subtractVectors(eye.getPosition(), pntB), math.subtractVectors(shader.getLight(0).getPosition(), pntB));
                        clr3 = shader.blinnPhongModel((Pnt)vertexNormals[getPointPos(((Objects)obj[i]).getFace(j), 3)], math.subtractVectors(eye.getPosition(), pntC), math.subtractVectors(shader.getLight(0).getPosition(), pntC));
                    }

                    // Culling test: a triangle is drawn only when its normal points toward the eye
                    // as seen from corner A. For example, normal (0, 1, 0) and look vector (0, 15,
                    // 3) give 15 > 0, so it is drawn. A result of exactly 0, an edge-on triangle,
                    // is skipped.
                    Pnt lookvector = math.subtractVectors(eye.getPosition(), pntA);
                    if (math.dotProduct(norm, lookvector) > 0)
                    {

                        // Drawing order is solid fill, then gradient, then aqua wireframe, then
                        // the red active outline, so outlines lie on top. Triangles are drawn in
                        // list order with no depth sorting, so later ones paint over earlier ones.
                        if (flatshader)
                            drawFilledVertex(pnt2dA, pnt2dB, pnt2dC, clr0);
                        if (phongshader)
                            drawShaderVertex(pnt2dA, pnt2dB, pnt2dC, clr1, clr2, clr3);
                        if (wireframe)
                            drawSimpleVertex(pnt2dA, pnt2dB, pnt2dC, Color.Aqua);
                        if (i == actobject)
                            drawSimpleVertex(pnt2dA, pnt2dB, pnt2dC, Color.Red);
                    }
                    // pointToShow is compared with global point indices, so a marker appears once for
                    // every visible or hidden face that uses that point.
                    if (pointToShow == getPointPos(((Objects)obj[i]).getFace(j), 1)) drawPoint(pnt2dA, Color.Green);
                    if (pointToShow == getPointPos(((Objects)obj[i]).getFace(j), 2)) drawPoint(pnt2dB, Color.Green);
                    if (pointToShow == getPointPos(((Objects)obj[i]).getFace(j), 3)) drawPoint(pnt2dC, Color.Green);

                    // The side and overhead views outline every triangle in aqua, whether or not
                    // it passed the culling test or which shader is chosen.
                    if (renderAll)
                    {
                        pnt2dA = math.project(pntA_side, view, scale, center, eye);
                        pnt2dB = math.project(pntB_side, view, scale, center, eye);
                        pnt2dC = math.project(pntC_side, view, scale, center, eye);
                        // The casts to int truncate toward zero, so a projected X of 12.9 lands on
                        // pixel 12.
                        Point[] pts = new Point[3];
                        pts.SetValue(new Point((int)pnt2dA.getX(), (int)pnt2dA.getY()), 0);
                        pts.SetValue(new Point((int)pnt2dB.getX(), (int)pnt2dB.getY()), 1);
                        pts.SetValue(new Point((int)pnt2dC.getX(), (int)pnt2dC.getY()), 2);
                        bufferSide.DrawPolygon(Pens.Aqua, pts);
                        pnt2dA = math.project(pntA_over, view, scale, center, eye);
                        pnt2dB = math.project(pntB_over, view, scale, center, eye);
                        pnt2dC = math.project(pntC_over, view, scale, center, eye);
                        pts = new Point[3];
                        pts.SetValue(new Point((int)pnt2dA.getX(), (int)pnt2dA.getY()), 0);
                        pts.SetValue(new Point((int)pnt2dB.getX(), (int)pnt2dB.getY()), 1);
                        pts.SetValue(new Point((int)pnt2dC.getX(), (int)pnt2dC.getY()), 2);
                        bufferOver.DrawPolygon(Pens.Aqua, pts);
                    }
                    // Normals are drawn for every triangle, culled ones included, from the rotated
                    // corners.
                    if (shownormals) drawFaceNormals(pntA, pntB, pntC);
                }

            }
            // graphSide and graphOver are only assigned by setSideWindow and setOverWindow, so both must
            // be called before the first Render.
            graph.DrawImageUnscaled(BackBuffer, 0, 0);
            graphSide.DrawImageUnscaled(BackBufferSide, 0, 0);
            graphOver.DrawImageUnscaled(BackBufferOver, 0, 0);
            // Only the Graphics wrappers are disposed. The bitmaps are kept and reused on the next
            // frame.
            buffer.Dispose();
            if (renderAll)
            {
                bufferSide.Dispose();
                bufferOver.Dispose();
            }
        }

        /// <summary>
        /// The 7×7 ellipse has its top-left corner at the projected point, so the marker sits just
        /// below and right of the vertex.
        /// </summary>
        private void drawPoint(Pnt2D p2d, Color clr)
        {
            using (SolidBrush solidBrush = new SolidBrush(clr))
                buffer.FillEllipse(solidBrush, (float)p2d.getX(), (float)p2d.getY(), 7, 7);
        }

        /// <summary>
        /// Draws on buffer, which Render creates at its start and disposes at its end. Each axis is
        /// a yellow line from the projected origin n to a projected tip.
        /// </summary>
        public void drawAxis(Pnt x, Pnt y, Pnt z, Pnt n)
        {
            Math3D math = new Math3D();
            Pnt2D pnt2dA = math.project(x, view, scale, center, eye);
            Pnt2D pnt2dB = math.project(y, view, scale, center, eye);
            Pnt2D pnt2dC = math.project(z, view, scale, center, eye);
            Pnt2D pnt2dD = math.project(n, view, scale, center, eye);
            buffer.DrawLine(Pens.Yellow, (float)pnt2dD.getX(), (float)pnt2dD.getY(), (float)pnt2dA.getX(), (float)pnt2dA.getY());
            buffer.DrawLine(Pens.Yellow, (float)pnt2dD.getX(), (float)pnt2dD.getY(), (float)pnt2dB.getX(), (float)pnt2dB.getY());
            buffer.DrawLine(Pens.Yellow, (float)pnt2dD.getX(), (float)pnt2dD.getY(), (float)pnt2dC.getX(), (float)pnt2dC.getY());
            // Each label's top-left corner sits at its axis tip.
            using (Font font = new Font("Verdana", 8))
            {
                buffer.DrawString("X", font, Brushes.White, (float)pnt2dA.getX(), (float)pnt2dA.getY());
                buffer.DrawString("Y", font, Brushes.White, (float)pnt2dB.getX(), (float)pnt2dB.getY());
                buffer.DrawString("Z", font, Brushes.White, (float)pnt2dC.getX(), (float)pnt2dC.getY());
            }
        }

        /// <summary>
        /// The normal is scaled to unit length and drawn from corner A to A plus that normal, not
        /// from the triangle's centre. Its length on screen therefore depends on scale and the
        /// projection.
        /// </summary>
        private void drawFaceNormals(Pnt pA, Pnt pB, Pnt pC)
        {
            Math3D math = new Math3D();
            Pnt2D pnt2dA = math.project(pA, view, scale, center, eye);
            Pnt norm = math.crossProduct(math.subtractVectors(pA, pB), math.subtractVectors(pA, pC));
            norm = math.normalize(norm);
            Pnt2D n1 = math.project(math.addVectors(pA, norm), view, scale, center, eye);
            buffer.DrawLine(Pens.Red, (float)pnt2dA.getX(), (float)pnt2dA.getY(), (float)n1.getX(), (float)n1.getY());
        }

        /// <summary>
        /// For each point k, adds up the unnormalised normals of every triangle in the scene that
        /// uses k, from all objects. A cross product's length is twice the triangle's area, so
        /// larger triangles weigh more. The work grows as points times faces. The sums are taken on
        /// unrotated points, then normalised and rotated, so index k in vertexNormals matches index
        /// k in points.
        /// </summary>
        private void calculateVertexNormals()
        {
            vertexNormals.Clear();
            Math3D math = new Math3D();
            for (int k = 0; k < points.Count; k++)
            {
                Pnt normNow = new Pnt(0, 0, 0);
                for (int j = 0; j < faces.Count; j++)
                {
                    if (k == ((Face)faces[j]).getA() || k == ((Face)faces[j]).getB() || k == ((Face)faces[j]).getC())
                    {
                        Pnt pntA = getPointFromFace(j, 1);
                        Pnt pntB = getPointFromFace(j, 2);
                        Pnt pntC = getPointFromFace(j, 3);
                        Pnt norm_a = math.crossProduct(math.subtractVectors(pntA, pntB), math.subtractVectors(pntA, pntC));
                        normNow = math.addVectors(normNow, norm_a);
                    }
                }
                normNow = math.normalize(normNow);
                vertexNormals.Add(math.worldTransformation(normNow, angleX, angleY, angleZ));
            }
        }

        /// <summary>
        /// Scanline fill with Gouraud colour blending. The corners are sorted by Y. Slopes of X and
        /// colour per row are found for edges a→b (m1), a→c (m2) and b→c (m3). Rows from a.Y to b.Y
        /// are filled, then rows from b.Y to c.Y, and colour is blended across each row pixel by
        /// pixel.
        /// </summary>
        private void drawGouraudTriangle(Pnt2D ap, Pnt2D bp, Pnt2D cp, Color clr1, Color clr2, Color clr3)
        {
            Pnt2D a = ap;
            Pnt2D b = bp;
            Pnt2D c = cp;
            Pnt2D temp = new Pnt2D(0, 0);
            Pnt2D plus1 = new Pnt2D(0, 0);
            Pnt2D plus2 = new Pnt2D(0, 0);
            Color tempclr;
            // Three compare-and-swap steps leave a.Y ≤ b.Y ≤ c.Y. Each corner's colour is swapped
            // along with it, so clr1, clr2 and clr3 stay matched to a, b and c.
            if (b.getY() < a.getY())
            {
                temp = a;
                a = b;
                b = temp;
                tempclr = clr1;
                clr1 = clr2;
                clr2 = tempclr;
            }
            if (c.getY() < a.getY())
            {
                temp = a;
                a = c;
                c = temp;
                tempclr = clr1;
                clr1 = clr3;
                clr3 = tempclr;
            }
            if (c.getY() < b.getY())
            {
                temp = b;
                b = c;
                c = temp;
                tempclr = clr2;
                clr2 = clr3;
                clr3 = tempclr;
            }
            double m1, m2, m3, m1_r, m1_g, m1_b, m2_r, m2_g, m2_b, m3_r, m3_g, m3_b;
            // An edge with no height gets zero slopes instead of a division by zero. For a = (0,
            // 0) and b = (10, 5), m1 is 2 pixels per row. With clr1.R = 0 and clr2.R = 100, m1_r
            // is 20 per row.
            if ((b.getY() - a.getY()) > 0)
            {
                m1 = ((b.getX() - a.getX()) / (b.getY() - a.getY()));
                m1_r = ((clr2.R - clr1.R) / (b.getY() - a.getY()));
                m1_g = ((clr2.G - clr1.G) / (b.getY() - a.getY()));
                m1_b = ((clr2.B - clr1.B) / (b.getY() - a.getY()));
            }
            else { m1 = m1_r = m1_g = m1_b = 0; }
            if ((c.getY() - a.getY()) > 0)
            {
                m2 = ((c.getX() - a.getX()) / (c.getY() - a.getY()));
                m2_r = ((clr3.R - clr1.R) / (c.getY() - a.getY()));
                m2_g = ((clr3.G - clr1.G) / (c.getY() - a.getY()));
                m2_b = ((clr3.B - clr1.B) / (c.getY() - a.getY()));
            }
            else { m2 = m2_r = m2_g = m2_b = 0; }
            if ((c.getY() - b.getY()) > 0)
            {
                m3 = ((c.getX() - b.getX()) / (c.getY() - b.getY()));
                m3_r = ((clr3.R - clr2.R) / (c.getY() - b.getY()));
                m3_g = ((clr3.G - clr2.G) / (c.getY() - b.getY()));
                m3_b = ((clr3.B - clr2.B) / (c.getY() - b.getY()));
            }
            else { m3 = m3_r = m3_g = m3_b = 0; }
            double dRedPerX, dBluePerX, dGreenPerX;

            // plus1 and plus2 are the left and right ends of the current row, and both start at
            // corner a.
            plus1.setX(a.getX());
            plus1.setY(a.getY());
            plus2.setX(a.getX());
            plus1.setY(a.getY());

            Color clrA, clrB;
            clrA = clrB = clr1;
            Color startPixel;
            int r, g, b1;
            int i;
            // When m1 > m2, edge a→b runs right of the long edge a→c. plus2 then follows m1 and
            // plus1 follows m2. In the other branch the roles swap.
            if (m1 > m2)
            {
                for (i = (int)plus1.getY(); i <= b.getY(); i++)
                {
                    // Colour step per pixel across the row. A row with zero or negative width gets
                    // steps of 0 and draws no pixels.
                    if ((plus2.getX() - plus1.getX()) > 0)
                    {
                        dRedPerX = (clrB.R - clrA.R) / (plus2.getX() - plus1.getX());
                        dGreenPerX = (clrB.G - clrA.G) / (plus2.getX() - plus1.getX());
                        dBluePerX = (clrB.B - clrA.B) / (plus2.getX() - plus1.getX());
                    }
                    else { dBluePerX = dGreenPerX = dRedPerX = 0; }
                    startPixel = clrA;
                    for (int j = (int)plus1.getX(); j < plus2.getX(); j++)
                    {
                        // Each pixel is a one-pixel diagonal line, drawn with a Pen of its own colour
                        // that is released at once.
                        using (Pen pen = new Pen(startPixel))
                            buffer.DrawLine(pen, (float)j, (float)i, (float)(j + 1), (float)(i + 1));
                        // Each channel is clamped to 0 to 255. The running colour is truncated to
                        // int after every step, so a step of 0.6 per pixel leaves that channel
                        // unchanged along the row.
                        r = Math.Max(Math.Min((int)(startPixel.R + dRedPerX), 255), 0);
                        g = Math.Max(Math.Min((int)(startPixel.G + dGreenPerX), 255), 0);
                        b1 = Math.Max(Math.Min((int)(startPixel.B + dBluePerX), 255), 0);
                        startPixel = Color.FromArgb(r, g, b1);
                    }
                    plus1.setX(plus1.getX() + m2);
                    plus2.setX(plus2.getX() + m1);
                    r = Math.Max(Math.Min((int)(clrA.R + m2_r), 255), 0);
                    g = Math.Max(Math.Min((int)(clrA.G + m2_g), 255), 0);
                    b1 = Math.Max(Math.Min((int)(clrA.B + m2_b), 255), 0);
                    clrA = Color.FromArgb(r, g, b1);
                    r = Math.Max(Math.Min((int)(clrB.R + m1_r), 255), 0);
                    g = Math.Max(Math.Min((int)(clrB.G + m1_g), 255), 0);
                    b1 = Math.Max(Math.Min((int)(clrB.B + m1_b), 255), 0);
                    clrB = Color.FromArgb(r, g, b1);
                }
                // Lower half: plus1 carries on along the long edge from where the upper half
                // stopped. plus2 restarts at b with b's colour and follows edge b→c.
                plus1.setY(i);
                plus2.setX(b.getX());
                plus2.setY(b.getY());
                clrB = clr2;
                for (i = (int)plus1.getY(); i <= c.getY(); i++)
                {
                    if ((plus2.getX() - plus1.getX()) > 0)
                    {
                        dRedPerX = (clrB.R - clrA.R) / (plus2.getX() - plus1.getX());
                        dGreenPerX = (clrB.G - clrA.G) / (plus2.getX() - plus1.getX());
                        dBluePerX = (clrB.B - clrA.B) / (plus2.getX() - plus1.getX());
                    }
                    else { dBluePerX = dGreenPerX = dRedPerX = 0; }
                    startPixel = clrA;
                    for (int j = (int)plus1.getX(); j < plus2.getX(); j++)
                    {
                        using (Pen pen = new Pen(startPixel))
                            buffer.DrawLine(pen, (float)j, (float)i, (float)(j + 1), (float)(i + 1));
                        r = Math.Max(Math.Min((int)(startPixel.R + dRedPerX), 255), 0);
                        g = Math.Max(Math.Min((int)(startPixel.G + dGreenPerX), 255), 0);
                        b1 = Math.Max(Math.Min((int)(startPixel.B + dBluePerX), 255), 0);
                        startPixel = Color.FromArgb(r, g, b1);
                    }
                    plus1.setX(plus1.getX() + m2);
                    plus2.setX(plus2.getX() + m3);
                    r = Math.Max(Math.Min((int)(clrA.R + m2_r), 255), 0);
                    g = Math.Max(Math.Min((int)(clrA.G + m2_g), 255), 0);
                    b1 = Math.Max(Math.Min((int)(clrA.B + m2_b), 255), 0);
                    clrA = Color.FromArgb(r, g, b1);
                    r = Math.Max(Math.Min((int)(clrB.R + m3_r), 255), 0);
                    g = Math.Max(Math.Min((int)(clrB.G + m3_g), 255), 0);
                    b1 = Math.Max(Math.Min((int)(clrB.B + m3_b), 255), 0);
                    clrB = Color.FromArgb(r, g, b1);
                }
            }
            else
            {
                for (i = (int)plus1.getY(); i <= b.getY(); i++)
                {
                    if ((plus2.getX() - plus1.getX()) > 0)
                    {
                        dRedPerX = (clrB.R - clrA.R) / (plus2.getX() - plus1.getX());
                        dGreenPerX = (clrB.G - clrA.G) / (plus2.getX() - plus1.getX());
                        dBluePerX = (clrB.B - clrA.B) / (plus2.getX() - plus1.getX());
                    }
                    else { dBluePerX = dGreenPerX = dRedPerX = 0; }
                    startPixel = clrA;
                    for (int j = (int)plus1.getX(); j < plus2.getX(); j++)
                    {
                        using (Pen pen = new Pen(startPixel))
                            buffer.DrawLine(pen, (float)j, (float)i, (float)(j + 1), (float)(i + 1));
                        r = Math.Max(Math.Min((int)(startPixel.R + dRedPerX), 255), 0);
                        g = Math.Max(Math.Min((int)(startPixel.G + dGreenPerX), 255), 0);
                        b1 = Math.Max(Math.Min((int)(startPixel.B + dBluePerX), 255), 0);
                        startPixel = Color.FromArgb(r, g, b1);
                    }
                    plus1.setX(plus1.getX() + m1);
                    plus2.setX(plus2.getX() + m2);
                    r = Math.Max(Math.Min((int)(clrA.R + m1_r), 255), 0);
                    g = Math.Max(Math.Min((int)(clrA.G + m1_g), 255), 0);
                    b1 = Math.Max(Math.Min((int)(clrA.B + m1_b), 255), 0);
                    clrA = Color.FromArgb(r, g, b1);
                    r = Math.Max(Math.Min((int)(clrB.R + m2_r), 255), 0);
                    g = Math.Max(Math.Min((int)(clrB.G + m2_g), 255), 0);
                    b1 = Math.Max(Math.Min((int)(clrB.B + m2_b), 255), 0);
                    clrB = Color.FromArgb(r, g, b1);
                }
                // Lower half here: the left end restarts at b with b's colour and follows edge
                // b→c, while the right end carries on along the long edge.
                plus1.setX(b.getX());
                plus1.setY(b.getY());
                clrA = clr2;
                for (i = (int)plus1.getY(); i <= c.getY(); i++)
                {
                    if ((plus2.getX() - plus1.getX()) > 0)
                    {
                        dRedPerX = (clrB.R - clrA.R) / (plus2.getX() - plus1.getX());
                        dGreenPerX = (clrB.G - clrA.G) / (plus2.getX() - plus1.getX());
                        dBluePerX = (clrB.B - clrA.B) / (plus2.getX() - plus1.getX());
                    }
                    else { dBluePerX = dGreenPerX = dRedPerX = 0; }
                    startPixel = clrA;
                    for (int j = (int)plus1.getX(); j < plus2.getX(); j++)
                    {
                        using (Pen pen = new Pen(startPixel))
                            buffer.DrawLine(pen, (float)j, (float)i, (float)(j + 1), (float)(i + 1));
                        r = Math.Max(Math.Min((int)(startPixel.R + dRedPerX), 255), 0);
                        g = Math.Max(Math.Min((int)(startPixel.G + dGreenPerX), 255), 0);
                        b1 = Math.Max(Math.Min((int)(startPixel.B + dBluePerX), 255), 0);
                        startPixel = Color.FromArgb(r, g, b1);
                    }
                    plus1.setX(plus1.getX() + m3);
                    plus2.setX(plus2.getX() + m2);
                    r = Math.Max(Math.Min((int)(clrA.R + m3_r), 255), 0);
                    g = Math.Max(Math.Min((int)(clrA.G + m3_g), 255), 0);
                    b1 = Math.Max(Math.Min((int)(clrA.B + m3_b), 255), 0);
                    clrA = Color.FromArgb(r, g, b1);
                    r = Math.Max(Math.Min((int)(clrB.R + m2_r), 255), 0);
                    g = Math.Max(Math.Min((int)(clrB.G + m2_g), 255), 0);
                    b1 = Math.Max(Math.Min((int)(clrB.B + m2_b), 255), 0);
                    clrB = Color.FromArgb(r, g, b1);
                }
            }
        }
        /// <summary>
        /// Outline only, with each corner truncated to whole pixels.
        /// </summary>
        private void drawSimpleVertex(Pnt2D a, Pnt2D b, Pnt2D c, Color clr)
        {
            Point[] pts = new Point[3];
            pts.SetValue(new Point((int)a.getX(), (int)a.getY()), 0);
            pts.SetValue(new Point((int)b.getX(), (int)b.getY()), 1);
            pts.SetValue(new Point((int)c.getX(), (int)c.getY()), 2);
            using (Pen pen = new Pen(clr))
                buffer.DrawPolygon(pen, pts);
        }

        /// <summary>
        /// Fills the whole triangle with one colour, as used for flat shading.
        /// </summary>
        public void drawFilledVertex(Pnt2D a, Pnt2D b, Pnt2D c, Color clr)
        {
            Point[] pts = new Point[3];
            pts.SetValue(new Point((int)a.getX(), (int)a.getY()), 0);
            pts.SetValue(new Point((int)b.getX(), (int)b.getY()), 1);
            pts.SetValue(new Point((int)c.getX(), (int)c.getY()), 2);
            using (SolidBrush solidBrush = new SolidBrush(clr))
                buffer.FillPolygon(solidBrush, pts);
        }

        /// <summary>
        /// PathGradientBrush gives each path point its surround colour and blends inward toward
        /// CenterColor at the path's centre. Setting the centre to clr2 pulls the middle of the
        /// triangle toward the second corner's colour.
        /// </summary>
        public void drawShaderVertex(Pnt2D a, Pnt2D b, Pnt2D c, Color clr1, Color clr2, Color clr3)
        {
            try
            {
                Point[] pts = new Point[3];
                pts.SetValue(new Point((int)a.getX(), (int)a.getY()), 0);
                pts.SetValue(new Point((int)b.getX(), (int)b.getY()), 1);
                pts.SetValue(new Point((int)c.getX(), (int)c.getY()), 2);
                // Three projected corners on one line enclose nothing to fill, and
                // PathGradientBrush refuses them, so such a triangle is skipped.
                if ((pts[1].X - pts[0].X) * (pts[2].Y - pts[0].Y) == (pts[2].X - pts[0].X) * (pts[1].Y - pts[0].Y))
                    return;
                GraphicsPath gp = new GraphicsPath();
                gp.AddPolygon(pts);
                // The catch turns any other failure of the brush into a message box.
                PathGradientBrush brush = new PathGradientBrush(gp);
                brush.SurroundColors = new Color[] { clr1, clr2, clr3 };
                brush.CenterColor = clr2;
                buffer.FillPolygon(brush, pts);
                brush.Dispose();
                gp.Dispose();
            }
            catch (Exception) { MessageBox.Show("Error: GradientBrush out of memory"); }
        }

        public void drawTextureVertex(Pnt2D a, Pnt2D b, Pnt2D c, Color clr)
        {
            Point[] pts = new Point[3];
            pts.SetValue(new Point((int)a.getX(), (int)a.getY()), 0);
            pts.SetValue(new Point((int)b.getX(), (int)b.getY()), 1);
            pts.SetValue(new Point((int)c.getX(), (int)c.getY()), 2);
            // The texture is loaded from a fixed path on every call, and image and brush are
            // disposed after the fill.
            Image img = new Bitmap("c:\\tex.bmp");
            TextureBrush brush = new TextureBrush(img);
            // RotateTransform reads angleX as degrees. The translation moves the texture by
            // a.X−b.X across and a.Y−c.Y down.
            brush.RotateTransform((float)angleX);
            brush.TranslateTransform((float)(a.getX() - b.getX()), (float)(a.getY() - c.getY()));
            buffer.FillPolygon(brush, pts);
            brush.Dispose();
            img.Dispose();
        }

        /// <summary>
        /// Creates a round UV sphere using triangles.
        /// </summary>
        /// <param name="cx">Center X</param>
        /// <param name="cy">Center Y</param>
        /// <param name="cz">Center Z</param>
        /// <param name="radius">Radius of the sphere</param>
        /// <param name="n">Detail factor (number of rings/slices)</param>
        /// <returns>True if successful</returns>
        public bool LoadSphere(double cx, double cy, double cz, int radius, int n)
        {
            // The object and its first point index are recorded before the arguments are checked.
            // Points are stored as Pnt(x, z, y), so the pole axis goes into the third coordinate
            // and is offset by cy, while cz offsets the second coordinate.
            createNewObject();
            getObject(obj.Count - 1).setPStart(points.Count);
            int i, j;

            // Counts global point indices as short, so in a scene past 32767 points the face
            // indices wrap to negative values.
            short currentPointLen = (short)points.Count;
            short segment = 0;

            // A negative radius or detail is mirrored to positive before the check. So n = −6
            // works like n = 6, while a radius of 0 or a detail below 4 is rejected.
            if (radius < 0) radius *= -1;
            if (n < 0) n *= -1;
            // The object has already been created before this check, so a rejected call takes it
            // out of the list again.
            if (n < 4 || radius <= 0)
            {
                obj.RemoveAt(obj.Count - 1);
                return false;
            }

            // j runs from 0 to n/2 inclusive, giving n/2 + 1 latitude bands of 2π/n each, starting
            // at nextTheta = −π/2. For n = 8 that is 5 bands of 45 degrees.
            for (j = 0; j <= n / 2; j++)
            {
                double nextTheta = ((j * 2) * Math.PI / n) - Math.PI / 2;
                double theta = (((j + 1) * 2) * Math.PI / n) - Math.PI / 2;

                // i runs from 0 to n inclusive, giving n + 1 columns. The last column at φ = 2π
                // lands on the same spot as φ = 0, which closes the seam with duplicate points.
                // Each column adds an upper point at theta and a lower point at nextTheta.
                for (i = 0; i <= n; i++)
                {
                    double phi = i * (2 * Math.PI / n);

                    double z1 = Math.Cos(theta) * Math.Cos(phi);
                    double y1 = Math.Sin(theta);
                    double x1 = Math.Cos(theta) * Math.Sin(phi);

                    double x = cx + radius * z1;
                    double y = cy + radius * y1;
                    double z = cz + radius * x1;

                    points.Add(new Pnt(x, z, y));

                    double z0 = Math.Cos(nextTheta) * Math.Cos(phi);
                    double y0 = Math.Sin(nextTheta);
                    double x0 = Math.Cos(nextTheta) * Math.Sin(phi);

                    x = cx + radius * z0;
                    y = cy + radius * y0;
                    z = cz + radius * x0;

                    points.Add(new Pnt(x, z, y));

                    currentPointLen += 2;
                    segment += 2;

                    // From the second column of a band on, the last four points form a quad split
                    // into two triangles. In a band starting at index 0, the second column gives
                    // faces (0, 1, 2) and (2, 1, 3). Each band yields 2n faces from 2(n + 1)
                    // points, so n = 8 gives 90 points and 80 faces.
                    if (segment >= 4)
                    {
                        faces.Add(new Face((short)(currentPointLen - 4), (short)(currentPointLen - 3), (short)(currentPointLen - 2)));
                        faces.Add(new Face((short)(currentPointLen - 2), (short)(currentPointLen - 3), (short)(currentPointLen - 1)));
                        getObject(obj.Count - 1).addFace(faces.Count - 2);
                        getObject(obj.Count - 1).addFace(faces.Count - 1);
                    }
                }
                // Resetting segment stops the first column of the next band from joining the
                // previous band's points. Bands share no points.
                segment = 0;
            }
            // The end index is one past the object's last point.
            getObject(obj.Count - 1).setPEnd(points.Count);
            getObject(obj.Count - 1).setMaterial(new Material(Color.Aqua, Color.Black, Color.Black));
            return true;
        }
        /// <summary>
        /// Reads a text mesh into one new object. Lines starting with 'v' give three numbers and
        /// lines starting with 'f' give three indices, each separated by single spaces from the
        /// third character on. Empty lines are skipped. On any failure it returns false after
        /// writing the message to the console. The new object stays in obj, the points and faces
        /// read so far stay in their lists, and setPEnd is not called.
        /// </summary>
        public bool LoadMeshFromFile(string file)
        {
            // The file's points are appended after those already in the scene.
            int first = points.Count;
            createNewObject();
            getObject(obj.Count - 1).setPStart(points.Count);
            try
            {
                using (System.IO.StreamReader sr = new System.IO.StreamReader(file))
                {
                    string x;
                    string text = "";
                    // Field counter shared by 'v' and 'f' lines. The third field sets it to −1,
                    // and the increment below brings it back to 0 for the next line.
                    short schalter = 0;
                    while ((x = sr.ReadLine()) != null)
                    {
                        if (x.Length == 0) continue;
                        if (x[0].CompareTo('v') == 0)
                        {
                            Pnt p = new Pnt(0, 0, 0);
                            // Characters build up in text until a space or the line's last
                            // character ends a field. The last character is not added by this
                            // loop, so the third field appends it before parsing. For "v 1 2 3": X
                            // = 1 at the first space, Y = 2 at the second, and the final '3'
                            // becomes Z.
                            for (int i = 2; i < x.Length; i++)
                            {
                                if (x[i].CompareTo(' ') == 0 || i == x.Length - 1)
                                {
                                    switch (schalter)
                                    {
                                        case 0:
                                            // Double.Parse uses the current culture, so the
                                            // decimal separator expected in the file follows the
                                            // machine's settings.
                                            p.setX(Double.Parse(text));
                                            break;
                                        case 1:
                                            p.setY(Double.Parse(text));
                                            break;
                                        case 2:
                                            text += x[x.Length - 1];
                                            p.setZ(Double.Parse(text));
                                            points.Add(p);
                                            schalter = -1;
                                            break;
                                    }
                                    schalter++;
                                    text = "";
                                }
                                else
                                {
                                    text += x[i];
                                }
                            }
                        }
                        // An 'f' line such as "f 0 1 2" becomes a face with corners first+0,
                        // first+1 and first+2, and is added to both the face list and the new
                        // object.
                        if (x[0].CompareTo('f') == 0)
                        {
                            Face f = new Face(0, 0, 0);
                            for (int i = 2; i < x.Length; i++)
                            {
                                if (x[i].CompareTo(' ') == 0 || i == x.Length - 1)
                                {
                                    switch (schalter)
                                    {
                                        case 0:
                                            // Face indices are zero-based within the file and
                                            // are offset by the new object's first point.
                                            f.setA(first + int.Parse(text));
                                            break;
                                        case 1:
                                            f.setB(first + int.Parse(text));
                                            break;
                                        case 2:
                                            text += x[x.Length - 1];
                                            f.setC(first + int.Parse(text));
                                            faces.Add(f);
                                            getObject(obj.Count - 1).addFace(faces.Count - 1);
                                            schalter = -1;
                                            break;
                                    }
                                    schalter++;
                                    text = "";
                                }
                                else
                                {
                                    text += x[i];
                                }
                            }
                        }
                    }
                }
                getObject(obj.Count - 1).setPEnd(points.Count);
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine("The file could not be read:");
                Console.WriteLine(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Creates a grid of points and generates faces.
        /// </summary>
        /// <param name="g">Grid size (indices run from -g to g, spaced 3 units apart)</param>
        /// <returns>Always true</returns>
        public bool LoadLandscape(int g)
        {
            // Builds a flat grid at Z = 0 with (2g+1)² points spaced 3 units apart and 8g²
            // triangles. g = 0 gives one point and no triangles, and a negative g adds nothing.
            createNewObject();
            getObject(obj.Count - 1).setPStart(points.Count);
            int k = 0;
            // pkt_hoch tracks the global index of the most recently added point, so it starts one
            // below the current count.
            short pkt_hoch = (short)(points.Count - 1);
            for (int i = -g; i <= g; i++)
            {
                // k reaches 2 on every row after the first and is then reset to 1. Triangles are
                // therefore built between each row and the one before it.
                k++;
                for (int j = -g; j <= g; j++)
                {
                    points.Add(new Pnt(i * 3, j * 3, 0));
                    pkt_hoch++;
                }
                if (k == 2)
                {
                    k = 1;
                    for (short j = 0; j < g * 2; j++)
                    {
                        // Rows hold 2g+1 points, so subtracting 2g+1 steps back one row in the
                        // same column. For g = 1 and a second row 3 to 5 (pkt_hoch = 5), j = 0
                        // gives points 5, 4, 2, 1 and faces (2, 4, 5) and (4, 2, 1).
                        short point1 = (short)(pkt_hoch - j);
                        short point2 = (short)(pkt_hoch - j - 1);
                        short point3 = (short)(pkt_hoch - g * 2 - j - 1);
                        short point4 = (short)(pkt_hoch - g * 2 - j - 2);
                        faces.Add(new Face(point3, point2, point1));
                        faces.Add(new Face(point2, point3, point4));
                        getObject(obj.Count - 1).addFace(faces.Count - 2);
                        getObject(obj.Count - 1).addFace(faces.Count - 1);
                    }
                }
            }
            getObject(obj.Count - 1).setPEnd(points.Count);
            return true;
        }

        /// <summary>
        /// Appends to the global list only. Render draws a face only when some object lists its
        /// index, but Phong normals use every face.
        /// </summary>
        public void addFace(Face f)
        {
            faces.Add(f);
        }
        public void addPoint(Pnt p)
        {
            points.Add(p);
        }
        public Face getFace(int index)
        {
            return (Face)faces[index];
        }
        /// <summary>
        /// Returns the live list, so changes made by the caller act on the engine's own data.
        /// </summary>
        public ArrayList getFaceList()
        {
            return faces;
        }
        public Pnt getPoint(int index)
        {
            return (Pnt)points[index];
        }
        public ArrayList getPointList()
        {
            return points;
        }
        public ArrayList getObjectList()
        {
            return obj;
        }
        /// <summary>
        /// Maps corner 1, 2 or 3 of a global face to its point index. Any other p returns 0, which
        /// is a valid point index.
        /// </summary>
        public int getPointPos(int face, int p)
        {
            switch (p)
            {
                case 1:
                    return ((Face)faces[face]).getA();
                case 2:
                    return ((Face)faces[face]).getB();
                case 3:
                    return ((Face)faces[face]).getC();
                default:
                    return 0;
            }
        }
        /// <summary>
        /// A face or point index outside the lists shows a message box and returns the origin. A p
        /// outside 1 to 3 returns the origin without a message.
        /// </summary>
        public Pnt getPointFromFace(int face, short p)
        {
            try
            {
                switch (p)
                {
                    case 1:
                        return (Pnt)points[((Face)faces[face]).getA()];
                    case 2:
                        return (Pnt)points[((Face)faces[face]).getB()];
                    case 3:
                        return (Pnt)points[((Face)faces[face]).getC()];
                }
            }
            catch (Exception) { MessageBox.Show("Error: Facearray beinhaltet fehlerhafte Punktelinks!"); }
            return new Pnt(0, 0, 0);
        }

        public void createNewObject()
        {
            obj.Add(new Objects());
        }

        /// <summary>
        /// An index out of range shows a message box and returns a new Objects that is not in the
        /// list, so changes made to it are not kept.
        /// </summary>
        public Objects getObject(int i)
        {
            try
            {
                return (Objects)obj[i];
            }
            catch (Exception) { MessageBox.Show("addFaceToObject error: index out of bounds"); }
            return new Objects();
        }

        public int CountObjects()
        {
            return obj.Count;
        }

        /// <summary>
        /// The angles are used on the next Render for mesh, axes and vertex normals alike.
        /// </summary>
        public void setAngleY(double angle)
        {
            angleY = angle;
        }
        public void setAngleX(double angle)
        {
            angleX = angle;
        }
        public void setAngleZ(double angle)
        {
            angleZ = angle;
        }
        public double getAngleY()
        {
            return angleY;
        }
        public double getAngleX()
        {
            return angleX;
        }
        public double getAngleZ()
        {
            return angleZ;
        }
        /// <summary>
        /// Types other than 0, 1 and 2 leave all three flags as they were. The axis and normal
        /// overlays are switched separately.
        /// </summary>
        public void setShader(int type)
        {
            if (type == 0)
            {
                wireframe = true;
                flatshader = false;
                phongshader = false;
            }
            if (type == 1)
            {
                flatshader = true;
                wireframe = false;
                phongshader = false;
            }
            if (type == 2)
            {
                phongshader = true;
                flatshader = false;
                wireframe = false;
            }
        }
        /// <summary>
        /// Disposes the old screen Graphics and resizes only the main back bitmap to the new form.
        /// The side and overhead bitmaps keep their old size.
        /// </summary>
        public void set3DWindow(Form w)
        {
            window = w;
            window.Update();
            center.setX(w.Width / 2);
            center.setY(w.Height / 2);
            graph.Dispose();
            graph = w.CreateGraphics();
            BackBuffer = new Bitmap(w.Width, w.Height);
        }
        /// <summary>
        /// BackBufferSide keeps the size of the main window given to the constructor, not this
        /// window's size.
        /// </summary>
        public void setSideWindow(Form w)
        {
            windowSide = w;
            windowSide.Update();
            center.setX(w.Width / 2);
            center.setY(w.Height / 2);
            // Render copies to graphSide on every frame, so this must run before the first Render.
            graphSide = w.CreateGraphics();
        }
        public void setScale(short s)
        {
            scale = s;
        }

        public void setOverWindow(Form w)
        {
            windowOver = w;
            windowOver.Update();
            center.setX(w.Width / 2);
            center.setY(w.Height / 2);
            // Render copies to graphOver on every frame, so this must run before the first Render.
            graphOver = w.CreateGraphics();
        }

        public void showNormal(bool value)
        {
            shownormals = value;
        }
        public void showAxis(bool value)
        {
            showaxis = value;
        }
        /// <summary>
        /// The value is compared with global point indices during Render.
        /// </summary>
        public void setPointToShow(int value)
        {
            pointToShow = value;
        }

        public int getNumPoints()
        {
            return points.Count;
        }
        public int getNumFaces()
        {
            return faces.Count;
        }

        /// <summary>
        /// Clears points, faces and objects but keeps angles, camera, actobject and pointToShow.
        /// vertexNormals is rebuilt on the next Phong frame. Only the main form is painted black
        /// here, and the side and overhead views keep their old image until a Render with
        /// renderAll.
        /// </summary>
        public void ResetEngine()
        {
            points.Clear();
            faces.Clear();
            obj.Clear();
            graph.FillRectangle(Brushes.Black, 0, 0, window.Width, window.Height);
        }

        /// <summary>
        /// The value is not range-checked. An index that matches no object simply draws no red
        /// outline.
        /// </summary>
        public void setActObject(int v)
        {
            actobject = v;
        }

        public int getActObject()
        {
            return actobject;
        }
    }
}
