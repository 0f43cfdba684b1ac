// Stand-in for DevExpress.XtraEditors.TextEdit (DevExpress WinForms is not available here)
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    // A one-line text editor; EditValue holds the value, Text its display
    public class TextEdit : TextBox
    {
        private readonly RepositoryItemTextEdit properties;
        private object editValue;
        private bool showingValue;

        public TextEdit()
        {
            properties = CreateProperties();
            properties.Changed += (s, e) => ApplyProperties();
            // Mono's Binding shows a null source value as DBNull in an object property (EditValue) and writes DBNull back,
            // where .NET writes null to a reference or nullable property; an empty editor bound to a string would never validate
            DataBindings.CollectionChanged += (s, e) =>
            {
                if (e.Element is Binding b && e.Action == CollectionChangeAction.Add)
                    b.Parse += (o, a) => { if (a.Value is DBNull && a.DesiredType != typeof(object)) a.Value = null; };
            };
            EditorBindings.Follow(this);
        }

        protected virtual RepositoryItemTextEdit CreateProperties() => new RepositoryItemTextEdit();

        public RepositoryItemTextEdit Properties => properties;

        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                ShowValue();
                OnEditValueChanged();
            }
        }

        public bool IsLoading => properties.IsLoading;
        public bool IsDesignMode => DesignMode;

        // Checks the value as leaving the editor would (and so writes it to its binding)
        public bool DoValidate()
        {
            var e = new CancelEventArgs();
            OnValidating(e);
            if (e.Cancel) return false;
            OnValidated(EventArgs.Empty);
            return true;
        }

        public void Reset() => Modified = false;

        protected virtual void OnEditValueChanged() => EditValueChanged?.Invoke(this, EventArgs.Empty);

        protected virtual string GetDisplayText(object value) => properties.GetDisplayText(value);

        protected void ShowValue()
        {
            showingValue = true;
            Text = GetDisplayText(editValue);
            showingValue = false;
        }

        // Left, the editor shows its value formatted (typed "120" as "120,00 €")
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            ShowValue();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!showingValue)
            {
                var value = ParseText(Text);
                if (!Equals(editValue, value))
                {
                    editValue = value;
                    OnEditValueChanged();
                }
            }
            base.OnTextChanged(e);
        }

        // The value of typed text: a number or a date where the mask asks for one, else the text
        protected virtual object ParseText(string text)
        {
            if (text.Length == 0) return editValue is string || properties.AllowNullInput == Utils.DefaultBoolean.False ? "" : null;
            switch (properties.Mask.MaskType)
            {
                case MaskType.Numeric:
                    return decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out var d) ? ChangeType(d) : editValue;
                case MaskType.DateTime:
                case MaskType.DateTimeAdvancingCaret:
                    return DateTime.TryParse(text, out var t) ? t : editValue;
            }
            var code = Convert.GetTypeCode(editValue);
            if (code >= TypeCode.SByte && code <= TypeCode.Decimal)   // a number, also as shown ("120,00 €"); other text is handed on, as DevExpress does
                return decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out var n) ? ChangeType(n) : text;
            return editValue == null || editValue is string ? text : ChangeType(text);
        }

        // Keeps the type the value had before
        private object ChangeType(object value)
        {
            if (editValue == null || editValue is DBNull) return value;
            try { return Convert.ChangeType(value, editValue.GetType(), CultureInfo.CurrentCulture); }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException) { return editValue; }
        }

        protected virtual void ApplyProperties()
        {
            ReadOnly = properties.ReadOnly;
            CharacterCasing = properties.CharacterCasing;
            MaxLength = properties.MaxLength > 0 ? properties.MaxLength : 32767;
            UseSystemPasswordChar = properties.UseSystemPasswordChar;
            if (properties.Appearance.Options.UseFont && properties.Appearance.Font != null) Font = properties.Appearance.Font;
            if (!properties.IsLoading) ShowValue();
        }
    }
}
