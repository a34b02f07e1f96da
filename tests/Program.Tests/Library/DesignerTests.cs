/*
 * Tests design-time help keywords and collection-editor item attributes. A stub help service is
 * placed in a service container, and DesignTimeHelp.Show is called for two property descriptors
 * and a null one. The stub records each F1 keyword, a full type name followed by the property
 * name, and shows that none is left in the context afterwards. The item-info attribute is then
 * built once from a Type and once from an assembly-qualified type name string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.Utils.Design;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ColorPick.Picker;
using DevExpress.XtraEditors.Designer.Utils;
using Xunit;

namespace Program.Tests.Library
{
    public class DesignerTests
    {
        /// <summary>A help context that keeps every F1 keyword added and the ones still in it.</summary>
        sealed class Help : IHelpService
        {
            /// <summary>
            /// Added keeps every value ever passed in, while Current drops values on remove or
            /// clear, so the two lists show what was added and what is still active.
            /// </summary>
            public readonly List<string> Added = new List<string>(), Current = new List<string>();
            public void AddContextAttribute(string name, string value, HelpKeywordType keywordType) { Added.Add(value); Current.Add(value); }
            public void RemoveContextAttribute(string name, string value) => Current.Remove(value);
            public void ClearContextAttributes() => Current.Clear();
            /// <summary>
            /// Returns itself, so keywords added in a local context land in the same lists.
            /// </summary>
            public IHelpService CreateLocalContext(HelpContextType contextType) => this;
            public void RemoveLocalContext(IHelpService localContext) { }
            public void ShowHelpFromKeyword(string helpKeyword) { }
            public void ShowHelpFromUrl(string helpUrl) { }
        }

        [Fact]
        public void HelpForAPropertyAndCollectionEditorItems()
        {
            var help = new Help();
            var services = new ServiceContainer();
            services.AddService(typeof(IHelpService), help);
            DesignTimeHelp.Show(services, TypeDescriptor.GetProperties(typeof(SimpleColorPickControl))["Color"]);
            // For ProgressBar's Position, the expected keyword uses the ProgressBarControl type
            // name.
            DesignTimeHelp.Show(services, TypeDescriptor.GetProperties(typeof(ProgressBar))["Position"]);
            // A null descriptor adds no keyword, since the expected Added list holds only two
            // entries.
            DesignTimeHelp.Show(services, (PropertyDescriptor)null);
            Assert.Equal(new[] { "DevExpress.XtraEditors.ColorPick.Picker.SimpleColorPickControl.Color", "DevExpress.XtraEditors.ProgressBarControl.Position" }, help.Added);
            // An empty Current list means each added keyword was removed or cleared again once
            // Show finished.
            Assert.Empty(help.Current);

            // Built from a Type with no image set, so Image is null.
            var byType = new DXCollectionEditorItemInfoAttribute(typeof(ProgressBarControl)) { DisplayName = "Bar" }.GetItemTypeInfo();
            Assert.Equal((typeof(ProgressBarControl), "Bar", null), (byType.Type, byType.DisplayName, byType.Image));
            // The string form is a type name, a comma, then the assembly name; the type is
            // resolved from it and TypeId is the type's full name.
            var byName = new DXCollectionEditorItemInfoAttribute("DevExpress.XtraEditors.VistaCalendarControl, DevExpress.XtraEditors");
            Assert.Equal(typeof(VistaCalendarControl), byName.GetItemTypeInfo().Type);
            Assert.Equal(typeof(VistaCalendarControl).FullName, byName.TypeId);
            // A string with no comma has no assembly part, and the constructor throws
            // IndexOutOfRangeException.
            Assert.Throws<IndexOutOfRangeException>(() => new DXCollectionEditorItemInfoAttribute("NoAssembly"));
        }
    }
}
