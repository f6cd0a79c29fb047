/*
 * Dialog in which the user marks which fingers were actually captured when the number of acquired
 * images differs from what the acquisition profile expects. The caller sets AcquiredImages,
 * Profile and optionally MissingFingers before showing the form. The Shown handler then picks the
 * panel and the list of candidate checkboxes for the profile's capture type, clears them and hooks
 * one shared CheckedChanged handler. That handler keeps a running count of checked boxes and locks
 * the unchecked ones once the count reaches AcquiredImages. OK sets DialogResult.OK only when the
 * count matches, and SelectedFingers then returns the sorted finger codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using acquisition_commons;
using custom_winform_controls;

namespace componente_ixdelor_lib
{
    public partial class FingerprintSelectionForm : Form
    {
        /// <summary>
        /// Number of fingers the user must mark. It is read in Shown, so it must be set before the
        /// form is shown; zero hides every panel and disables OK.
        /// </summary>
        public int AcquiredImages;
        /// <summary>
        /// Finger codes whose boxes stay disabled and cannot be chosen; null means no finger is
        /// excluded.
        /// </summary>
        public HashSet<int> MissingFingers = null;
        /// <summary>
        /// Chooses the panel and candidate boxes; null, or expectedImages equal to AcquiredImages,
        /// leaves nothing to select.
        /// </summary>
        internal AcquisitionProfile Profile;

        /// <summary>
        /// Maps each of the ten checkboxes to its CodigoDedo code, used both for the MissingFingers
        /// lookups and to build SelectedFingers.
        /// </summary>
        private Dictionary<CheckBox, int> itemLabels = new Dictionary<CheckBox, int>();
        /// <summary>
        /// Number of checked candidate boxes, kept by dedoCheckBox_CheckedChanged and reset to 0 in
        /// Shown.
        /// </summary>
        private int currentCount;
        /// <summary>
        /// Boxes for the current capture type; only these are locked, unlocked and read. Null until
        /// Shown has run.
        /// </summary>
        private List<CheckBox> curCheckBoxItems;
        public FingerprintSelectionForm()
        {
            InitializeComponent();
            itemLabels.Add(pulgarDerechoCheckBox, CodigoDedo.PULGAR_DERECHO);
            itemLabels.Add(indiceDerechoCheckBox, CodigoDedo.INDICE_DERECHO);
            itemLabels.Add(medioDerechoCheckBox, CodigoDedo.MEDIO_DERECHO);
            itemLabels.Add(anularDerechoCheckBox, CodigoDedo.ANULAR_DERECHO);
            itemLabels.Add(meniqueDerechoCheckBox, CodigoDedo.MENIQUE_DERECHO);
            itemLabels.Add(pulgarIzquierdoCheckBox, CodigoDedo.PULGAR_IZQUIERDO);
            itemLabels.Add(indiceIzquierdoCheckBox, CodigoDedo.INDICE_IZQUIERDO);
            itemLabels.Add(medioIzquierdoCheckBox, CodigoDedo.MEDIO_IZQUIERDO);
            itemLabels.Add(anularIzquierdoCheckBox, CodigoDedo.ANULAR_IZQUIERDO);
            itemLabels.Add(meniqueIzquierdoCheckBox, CodigoDedo.MENIQUE_IZQUIERDO);
            Shown += (object sender, EventArgs e) =>
            {
                curCheckBoxItems = new List<CheckBox>();
                if (AcquiredImages == 0)
                {
                    mensajeAlert.Style = ControlStyle.Warning;
                    mensajeAlert.AlertText = "Ningún dedo disponible escoger.";
                    dedosDerechaPanel.Visible = false;
                    dedosIzquierdaPanel.Visible = false;
                    dedosPulgaresPanel.Visible = false;
                    okButton.Enabled = false;
                    return; 
                }
                else
                {
                    if (AcquiredImages == 1)
                    {
                        mensajeAlert.AlertText = "Indicar el dedo capturado";
                    }
                    else
                    {
                        mensajeAlert.AlertText = "Indicar los " + AcquiredImages.ToString() + " dedos capturados";
                    }
                }

                // Unlike the branches that return, this one falls through to the reset and binding
                // with an empty candidate list, overwriting the prompt set above.
                if (Profile == null || AcquiredImages == Profile.expectedImages)
                {
                    dedosDerechaPanel.Visible = false;
                    dedosIzquierdaPanel.Visible = false;
                    dedosPulgaresPanel.Visible = false;
                    mensajeAlert.Style = ControlStyle.Warning;
                    mensajeAlert.AlertText = "La cantidad de dedos capturados y esperados coincide. No se requiere ninguna acción.";
                }
                else if (Profile.captureType == CaptureType.CAPTURE_LEFT_4_FINGERS)
                {
                    dedosDerechaPanel.Visible = false;
                    dedosIzquierdaPanel.Visible = true;
                    dedosPulgaresPanel.Visible = false;
                    curCheckBoxItems.Add(indiceIzquierdoCheckBox);
                    curCheckBoxItems.Add(medioIzquierdoCheckBox);
                    curCheckBoxItems.Add(anularIzquierdoCheckBox);
                    curCheckBoxItems.Add(meniqueIzquierdoCheckBox);
                    this.Text = "Selección de dedos de la mano izquierda";
                }
                else if (Profile.captureType == CaptureType.CAPTURE_RIGHT_4_FINGERS)
                {
                    dedosDerechaPanel.Visible = true;
                    dedosIzquierdaPanel.Visible = false;
                    dedosPulgaresPanel.Visible = false;
                    // Insertion order does not affect the result, because SelectedFingers sorts
                    // the codes.
                    curCheckBoxItems.Add(meniqueDerechoCheckBox);
                    curCheckBoxItems.Add(anularDerechoCheckBox);
                    curCheckBoxItems.Add(medioDerechoCheckBox);
                    curCheckBoxItems.Add(indiceDerechoCheckBox);
                    this.Text = "Selección de dedos de la mano derecha";
                }
                else if (Profile.captureType == CaptureType.CAPTURE_2_THUMBS)
                {
                    dedosDerechaPanel.Visible = false;
                    dedosIzquierdaPanel.Visible = false;
                    dedosPulgaresPanel.Visible = true;
                    curCheckBoxItems.Add(pulgarDerechoCheckBox);
                    curCheckBoxItems.Add(pulgarIzquierdoCheckBox);
                    this.Text = "Selección de dedos pulgares";
                }
                else
                {
                    mensajeAlert.Style = ControlStyle.Warning;
                    mensajeAlert.AlertText = "Ninguna acción disponible.";
                    dedosDerechaPanel.Visible = false;
                    dedosIzquierdaPanel.Visible = false;
                    dedosPulgaresPanel.Visible = false;
                    okButton.Enabled = false;
                    return;
                }
                // Boxes are cleared before the handler is bound, so setting Checked to false here
                // does not change currentCount.
                currentCount = 0;
                foreach (CheckBox w in curCheckBoxItems)
                {
                    // A box is usable unless its code is listed in MissingFingers.
                    w.Enabled = (MissingFingers == null || !MissingFingers.Contains(itemLabels[w]));
                    w.Checked = false;
                }
                bindCheckBoxEvents();
            };
            okButton.Click += (object sender, EventArgs e) =>
            {
                // On a count mismatch the form stays open and only a warning is shown.
                if (currentCount == AcquiredImages)
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                else MessageBox.Show("No se han indicado todos los dedos capturados", "Selección de dedos", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            };
            // Detaches the shared handler from all ten boxes when the form closes.
            FormClosing += (object sender, FormClosingEventArgs e) =>
            {
                unBindCheckBoxEvents();
            };
        }
        /// <summary>
        /// Hooks every box, including those on hidden panels; only the visible candidates can
        /// actually change.
        /// </summary>
        private void bindCheckBoxEvents()
        {
            meniqueDerechoCheckBox.CheckedChanged += dedoCheckBox_CheckedChanged;
            anularDerechoCheckBox.CheckedChanged += dedoCheckBox_CheckedChanged;
            medioDerechoCheckBox.CheckedChanged += dedoCheckBox_CheckedChanged;
            indiceDerechoCheckBox.CheckedChanged += dedoCheckBox_CheckedChanged;

            indiceIzquierdoCheckBox.CheckedChanged += dedoCheckBox_CheckedChanged;
            medioIzquierdoCheckBox.CheckedChanged += dedoCheckBox_CheckedChanged;
            anularIzquierdoCheckBox.CheckedChanged += dedoCheckBox_CheckedChanged;
            meniqueIzquierdoCheckBox.CheckedChanged += dedoCheckBox_CheckedChanged;

            pulgarDerechoCheckBox.CheckedChanged += dedoCheckBox_CheckedChanged;
            pulgarIzquierdoCheckBox.CheckedChanged += dedoCheckBox_CheckedChanged;
        }
        private void unBindCheckBoxEvents()
        {
            meniqueDerechoCheckBox.CheckedChanged -= dedoCheckBox_CheckedChanged;
            anularDerechoCheckBox.CheckedChanged -= dedoCheckBox_CheckedChanged;
            medioDerechoCheckBox.CheckedChanged -= dedoCheckBox_CheckedChanged;
            indiceDerechoCheckBox.CheckedChanged -= dedoCheckBox_CheckedChanged;

            indiceIzquierdoCheckBox.CheckedChanged -= dedoCheckBox_CheckedChanged;
            medioIzquierdoCheckBox.CheckedChanged -= dedoCheckBox_CheckedChanged;
            anularIzquierdoCheckBox.CheckedChanged -= dedoCheckBox_CheckedChanged;
            meniqueIzquierdoCheckBox.CheckedChanged -= dedoCheckBox_CheckedChanged;

            pulgarDerechoCheckBox.CheckedChanged -= dedoCheckBox_CheckedChanged;
            pulgarIzquierdoCheckBox.CheckedChanged -= dedoCheckBox_CheckedChanged;
        }
        /// <summary>
        /// Example with AcquiredImages = 2 on the right hand: checking index and middle brings the
        /// count to 2 and disables ring and little; unchecking middle drops it to 1 and re-enables
        /// the disabled boxes that are not missing.
        /// </summary>
        private void dedoCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox s = (CheckBox)sender;
            if (s.Checked)
                currentCount++;
            else
                currentCount--;
            // Once the limit is reached, every unchecked candidate is locked so no more can be
            // ticked.
            if (currentCount >= AcquiredImages)
            {
                foreach (CheckBox w in curCheckBoxItems)
                {
                    if (!w.Checked) w.Enabled = false;
                }
            }
            else
            {
                foreach (CheckBox w in curCheckBoxItems)
                {
                    // Only disabled boxes are revisited, and MissingFingers is checked again so
                    // excluded fingers stay locked.
                    if (!w.Enabled) w.Enabled = MissingFingers == null || !MissingFingers.Contains(itemLabels[w]);
                }
            }
        }
        /// <summary>
        /// Codes of the checked candidate boxes, or null unless exactly AcquiredImages boxes are
        /// checked.
        /// </summary>
        public List<int> SelectedFingers
        {
            get
            {
                if (currentCount == AcquiredImages)
                {
                    List<int> ret = new List<int>();
                    foreach (CheckBox w in curCheckBoxItems)
                    {
                        if (w.Checked)
                        {
                            ret.Add(itemLabels[w]);
                        }
                    }
                    // Sorted ascending by code, so the result does not depend on the per-hand
                    // order of curCheckBoxItems.
                    ret.Sort();
                    return ret;
                }
                return null;
            }
        }
    }
}
