using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Configuration;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
namespace BHXH.Frm.Properties
{
    [CompilerGenerated][GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0")]
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>Initializes a new instance of the <see cref="Settings"/> class.</summary>
        public Settings()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        private void SettingChangingEventHandler(object sender, SettingChangingEventArgs e){}

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        private void SettingsSavingEventHandler(object sender, CancelEventArgs e){}
    }
}
