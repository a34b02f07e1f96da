/*
 * Asks for the form to be shown only after its initialization has finished.
 */
using DevExpress.XtraEditors;
namespace DevExpress.XtraEditors.Filtering {
  public class FilterEditorForm : XtraForm {
    protected override FormShowMode ShowMode { get { return FormShowMode.AfterInitialization; } }		
  }
}
