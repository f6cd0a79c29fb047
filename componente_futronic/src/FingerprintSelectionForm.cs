/*
 * Lets the user mark which fingers were captured after a scan, given an acquisition profile, the
 * number of images taken and a set of finger codes to rule out, all of which the caller sets
 * before the form is shown. When the form is shown, the profile's finger type picks one of three
 * hand panels and the check boxes it uses, and a shared counter then tracks how many boxes are
 * ticked. Once the counter reaches the image count, the remaining boxes are locked; the OK button
 * closes the form only when the counts match. SelectedFingers then turns the ticked boxes into a
 * sorted list of finger codes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using acquisition_commons;
using componente_futronic.fs6;

namespace componente_futronic
{
    public partial class FingerprintSelectionForm : Form
    {
        /// <summary>
        /// Read when the form is shown: a null profile, or one whose expectedImages equals
        /// AcquiredImages, hides every panel and only shows a notice.
        /// </summary>
        internal AcquisitionProfile Profile;
        /// <summary>
        /// Number of fingers the user must tick; zero disables OK and hides all panels.
        /// </summary>
        public int AcquiredImages;
        /// <summary>
        /// Finger codes whose boxes stay disabled; null leaves every box in the current panel
        /// selectable.
        /// </summary>
        public HashSet<int> MissingFingers;

        /// <summary>
        /// Count of ticked boxes, kept in step by dedoCheckBox_CheckedChanged and compared with
        /// AcquiredImages by the OK handler and SelectedFingers.
        /// </summary>
        private int currentCount;
        /// <summary>
        /// Boxes of the panel chosen for the profile's finger type, rebuilt each time the Shown
        /// handler runs; it stays empty when no panel is chosen.
        /// </summary>
        private List<System.Windows.Forms.CheckBox> curCheckBoxItems;
        /// <summary>
        /// Maps every one of the ten check boxes to its CodigoDedo finger code, so each lookup by
        /// box below finds a key.
        /// </summary>
        private Dictionary<System.Windows.Forms.CheckBox, int> itemLabels;
        

        public FingerprintSelectionForm()
        {
            InitializeComponent();

            itemLabels = new Dictionary<System.Windows.Forms.CheckBox, int>();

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


            // Sets up the panel here rather than in the constructor because Profile,
            // AcquiredImages and MissingFingers are assigned after the form is created.
            this.Shown += delegate(Object sender, EventArgs e)
            {
                curCheckBoxItems = new List<System.Windows.Forms.CheckBox>();

                if (AcquiredImages == 0)
                {
                    mensajeAlert.Style = custom_winform_controls.ControlStyle.WARNING;
                    mensajeAlert.AlertText = "Ningún dedo disponible escoger.";

                    dedosDerechaPanel.Visible = false;
                    dedosIzquierdaPanel.Visible = false;
                    dedosPulgaresPanel.Visible = false;
                    okButton.Enabled = false;
                    return;
                }
                else if (AcquiredImages == 1)
                {
                    mensajeAlert.AlertText = "Indicar el dedo capturado";
                }
                else
                {
                    mensajeAlert.AlertText = "Indicar los "+AcquiredImages+" dedos capturados";
                }

                // This branch does not return, so the code falls through with an empty box list, a
                // zero count and the handlers bound.
                if(Profile == null || (AcquiredImages == Profile.expectedImages))
                {
                    dedosDerechaPanel.Visible = false;
                    dedosIzquierdaPanel.Visible = false;
                    dedosPulgaresPanel.Visible = false;
                    mensajeAlert.Style = custom_winform_controls.ControlStyle.WARNING;
                    mensajeAlert.AlertText = "La cantidad de dedos capturados y esperados coincide. No se requiere ninguna acción.";
                }
                else if (Profile.fingerType == FingerType.FT_LEFT_4_FINGERS)
                {
                    this.dedosDerechaPanel.Visible = false;
                    this.dedosIzquierdaPanel.Visible = true;
                    this.dedosPulgaresPanel.Visible = false;

                    curCheckBoxItems.Add(indiceIzquierdoCheckBox);
                    curCheckBoxItems.Add(medioIzquierdoCheckBox);
                    curCheckBoxItems.Add(anularIzquierdoCheckBox);
                    curCheckBoxItems.Add(meniqueIzquierdoCheckBox);

                    this.Text = "Selección de dedos de la mano izquierda";

                }
                else if (Profile.fingerType == FingerType.FT_RIGHT_4_FINGERS)
                {
                    this.dedosDerechaPanel.Visible = true;
                    this.dedosIzquierdaPanel.Visible = false;
                    this.dedosPulgaresPanel.Visible = false;

                    curCheckBoxItems.Add(meniqueDerechoCheckBox);
                    curCheckBoxItems.Add(anularDerechoCheckBox);
                    curCheckBoxItems.Add(medioDerechoCheckBox);
                    curCheckBoxItems.Add(indiceDerechoCheckBox);

                    this.Text = "Selección de dedos de la mano derecha";
                }
                else if (Profile.fingerType == FingerType.FT_2_THUMBS)
                {
                    this.dedosDerechaPanel.Visible = false;
                    this.dedosIzquierdaPanel.Visible = false;
                    this.dedosPulgaresPanel.Visible = true;

                    curCheckBoxItems.Add(pulgarDerechoCheckBox);
                    curCheckBoxItems.Add(pulgarIzquierdoCheckBox);

                    this.Text = "Selección de dedos pulgares";

                }else
                {
                    mensajeAlert.Style = custom_winform_controls.ControlStyle.WARNING;
                    mensajeAlert.AlertText = "Ninguna acción disponible.";

                    dedosDerechaPanel.Visible = false;
                    dedosIzquierdaPanel.Visible = false;
                    dedosPulgaresPanel.Visible = false;
                    okButton.Enabled = false;
                    return;
                }

                // The count is reset and the boxes unchecked before the handlers are bound, so
                // these resets cannot change the count.
                currentCount = 0;

                foreach (System.Windows.Forms.CheckBox checkBox in curCheckBoxItems)
                {
                    // A box is enabled only if its finger code is absent from MissingFingers.
                    bool enabled = MissingFingers == null || (!MissingFingers.Contains(itemLabels[checkBox]));
                    checkBox.Enabled = enabled;
                    checkBox.Checked = false;
                }

                bindCheckBoxEvents();
            };


            // The OK button has no DialogResult of its own, so the form closes with OK only when
            // this handler sets one; on a count mismatch a warning is shown and the form stays
            // open.
            this.okButton.Click += delegate (object sender, EventArgs e)
            {
                if(currentCount == AcquiredImages)
                {
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show("No se han indicado todos los dedos capturados", "Selección de dedos", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            };

            // Detaches the handlers so a later showing can bind them again without a box firing
            // twice per change.
            this.FormClosing += delegate (object sender, FormClosingEventArgs e)
            {
                unBindCheckBoxEvents();
            };

        }
        

        /// <summary>
        /// Binds all ten boxes, including those in hidden panels; only boxes in curCheckBoxItems
        /// are ever enabled or disabled afterwards.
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
        /// Keeps currentCount equal to the number of ticked boxes and locks or unlocks the rest.
        /// Example: AcquiredImages is 2 with the right-hand panel; ticking index and middle brings
        /// the count to 2 and disables ring and little; unticking middle brings it to 1 and
        /// re-enables them unless their codes are in MissingFingers.
        /// </summary>
        private void dedoCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox curCheckBox = (CheckBox)sender;
            if (curCheckBox.Checked)
            {
                currentCount++;
            }
            else {
                currentCount--;
            }

            
            // At the limit, only unticked boxes are disabled, so ticked ones can still be cleared.
            if (currentCount >= AcquiredImages)
            {
                foreach (System.Windows.Forms.CheckBox checkBox in curCheckBoxItems)
                {
                    if (!checkBox.Checked)
                    {
                        checkBox.Enabled = false;
                    }
                }
            }
            else
            {
                foreach (System.Windows.Forms.CheckBox checkBox in curCheckBoxItems)
                {
                    // Only disabled boxes are reconsidered, and the same MissingFingers test as in
                    // the Shown handler keeps excluded fingers locked.
                    if (!checkBox.Enabled)
                    {
                        bool enabled = MissingFingers == null || (!MissingFingers.Contains(itemLabels[checkBox]));
                        checkBox.Enabled = enabled;
                    }
                }
            }

        }



        /// <summary>
        /// Returns null unless exactly AcquiredImages boxes are ticked, so callers must check for
        /// null before use.
        /// </summary>
        public List<int> SelectedFingers
        {
            get
            {
                List<int> retVal = null;

                if (currentCount == AcquiredImages)
                {
                    retVal = new List<int>();
                    foreach (CheckBox checkBox in curCheckBoxItems)
                    {
                        if (checkBox.Checked)
                        {
                            retVal.Add(itemLabels[checkBox]);
                        }
                    }
                    // Sorting orders the result by finger code value, not by the order of the
                    // boxes in curCheckBoxItems, so right-hand selections come out the same
                    // whichever panel order is used.
                    retVal.Sort();
                }
                return retVal;
            }
        }
    }
}
