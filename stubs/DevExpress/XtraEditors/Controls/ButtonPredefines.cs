// Stand-in for DevExpress.XtraEditors.Controls.ButtonPredefines (DevExpress WinForms is not available here)
namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Delete, OK, Plus, Minus, Redo, Undo, Combo, SpinUp, SpinDown, Search, Clear, DropDown }
}
