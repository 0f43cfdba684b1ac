// Part of the DevExpress stand-in (DevExpress WinForms is not available here): a column bound to a nested property
// path such as "Artikeldaten.ExtArtikelNo" reads (and writes) along the path; a null on the way gives null
using System;
using System.ComponentModel;

namespace DevExpress.XtraGrid.Views.Grid
{
    internal sealed class PfadEigenschaft : PropertyDescriptor
    {
        private readonly PropertyDescriptor[] glieder;

        private PfadEigenschaft(string pfad, PropertyDescriptor[] glieder) : base(pfad, null) { this.glieder = glieder; }

        internal static PropertyDescriptor Finde(PropertyDescriptorCollection eigenschaften, string pfad)
        {
            var namen = (pfad ?? "").Split('.');
            if (namen.Length < 2) return null;
            var glieder = new PropertyDescriptor[namen.Length];
            for (int i = 0; i < namen.Length; i++)
            {
                glieder[i] = (i == 0 ? eigenschaften : TypeDescriptor.GetProperties(glieder[i - 1].PropertyType)).Find(namen[i], true);
                if (glieder[i] == null) return null;
            }
            return new PfadEigenschaft(pfad, glieder);
        }

        private object Besitzer(object zeile)
        {
            for (int i = 0; i < glieder.Length - 1 && zeile != null; i++) zeile = glieder[i].GetValue(zeile);
            return zeile;
        }

        public override object GetValue(object component)
        {
            var besitzer = Besitzer(component);
            return besitzer == null ? null : glieder[glieder.Length - 1].GetValue(besitzer);
        }

        public override void SetValue(object component, object value)
        {
            var besitzer = Besitzer(component);
            if (besitzer != null) glieder[glieder.Length - 1].SetValue(besitzer, value);
        }

        public override Type ComponentType => glieder[0].ComponentType;
        public override Type PropertyType => glieder[glieder.Length - 1].PropertyType;
        public override bool IsReadOnly => glieder[glieder.Length - 1].IsReadOnly;
        public override bool CanResetValue(object component) => false;
        public override void ResetValue(object component) { }
        public override bool ShouldSerializeValue(object component) => false;
    }
}
