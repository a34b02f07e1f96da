/*
 * Wraps a single IColorDialogStrategy. Showing the form and reading back the color and custom
 * colors all go straight to that strategy, and Dispose releases it through DisposeHelper, which
 * takes the field by reference.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Popup {
    public sealed class ColorDialogController : IDisposable {
        IColorDialogStrategy strategy;

        internal ColorDialogController(IColorDialogStrategy strategy) {
            this.strategy = strategy;
        }

        internal IColorDialogStrategy Strategy { get { return strategy; } }

        public DialogResult ShowForm(IWin32Window owner) {
            return strategy.ShowDialog(owner);
        }

        public Color GetColor() {
            return strategy.GetColor();
        }

        public int[] GetCustomColors() {
            return strategy.GetCustomColors();
        }

        /// <summary>
        /// Read GetColor and GetCustomColors after ShowForm and before this call, because both go
        /// through the strategy this releases.
        /// </summary>
        public void Dispose() {
           DevExpress.Utils.DisposeHelper.Dispose(ref strategy);
        }
    }
}
