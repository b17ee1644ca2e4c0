/*
 * Base user control for an Outlook property page, visible to COM and implementing the interop
 * PropertyPage interface. On load it looks up the hosting PropertyPageSite, and setting Dirty to
 * true then reports the change through the site's OnStatusChange. Apply runs the overridable
 * OnApply hook and then clears the dirty flag.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;

namespace pelranor.Outlook.EmailPlugin.Lib
{
    [ComVisible(true)]
    public class PropertyPageBase : UserControl, Microsoft.Office.Interop.Outlook.PropertyPage
    {
        private PropertyPageSite _site;
        private bool _isDirty;

        public PropertyPageBase()
        {
            InitializeComponent();
        }

        protected virtual void OnApply()
        {
            // empty
        }

        protected override void OnLoad(EventArgs e)
        {
            // The host site is fetched through an internal Forms interface by reflection. Any
            // failure of that lookup (as under Mono, which has no such interface) leaves _site null.
            try
            {
                var path = typeof(Object).Assembly.CodeBase.Replace(@"mscorlib.dll", @"System.Windows.Forms.dll");
                path = path.Replace(@"file:///", "");
                var asmName = AssemblyName.GetAssemblyName(path).FullName;
                var unsafeNativeMethodsType = Type.GetType(Assembly.CreateQualifiedName(asmName, @"System.Windows.Forms.UnsafeNativeMethods"));
                var oleObjectType = unsafeNativeMethodsType.GetNestedType("IOleObject");
                var methodInfo = oleObjectType.GetMethod("GetClientSite");
                // GetClientSite is invoked with this control as target; a result that does not
                // cast to PropertyPageSite throws, and the catch clears _site.
                _site = methodInfo != null ? (PropertyPageSite)methodInfo.Invoke(this, null) : null;
            }
            catch (System.Exception)
            {
                _site = null;
            }
            base.OnLoad(e);
        }

        public bool Dirty
        {
            set 
            {
                _isDirty = value;
                // Without a site the flag still changes, but no host is told.
                if (value && _site != null)
                {
                    _site.OnStatusChange();
                }
            }

            get
            {
                return _isDirty;
            }
            
        }

        public void Apply()
        {
            OnApply();
            // The flag is cleared directly, so OnStatusChange is not called, and an exception from
            // OnApply leaves it set.
            _isDirty = false;
        }

        public virtual void GetPageInfo(ref string HelpFile, ref int HelpContext)
        {
            // empty
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // PropertyPageBase
            this.Name = "PropertyPageBase";
            this.ResumeLayout(false);

        }
    }
}
