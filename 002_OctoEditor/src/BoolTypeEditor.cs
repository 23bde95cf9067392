/*
 * Paints a boolean value in the small preview box beside a property value. GetPaintValueSupported
 * turns that preview on. PaintValue fills it light gray and draws a checkbox that is checked when
 * the value is true.
 */
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace OctoEditor
{
    public class BoolTypeEditor : UITypeEditor
    {
        public override bool GetPaintValueSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            return true;
        }

        public override void PaintValue(PaintValueEventArgs e)
        {
            e.Graphics.FillRectangle(Brushes.LightGray, e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);

            ControlPaint.DrawCheckBox(e.Graphics, e.Bounds, (bool)e.Value ? ButtonState.Checked : ButtonState.Normal);
        }
    }
}
