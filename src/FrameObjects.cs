using System.Windows.Forms;

namespace _DEditor2
{
    /// <summary>
    /// The left strip's panel Objekte: the shapes of the scene, the active object and the marked point.
    /// </summary>
    public class FrameObjects : UserControl
    {
        private MainForm parent;

        public FrameObjects(MainForm parent)
        {
            this.parent = parent;
            // As wide as the work panel, which the slide in MainForm.TimDriveCtrls_Tick relies on, and as high.
            Width = 224;
            Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Bottom;
            ParentChanged += delegate { Height = Parent.Height; };
        }
    }
}
