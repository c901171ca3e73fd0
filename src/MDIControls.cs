using System.Drawing;
using System.Windows.Forms;

namespace _DEditor2
{
    /// <summary>
    /// The three view windows (3D, side and top view), MDI children of the main form that the engines draw into.
    /// </summary>
    public class MDIControls
    {
        private MainForm parent;
        private Form realShow, sideShow, overShow;

        public MDIControls(MainForm parent)
        {
            this.parent = parent;
            realShow = CreateView("3D-Ansicht");
            sideShow = CreateView("Seitenansicht");
            overShow = CreateView("Draufsicht");
        }

        private Form CreateView(string title)
        {
            Form view = new Form();
            view.Text = title;
            view.MdiParent = parent;
            view.BackColor = Color.Black;
            view.ControlBox = false;
            view.StartPosition = FormStartPosition.Manual;
            return view;
        }

        /// <summary>
        /// Shows the views and lays them out in the MDI area right of left pixels, two above and one below, all of one
        /// size, since the engine projects every view about the same centre.
        /// </summary>
        public void SetLocation(int left)
        {
            Size area = parent.ClientSize;
            foreach (Control c in parent.Controls)
                if (c is MdiClient)
                    area = c.ClientSize;
            int width = System.Math.Max((area.Width - left) / 2, 100);
            int height = System.Math.Max(area.Height / 2, 100);
            realShow.SetBounds(left, 0, width, height);
            sideShow.SetBounds(left + width, 0, width, height);
            overShow.SetBounds(left, height, width, height);
            realShow.Show();
            sideShow.Show();
            overShow.Show();
        }

        public Form GetRealShowForm()
        {
            return realShow;
        }

        public Form GetSideShowForm()
        {
            return sideShow;
        }

        public Form GetOverShowForm()
        {
            return overShow;
        }
    }
}
