// Helper of the DevExpress stand-in (DevExpress WinForms is not available here): the editors' data bindings behave as on .NET
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    // Mono's Binding and BindingSource differ from .NET's where the masks rely on it; for each binding of an editor this does as .NET:
    // - Mono passes a record's PropertyChanged to no binding: every binding of the record shows it again (computed values included);
    // - Mono shows a value one binding writes in no other binding of the same property: they show it;
    // - on validation Mono writes every editor back, changed or not, so that stale values overwrite the record: an editor writes
    //   only a value changed in it since the record's value was shown;
    // - Mono never writes a property bound OnPropertyChanged that has no …Changed event: such a property of the program's own
    //   editors is written when the editor is left (the stand-in's own properties stand for DevExpress ones, which notify);
    // - Mono's Binding constructor drops formattingEnabled (the program binds its editors with it), and without it Mono throws a value
    //   it cannot write (an emptied number field) out of the editor's …Changed event: it is set again, so the record keeps its value;
    // - Mono writes back what an editor reports changed while its binding shows the record's value in it (a Kassenverband null shown
    //   as the first entry would be written as 0): the record keeps its value, as .NET's Binding ignores such a change.
    // An editor keeps a value typed in it and not yet written.
    internal static class EditorBindings
    {
        public static void Follow(Control editor)
        {
            editor.DataBindings.CollectionChanged += (s, e) =>
            {
                if (e.Action != CollectionChangeAction.Add || !(e.Element is Binding b)) return;
                b.FormattingEnabled = true;
                PropertyDescriptor property = null, editorProperty = TypeDescriptor.GetProperties(editor).Find(b.PropertyName, true);
                object record = null, shown = editorProperty.GetValue(editor);
                Func<object, bool> typed = value => b.DataSourceUpdateMode == DataSourceUpdateMode.OnValidation && !Same(value, shown);
                bool busy = false, pushing = false, failed = false;
                EventHandler show = (o, a) =>
                {
                    if (busy || editor.IsDisposed || editor.Focused || typed(editorProperty.GetValue(editor))) return;
                    busy = true;
                    try { b.ReadValue(); }
                    finally { busy = false; }
                };
                PropertyChangedEventHandler recordChanged = (o, a) => show(o, a);
                Action follow = () =>
                {
                    var manager = b.BindingManagerBase;
                    var current = manager != null && manager.Position >= 0 ? manager.Current : null;
                    if (current == record) return;
                    property?.RemoveValueChanged(record, show);
                    if (record is INotifyPropertyChanged before) before.PropertyChanged -= recordChanged;
                    record = current;
                    property = record == null ? null : TypeDescriptor.GetProperties(record).Find(b.BindingMemberInfo.BindingField, true);
                    property?.AddValueChanged(record, show);
                    if (record is INotifyPropertyChanged now) now.PropertyChanged += recordChanged;
                };
                follow();
                b.Format += (o, a) =>
                {
                    shown = a.Value;
                    pushing = true;   // until the editor shows it
                    follow();   // the record shown may be another one
                };
                b.BindingComplete += (o, a) =>
                {
                    if (a.BindingCompleteContext == BindingCompleteContext.ControlUpdate) pushing = false;
                    else failed = a.BindingCompleteState != BindingCompleteState.Success;
                };
                b.Parse += (o, a) =>
                {
                    if (!pushing && b.DataSourceUpdateMode != DataSourceUpdateMode.OnValidation) return;
                    if (!pushing && typed(a.Value))
                    {
                        shown = a.Value;   // written: the record holds it
                        return;
                    }
                    var current = b.BindingManagerBase.Current;   // unchanged in the editor, or changed by showing it: the record keeps its value
                    a.Value = TypeDescriptor.GetProperties(current).Find(b.BindingMemberInfo.BindingField, true).GetValue(current);
                };
                if (b.DataSourceUpdateMode == DataSourceUpdateMode.OnPropertyChanged && editorProperty.ComponentType.Assembly != typeof(EditorBindings).Assembly
                    && TypeDescriptor.GetEvents(editor).Find(b.PropertyName + "Changed", false) == null)
                    editor.Validating += (o, a) =>
                    {
                        failed = false;
                        b.WriteValue();
                        a.Cancel = failed;   // as the Binding does for a value it cannot write
                    };
            };
        }

        private static bool Same(object value, object shown)
        {
            return Equals(value, shown) || (IsEmpty(value) && IsEmpty(shown));
        }

        private static bool IsEmpty(object value)
        {
            return value == null || value is DBNull || value as string == "";
        }
    }
}
