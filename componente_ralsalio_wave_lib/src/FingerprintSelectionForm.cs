/*
 * Lets the operator mark which fingers were captured when the number of acquired images differs
 * from the number the capture mode expects. On Shown it picks one panel and one list of checkboxes
 * from the slap type, resets those boxes, and then attaches one shared CheckedChanged handler to
 * all ten boxes. The handler keeps a running count of checked boxes and disables the unchecked
 * ones once that count reaches AcquiredImages. OK closes the dialog only when the count equals
 * AcquiredImages, and SelectedFingers then returns the sorted codes of the checked boxes.
 * CaptureMode and AcquiredImages must be set before the form is shown, because the Shown handler
 * reads them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace componente_ralsalio_wave_lib
{
    public partial class FingerprintSelectionForm : Form
    {
        /// <summary>
        /// Read only in the Shown handler; null is treated like a match between captured and
        /// expected counts, so no fingers are offered.
        /// </summary>
        public CaptureMode CaptureMode;
        /// <summary>
        /// Number of boxes the user must check; the handler, the OK button and SelectedFingers all
        /// compare currentCount against it.
        /// </summary>
        public int AcquiredImages;
        /// <summary>
        /// Running count of checked boxes, kept by dedoCheckBox_CheckedChanged and reset to zero on
        /// each Shown.
        /// </summary>
        private int currentCount;
        /// <summary>
        /// Boxes offered for the current slap type, rebuilt on each Shown; it stays empty when no
        /// panel is shown.
        /// </summary>
        List<CheckBox> curCheckBoxItems;

        /// <summary>
        /// Finger code for each checkbox; these codes are the values SelectedFingers returns.
        /// </summary>
        private Dictionary<CheckBox, int> itemLabels = new Dictionary<CheckBox, int>();

        public FingerprintSelectionForm()
        {
            InitializeComponent();

            // Right hand gets codes 1 to 5 from thumb to little finger, and the left hand gets 6
            // to 10 in the same order.
            itemLabels.Add(pulgarDerechoCheckBox, 1);
            itemLabels.Add(indiceDerechoCheckBox, 2);
            itemLabels.Add(medioDerechoCheckBox, 3);
            itemLabels.Add(anularDerechoCheckBox, 4);
            itemLabels.Add(meniqueDerechoCheckBox, 5);

            itemLabels.Add(pulgarIzquierdoCheckBox, 6);
            itemLabels.Add(indiceIzquierdoCheckBox, 7);
            itemLabels.Add(medioIzquierdoCheckBox, 8);
            itemLabels.Add(anularIzquierdoCheckBox, 9);
            itemLabels.Add(meniqueIzquierdoCheckBox, 10);

            Shown += (sender, e) =>
            {
                curCheckBoxItems = new List<CheckBox>();
                // Uses the singular message when one finger is expected; a null CaptureMode falls
                // to the plural text, which the next branch then replaces.
                if (this.CaptureMode != null && this.CaptureMode.expected == 1)
                {
                    mensajeAlert.AlertText = "Indicar el dedo capturado";
                } else
                {
                    mensajeAlert.AlertText = "Indicar los " + this.AcquiredImages + " dedos capturados";
                }

                // When the counts already match, every panel is hidden and the success text
                // overwrites the message set above.
                if (this.CaptureMode == null || this.AcquiredImages == this.CaptureMode.expected)
                {
                    dedosDerechaPanel.Visible = false;
                    dedosIzquierdaPanel.Visible = false;
                    dedosPulgaresPanel.Visible = false;
                    mensajeAlert.Style = custom_winform_controls.ControlStyle.SUCCESS;
                    mensajeAlert.AlertText = "La cantidad de dedos capturados y esperados coincide. No se requiere ninguna acción.";
                }
                else if (this.CaptureMode.slapType == SlapType.RS_SLAP_LEFT_FOUR)
                {
                    dedosDerechaPanel.Visible = false;
                    dedosIzquierdaPanel.Visible = true;
                    dedosPulgaresPanel.Visible = false;

                    // RS_SLAP_LEFT_FOUR offers only the four left-hand fingers, without the thumb.
                    curCheckBoxItems.Add(indiceIzquierdoCheckBox);
                    curCheckBoxItems.Add(medioIzquierdoCheckBox);
                    curCheckBoxItems.Add(anularIzquierdoCheckBox);
                    curCheckBoxItems.Add(meniqueIzquierdoCheckBox);

                    this.Text = "Selección de dedos de la mano izquierda";
                }
                else if (this.CaptureMode.slapType == SlapType.RS_SLAP_RIGHT_FOUR)
                {
                    dedosDerechaPanel.Visible = true;
                    dedosIzquierdaPanel.Visible = false;
                    dedosPulgaresPanel.Visible = false;

                    // RS_SLAP_RIGHT_FOUR offers only the four right-hand fingers, without the thumb.
                    curCheckBoxItems.Add(meniqueDerechoCheckBox);
                    curCheckBoxItems.Add(anularDerechoCheckBox);
                    curCheckBoxItems.Add(medioDerechoCheckBox);
                    curCheckBoxItems.Add(indiceDerechoCheckBox);

                    this.Text = "Selección de dedos de la mano derecha";
                }
                else if (this.CaptureMode.slapType == SlapType.RS_SLAP_TWO_THUMB)
                {
                    dedosDerechaPanel.Visible = false;
                    dedosIzquierdaPanel.Visible = false;
                    dedosPulgaresPanel.Visible = true;

                    // RS_SLAP_TWO_THUMB offers both thumbs.
                    curCheckBoxItems.Add(pulgarDerechoCheckBox);
                    curCheckBoxItems.Add(pulgarIzquierdoCheckBox);

                    this.Text = "Selección de dedos pulgares";
                }
                else
                {
                    mensajeAlert.Style = custom_winform_controls.ControlStyle.SUCCESS;
                    mensajeAlert.AlertText = "Ninguna acción disponible.";
                    dedosDerechaPanel.Visible = false;
                    dedosIzquierdaPanel.Visible = false;
                    dedosPulgaresPanel.Visible = false;
                }

                // The reset happens while the handler is still detached, so clearing Checked does
                // not change currentCount; binding follows afterwards.
                currentCount = 0;
                foreach(CheckBox i in curCheckBoxItems)
                {
                    if (!i.Enabled)
                    {
                        i.Enabled = true;
                    }
                    i.Checked = false;
                }

                bindCheckBoxEvents();
            };

            okButton.Click += (sender, e) =>
            {
                // For example, with AcquiredImages 3 and two boxes checked, a warning is shown and
                // the dialog stays open.
                if (currentCount == this.AcquiredImages)
                {
                    DialogResult = DialogResult.OK;
                } else
                {
                    MessageBox.Show("No se han indicado todos los dedos capturados", "Selección de dedos", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            };

            // Detaching here matters because Shown attaches the handler again each time; without
            // this, a reshown form would count every change twice.
            FormClosing += (sender, e) =>
            {
                unBindCheckBoxEvents();
            };
        }

        private void bindCheckBoxEvents()
        {
            pulgarDerechoCheckBox.CheckedChanged += dedoCheckBox_CheckedChanged;
            indiceDerechoCheckBox.CheckedChanged += dedoCheckBox_CheckedChanged;
            medioDerechoCheckBox.CheckedChanged += dedoCheckBox_CheckedChanged;
            anularDerechoCheckBox.CheckedChanged += dedoCheckBox_CheckedChanged;
            meniqueDerechoCheckBox.CheckedChanged += dedoCheckBox_CheckedChanged;
            pulgarIzquierdoCheckBox.CheckedChanged += dedoCheckBox_CheckedChanged;
            indiceIzquierdoCheckBox.CheckedChanged += dedoCheckBox_CheckedChanged;
            medioIzquierdoCheckBox.CheckedChanged += dedoCheckBox_CheckedChanged;
            anularIzquierdoCheckBox.CheckedChanged += dedoCheckBox_CheckedChanged;
            meniqueIzquierdoCheckBox.CheckedChanged += dedoCheckBox_CheckedChanged;
        }

        private void unBindCheckBoxEvents()
        {
            pulgarDerechoCheckBox.CheckedChanged -= dedoCheckBox_CheckedChanged;
            indiceDerechoCheckBox.CheckedChanged -= dedoCheckBox_CheckedChanged;
            medioDerechoCheckBox.CheckedChanged -= dedoCheckBox_CheckedChanged;
            anularDerechoCheckBox.CheckedChanged -= dedoCheckBox_CheckedChanged;
            meniqueDerechoCheckBox.CheckedChanged -= dedoCheckBox_CheckedChanged;
            pulgarIzquierdoCheckBox.CheckedChanged -= dedoCheckBox_CheckedChanged;
            indiceIzquierdoCheckBox.CheckedChanged -= dedoCheckBox_CheckedChanged;
            medioIzquierdoCheckBox.CheckedChanged -= dedoCheckBox_CheckedChanged;
            anularIzquierdoCheckBox.CheckedChanged -= dedoCheckBox_CheckedChanged;
            meniqueIzquierdoCheckBox.CheckedChanged -= dedoCheckBox_CheckedChanged;
        }

        /// <summary>
        /// Shared by all ten boxes; each check adds one to currentCount and each uncheck subtracts
        /// one.
        /// </summary>
        private void dedoCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox item = (CheckBox)sender;
            if (item.Checked)
            {
                currentCount++;
            } else
            {
                currentCount--;
            }

            // With AcquiredImages 2 and the right index and middle boxes checked, the count is 2
            // and the ring and little boxes are disabled. Unchecking one drops the count to 1 and
            // re-enables them all.
            if (currentCount >= this.AcquiredImages)
            {
                foreach (CheckBox ccb in curCheckBoxItems)
                {
                    if (!ccb.Checked)
                    {
                        ccb.Enabled = false;
                    }
                }
            } else
            {
                foreach (CheckBox ccb in curCheckBoxItems)
                {
                    if (!ccb.Enabled)
                    {
                        ccb.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Returns null unless exactly AcquiredImages boxes are checked; otherwise it returns the
        /// itemLabels codes of the checked boxes in the offered list.
        /// </summary>
        public List<int> SelectedFingers
        {
            get
            {
                if(currentCount == this.AcquiredImages)
                {
                    List<int> res = new List<int>();
                    foreach(CheckBox cb in curCheckBoxItems)
                    {
                        if (cb.Checked)
                        {
                            res.Add(itemLabels[cb]);
                        }
                    }
                    // Sorting makes the result independent of list order, which matters because
                    // the right-hand list runs from the little finger to the index. For example,
                    // right middle and index checked gives [2, 3].
                    res.Sort();
                    return res;
                } else {
                    return null;
                }
            }
        }
    }
}
