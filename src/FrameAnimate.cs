using System.Windows.Forms;

namespace _DEditor2
{
    /// <summary>
    /// The left strip's panel Animationen: the rotation of the scene about X, Y and Z.
    /// </summary>
    public class FrameAnimate : UserControl
    {
        private MainForm parent;

        public FrameAnimate(MainForm parent)
        {
            this.parent = parent;
            // As wide as the work panel, which the slide in MainForm.TimDriveCtrls_Tick relies on, and as high.
            Width = 224;
            Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Bottom;
            ParentChanged += delegate { Height = Parent.Height; };
        }
    }
}
