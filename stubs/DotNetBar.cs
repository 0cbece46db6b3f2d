/*
 * Stand-in for the DevComponents DotNetBar control library, which is not to be had here. It is
 * built on plain Windows Forms and holds only the members that the program's forms use: the bar
 * items are tool strip hosts of ordinary controls, the panel draws its text, and the label column
 * raises BeforeCellPaint for each cell and then draws the Image and Text that the handler left.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eDotNetBarStyle { StyleManagerControlled, Office2007, Metro }
    public enum eColorSchemePart { PanelBackground2, PanelBorder, PanelText }
    public enum eBorderType { SingleLine }

    public class Office2007Form : Form
    {
    }

    public class Bar : ToolStrip, ISupportInitialize
    {
        public Bar()
        {
            Dock = DockStyle.None;
            GripStyle = ToolStripGripStyle.Hidden;
        }

        public bool AntiAlias { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class BaseItem : ToolStripControlHost
    {
        public BaseItem(Control control) : base(control) { }

        public override string Text { get { return base.Text; } set { base.Text = value; Fit(); } }

        protected virtual void Fit()
        {
            Control.Size = Control.GetPreferredSize(Size.Empty);
        }

        // Mono's host disposes its control from the finalizer too, which fails there.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                base.Dispose(disposing);
        }
    }

    public class ButtonItem : BaseItem
    {
        // Mono's host does not raise the item's Click for a click on its button, so the button does.
        public ButtonItem() : base(new Button { AutoSize = true, TextImageRelation = TextImageRelation.ImageBeforeText })
        {
            Control.Click += (sender, e) => OnClick(e);
        }
        public bool BeginGroup { get; set; }
        public string Tooltip { get { return ToolTipText; } set { ToolTipText = value; } }
        public override Image Image { get { return ((Button)Control).Image; } set { ((Button)Control).Image = value; Fit(); } }
    }

    public class LabelItem : BaseItem
    {
        public LabelItem() : base(new Label { AutoSize = true }) { }
    }

    public class TextBoxItem : BaseItem
    {
        public TextBoxItem() : base(new TextBox()) { }
        public int TextBoxWidth { get { return Control.Width; } set { Control.Width = value; } }
        protected override void Fit() { }
        public override Size GetPreferredSize(Size constrainingSize) { return new Size(TextBoxWidth, Control.PreferredSize.Height); }
        public Color WatermarkColor { get; set; }
    }

    public class ColorEx
    {
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    public class ItemStyle
    {
        public StringAlignment Alignment { get; set; }
        public ColorEx BackColor2 { get; } = new ColorEx();
        public eBorderType Border { get; set; }
        public ColorEx BorderColor { get; } = new ColorEx();
        public ColorEx ForeColor { get; } = new ColorEx();
        public int GradientAngle { get; set; }
    }

    public class PanelEx : Panel
    {
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public ItemStyle Style { get; } = new ItemStyle();

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Markup tags are stripped and the rest is drawn as plain text in the control's
            // ForeColor, ignoring Style's colour parts. DotNetBar's PanelEx renders text markup
            // and takes its colours from Style.
            using (var format = new StringFormat { Alignment = Style.Alignment, LineAlignment = StringAlignment.Center })
            using (var brush = new SolidBrush(ForeColor))
                e.Graphics.DrawString(System.Text.RegularExpressions.Regex.Replace(Text, "<[^>]*>", ""), Font, brush, ClientRectangle, format);
        }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class DataGridViewX : DataGridView
    {
    }

    public class BeforeCellPaintEventArgs : EventArgs
    {
        public BeforeCellPaintEventArgs(int rowIndex, int columnIndex)
        {
            RowIndex = rowIndex;
            ColumnIndex = columnIndex;
        }
        public int RowIndex { get; }
        public int ColumnIndex { get; }
    }

    public class DataGridViewLabelXColumn : DataGridViewColumn
    {
        public DataGridViewLabelXColumn() : base(new DataGridViewLabelXCell()) { }
        public string Text { get; set; }
        public Image Image { get; set; }
        public StringAlignment TextLineAlignment { get; set; }
        public event EventHandler<BeforeCellPaintEventArgs> BeforeCellPaint;

        internal void OnBeforeCellPaint(BeforeCellPaintEventArgs e)
        {
            BeforeCellPaint?.Invoke(this, e);
        }
    }

    public class DataGridViewLabelXCell : DataGridViewTextBoxCell
    {
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            var column = (DataGridViewLabelXColumn)OwningColumn;
            column.Text = Convert.ToString(value);
            column.Image = null;
            column.OnBeforeCellPaint(new BeforeCellPaintEventArgs(rowIndex, ColumnIndex));
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, column.Text, errorText, cellStyle, advancedBorderStyle, paintParts);
            if (column.Image != null)
                graphics.DrawImage(column.Image, cellBounds.X + (cellBounds.Width - column.Image.Width) / 2, cellBounds.Y + (cellBounds.Height - column.Image.Height) / 2);
        }
    }
}

namespace DevComponents.DotNetBar.Metro { }
namespace DevComponents.DotNetBar.SuperGrid { }
namespace DevComponents.DotNetBar.Rendering { }
namespace DevComponents.Editors { }
namespace DevComponents.Editors.DateTimeAdv { }
namespace DevComponents.AdvTree { }
