// Stand-in for the Guna UI2 control library, which NuGet does not serve: only the classes and
// members that welmeTra.cs uses, each built on the WinForms control it stands for. Guna2ShadowForm.SetShadowForm
// keeps the form and draws no shadow: a drop shadow needs the Windows compositor.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Guna.UI2.WinForms
{
    /// <summary>The state objects behind ShadowDecoration, HoverState, CheckedState, UncheckedState and CustomImages.</summary>
    public class Guna2State
    {
        public Control Parent { get; set; }
        public Color BorderColor { get; set; }
        public int BorderRadius { get; set; }
        public int BorderThickness { get; set; }
        public Color FillColor { get; set; }
    }

    public class Guna2ShadowPanel : Panel
    {
        public Color FillColor { get; set; } = Color.White;
        public Color ShadowColor { get; set; } = Color.Black;

        /// <summary>
        /// Paints only FillColor over the whole panel, so ShadowColor has no effect here; Guna's
        /// shadow panel draws a shadow and rounded corners.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            using (var brush = new SolidBrush(FillColor))
                e.Graphics.FillRectangle(brush, ClientRectangle);
        }
    }

    public class Guna2GradientPanel : Panel
    {
        public Color FillColor { get; set; } = Color.White;
        public Color FillColor2 { get; set; } = Color.White;
        public Guna2State ShadowDecoration { get; } = new Guna2State();

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (Width > 0 && Height > 0)
                using (var brush = new LinearGradientBrush(ClientRectangle, FillColor, FillColor2, LinearGradientMode.Horizontal))
                    e.Graphics.FillRectangle(brush, ClientRectangle);
        }
    }

    public class Guna2GradientButton : Button
    {
        public bool Animated { get; set; }
        /// <summary>
        /// BorderRadius, HoverState and CheckedState are stored but never painted: the button stays
        /// square and keeps one gradient whatever the mouse does, where Guna rounds and recolours
        /// it.
        /// </summary>
        public int BorderRadius { get; set; }
        public Color FillColor { get; set; } = Color.FromArgb(94, 148, 255);
        public Color FillColor2 { get; set; } = Color.FromArgb(94, 148, 255);
        public Guna2State CheckedState { get; } = new Guna2State();
        public Guna2State CustomImages { get; } = new Guna2State();
        public Guna2State HoverState { get; } = new Guna2State();
        public Guna2State ShadowDecoration { get; } = new Guna2State();

        protected override void OnPaint(PaintEventArgs e)
        {
            Color from = Enabled ? FillColor : Color.Silver, to = Enabled ? FillColor2 : Color.Silver;
            using (var brush = new LinearGradientBrush(ClientRectangle, from, to, LinearGradientMode.Horizontal))
                e.Graphics.FillRectangle(brush, ClientRectangle);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    /// <summary>The close box: paints a cross in IconColor and closes its form when clicked.</summary>
    public class Guna2ControlBox : Control
    {
        public Color FillColor { get; set; } = Color.Gray;
        public Color IconColor { get; set; } = Color.White;
        public Guna2State HoverState { get; } = new Guna2State();
        public Guna2State ShadowDecoration { get; } = new Guna2State();

        protected override void OnPaint(PaintEventArgs e)
        {
            using (var brush = new SolidBrush(FillColor))
                e.Graphics.FillRectangle(brush, ClientRectangle);
            int size = System.Math.Min(Width, Height) / 3, x = Width / 2, y = Height / 2;
            using (var pen = new Pen(IconColor, 2))
            {
                e.Graphics.DrawLine(pen, x - size / 2, y - size / 2, x + size / 2, y + size / 2);
                e.Graphics.DrawLine(pen, x - size / 2, y + size / 2, x + size / 2, y - size / 2);
            }
        }

        protected override void OnClick(System.EventArgs e)
        {
            base.OnClick(e);
            FindForm()?.Close();
        }
    }

    /// <summary>Moves the form of TargetControl while that control is dragged with the left button.</summary>
    public class Guna2DragControl : Component
    {
        Control target;
        Point grab;

        public Guna2DragControl(IContainer container) { container.Add(this); }

        public Control TargetControl
        {
            get { return target; }
            set
            {
                target = value;
                target.MouseDown += (s, e) => grab = e.Location;
                target.MouseMove += (s, e) =>
                {
                    Form form = target.FindForm();
                    if (e.Button == MouseButtons.Left && form != null)
                        form.Location = new Point(form.Left + e.X - grab.X, form.Top + e.Y - grab.Y);
                };
            }
        }
    }

    /// <summary>Keeps the form it is given and draws no shadow: a drop shadow needs the Windows compositor.</summary>
    public class Guna2ShadowForm : Component
    {
        public Form TargetForm { get; private set; }

        public Guna2ShadowForm(IContainer container) { container.Add(this); }

        public void SetShadowForm(Form form) { TargetForm = form; }
    }

    public class Guna2PictureBox : PictureBox
    {
        public Guna2State ShadowDecoration { get; } = new Guna2State();
    }

    public class Guna2ProgressBar : ProgressBar
    {
        public int BorderRadius { get; set; }
        public LinearGradientMode GradientMode { get; set; }
        /// <summary>
        /// ProgressColor, ProgressColor2 and GradientMode are stored only; the bar paints as a
        /// plain WinForms ProgressBar, not in Guna's gradient.
        /// </summary>
        public Color ProgressColor { get; set; }
        public Color ProgressColor2 { get; set; }
        public TextRenderingHint TextRenderingHint { get; set; }
        public Guna2State ShadowDecoration { get; } = new Guna2State();
    }

    public class Guna2CustomCheckBox : CheckBox
    {
        public bool Animated { get; set; }
        public Guna2State CheckedState { get; } = new Guna2State();
        public Guna2State UncheckedState { get; } = new Guna2State();
        public Guna2State ShadowDecoration { get; } = new Guna2State();
    }
}
