using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace _DEditor2
{
    /// <summary>
    /// Draws the gradient backgrounds of the work panel, the panels and the strip items, and builds the panels'
    /// buttons and number fields.
    /// </summary>
    public class GUIUtils
    {
        /// <summary>
        /// Gives the control a background image running from the first colour at the top to the second at the bottom.
        /// </summary>
        public void ColorControl(Control ctrl, Color from, Color to)
        {
            if (ctrl.Width > 0 && ctrl.Height > 0)
                ctrl.BackgroundImage = Gradient(ctrl.Width, ctrl.Height, ctrl.Height, from, to, LinearGradientMode.Vertical);
        }

        /// <summary>
        /// Draws the speed bar: percent of the item's width filled with the gradient, paler while not focused.
        /// </summary>
        public void ColorToolStripItem(ToolStripItem item, Color from, Color to, int percent, bool focus)
        {
            int alpha = focus ? 255 : 128;
            int filled = Math.Max(Math.Min(item.Width * percent / 100, item.Width), 0);
            item.BackgroundImage = Gradient(item.Width, item.Height, filled,
                Color.FromArgb(alpha, from), Color.FromArgb(alpha, to), LinearGradientMode.Horizontal);
        }

        /// <summary>
        /// Draws the hover highlight of a strip label: the gradient inside a border of the third colour.
        /// </summary>
        public void ColorToolStripItem(ToolStripLabel item, Color from, Color to, Color border)
        {
            Bitmap image = Gradient(item.Width, item.Height, item.Width, from, to, LinearGradientMode.Horizontal);
            using (Graphics g = Graphics.FromImage(image))
            using (Pen pen = new Pen(border))
                g.DrawRectangle(pen, 0, 0, item.Width - 1, item.Height - 1);
            item.BackgroundImage = image;
        }

        /// <summary>
        /// A width x height image whose first extent pixels (along the gradient's direction) hold the gradient.
        /// </summary>
        private Bitmap Gradient(int width, int height, int extent, Color from, Color to, LinearGradientMode mode)
        {
            Bitmap image = new Bitmap(Math.Max(width, 1), Math.Max(height, 1));
            if (extent > 0)
            {
                Rectangle area = mode == LinearGradientMode.Vertical
                    ? new Rectangle(0, 0, image.Width, extent) : new Rectangle(0, 0, extent, image.Height);
                using (Graphics g = Graphics.FromImage(image))
                using (LinearGradientBrush brush = new LinearGradientBrush(area, from, to, mode))
                    g.FillRectangle(brush, area);
            }
            return image;
        }

        /// <summary>
        /// Makes the panel as wide as the work panel, which the slide in MainForm.TimDriveCtrls_Tick relies on, and
        /// as high.
        /// </summary>
        public void FitWorkPanel(UserControl panel)
        {
            panel.Width = 224;
            panel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Bottom;
            panel.ParentChanged += delegate { panel.Height = panel.Parent.Height; };
        }

        public void AddButton(Control owner, string text, int top, EventHandler click)
        {
            Button button = new Button();
            button.Text = text;
            button.SetBounds(10, top, 200, 24);
            button.Click += click;
            owner.Controls.Add(button);
        }

        /// <summary>
        /// Adds a labelled number field; its ValueChanged handler is left to the caller, so that setting the start
        /// value here calls nothing.
        /// </summary>
        public NumericUpDown AddNumber(Control owner, string text, int top, int min, int max, int value)
        {
            Label label = new Label();
            label.Text = text;
            label.BackColor = Color.Transparent;
            label.SetBounds(10, top + 3, 124, 20);
            owner.Controls.Add(label);
            NumericUpDown number = new NumericUpDown();
            number.Minimum = min;
            number.Maximum = max;
            number.Value = value;
            number.SetBounds(138, top, 72, 24);
            owner.Controls.Add(number);
            return number;
        }
    }
}
