namespace A
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Minolor;

    // One-line proxies that the obfuscator put around framework members, used by VoteForm only
    // (names.md 2.11). Proxies whose target is a project member are not here: VoteForm calls
    // that member.

    internal static class AFO { public static void J(GreenButton button, bool value) { button.UseVisualStyleBackColor = value; } }
    internal static class AQO { public static void J(DataGridView grid, bool value) { grid.ColumnHeadersVisible = value; } }
    internal static class AS { public static void J(DataGridView grid, bool value) { grid.RowHeadersVisible = value; } }
    internal static class BAO { public static string J(object value) { return Convert.ToString(value); } }
    internal static class CDO { public static int J(DataGridViewSelectedRowCollection rows) { return rows.Count; } }
    internal static class CKU { public static DataGridViewRowsAddedEventArgs H { get { return new DataGridViewRowsAddedEventArgs(0, 1); } } }
    internal static class CQO { public static void J(DataGridView grid, bool value) { grid.AllowUserToAddRows = value; } }
    internal static class CS { public static void J(DataGridView grid, bool value) { grid.MultiSelect = value; } }
    internal static class DQO { public static Color J() { return Color.Red; } }
    internal static class EN { public static void J(Form form, bool value) { form.MaximizeBox = value; } }
    internal static class FN { public static DataGridViewRow J(DataGridViewSelectedRowCollection rows, int index) { return rows[index]; } }
    internal static class GJ { public static void J(FlatButtonAppearance appearance, Color color) { appearance.MouseDownBackColor = color; } }
    internal static class IMO { public static Image J() { return new Bitmap(1, 1); } }
    internal static class JJ { public static void J(FlatButtonAppearance appearance, Color color) { appearance.MouseOverBackColor = color; } }
    internal static class JMO { public static bool J(string text) { return string.IsNullOrEmpty(text); } }
    internal static class KG { public static void J(Form form, EventHandler handler) { form.Shown += handler; } }
    internal static class KN { public static void J(GreenButton button, uint radius) { button.CornerRadius = radius; } }
    internal static class MFO { public static void J(GreenButton button, Color color) { button.BackColor = color; } }
    internal static class MMO { public static string J() { return Environment.NewLine; } }
    internal static class OQO { public static void J(DataGridView grid, DataGridViewCellEventHandler handler) { grid.CellEndEdit += handler; } }
    internal static class ON { public static DataGridViewSelectedRowCollection J(DataGridView grid) { return grid.SelectedRows; } }
    internal static class PMO { public static bool J(string text, string value) { return text.Contains(value); } }
    internal static class QFO { public static Color J(KnownColor color) { return Color.FromKnownColor(color); } }
    internal static class RFO { public static void J(GreenButton button, int size) { button.BorderSize = size; } }
    internal static class TMO { public static Color J(Control control) { return control.ForeColor; } }
    internal static class TS { public static void J(DataGridView grid, bool value) { grid.ReadOnly = value; } }
    internal static class UQO { public static void J(DataGridView grid, bool value) { grid.AllowUserToDeleteRows = value; } }
    internal static class US { public static void J(DataGridView grid, bool value) { grid.AllowUserToAddRows = value; } }
    internal static class VJ { public static Color J() { return Color.LightSteelBlue; } }
    internal static class WJ { public static Color J() { return Color.White; } }
    internal static class WN { public static void J(Form form, bool value) { form.TopMost = value; } }
    internal static class XK { public static int J(DataGridViewRow row) { return row.Index; } }
    internal static class XX { public static KnownColor J() { return KnownColor.SteelBlue; } }
    internal static class YX { public static Color J(KnownColor color) { return Color.FromKnownColor(color); } }
    internal static class ZN { public static void J(Control.ControlCollection controls, Control child, int index) { controls.SetChildIndex(child, index); } }
}
