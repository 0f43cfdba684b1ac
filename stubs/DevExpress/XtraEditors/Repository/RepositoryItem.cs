// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItem (DevExpress WinForms is not available here)
using System;
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    // Settings of an editor: the Properties of a *Edit control, or an in-place editor of a grid column
    public abstract class RepositoryItem : Component, ISupportInitialize
    {
        private bool readOnly;

        protected RepositoryItem()
        {
            Appearance.Changed += (s, e) => OnChanged();
        }

        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnChanged(); } }

        public void BeginInit() => IsLoading = true;

        public void EndInit()
        {
            IsLoading = false;
            OnChanged();
        }

        // True between BeginInit and EndInit (while the designer code sets the properties)
        internal bool IsLoading { get; private set; }

        // Raised when a setting changes, so the owning editor can apply it
        internal event EventHandler Changed;
        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        // Text the editor shows for a value (the grid uses it for its cells)
        internal virtual string GetDisplayText(object value) => value == null || value is DBNull ? "" : value.ToString();
    }
}
