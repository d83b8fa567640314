/*
 * A modal dialog collects a pixel size and fourteen per-class colours for a laser-point image, and
 * hands them back through public fields. The caller fills m_PixelSize and m_LaserPointColors (or
 * calls SetDefaultColors), calls SetFormValues, shows the form, and reads the fields after it
 * closes. The constructor builds the controls, replaces their texts with localised ones, and lists
 * the swatch buttons so that list index, array index and label row all agree. Colour picks and the
 * default-colours button write into the public array at once, even if the dialog is later
 * cancelled. The pixel size is written back only when OK accepts a parsable value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

namespace LaserScanning
{
    /// <summary>
    /// Dialog for the laser-point image settings: pixel size and one colour per point class.
    /// Results are returned through the public fields.
    /// </summary>
    public class frmLaserPointImageSettings : Form
    {
        #region UI Controls 

        private Button btnCancel;
        private Button btnOK;
        private GroupBox grbLaserPoint;
        private ComboBox cmbPixelSize;
        private Label lblPixelSize;
        private GroupBox grbClassColors;
        private Label lblLowPoint;
        private Label lblBuilding;
        private Label lblHighVeg;
        private Label lblMeanVeg;
        private Label lblLowVeg;
        private Label lblGround;
        private Label lblUnclassified;
        private Label lblCreatedNeverClassified;
        private ColorDialog colorDialog1;
        private Button btnDefaultColors;
        private Button button7;
        private Button button6;
        private Button button5;
        private Button button4;
        private Button button3;
        private Button button2;
        private Button button1;
        private Button button0;
        private Button button13;
        private Button button12;
        private Button button11;
        private Button button10;
        private Button button9;
        private Button button8;
        private Label lblReserved3;
        private Label lblOverlap;
        private Label lblReserved2;
        private Label lblReserved1;
        private Label lblWater;
        private Label lblKey;


        #endregion

        /// <summary>
        /// Holds the fourteen colour buttons in class order. It is filled once in LoadFormData.
        /// </summary>
        List<Button> butttonColor = new List<Button>();

        /// <summary>
        /// Fourteen class colours. Index i belongs to button i and to the label on the same row.
        /// The entries stay at default(Color) until the caller fills them or SetDefaultColors runs.
        /// </summary>
        public Color[] m_LaserPointColors = new Color[14];
        /// <summary>
        /// Pixel size in metres. It is overwritten only when OK is pressed.
        /// </summary>
        public float m_PixelSize = 1.0f;

        /// <summary>
        /// InitializeComponent must run first, because the language and list steps use the controls
        /// it creates.
        /// </summary>
        public frmLaserPointImageSettings()
        {
            this.InitializeComponent();
            this.InitializeLanguage();
            // LoadFormData selects index 1 in the combo, so the box shows "1.0" until a later
            // SetFormValues call overwrites that text.
            this.LoadFormData();
        }

        /// <summary>
        /// Localised text for every visible caption comes from GeneralClient. Controls left out
        /// here keep the text set in InitializeComponent, so a new label or button needs its own
        /// line.
        /// </summary>
        private void InitializeLanguage()
        {
            // Each text is looked up by form name and control name in the user's language. This
            // replaces the design-time text set in InitializeComponent.
            this.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, this.Name, GeneralClient.UserLanguage);

            // The pixel-size group and its caption label.
            this.grbLaserPoint.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, this.grbLaserPoint.Name, GeneralClient.UserLanguage);
            this.lblPixelSize.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, this.lblPixelSize.Name, GeneralClient.UserLanguage);

            // The class-colour group, then one label per row from top to bottom. The rows follow
            // the same index order as the swatch buttons.
            this.grbClassColors.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, this.grbClassColors.Name, GeneralClient.UserLanguage);
            this.lblCreatedNeverClassified.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, this.lblCreatedNeverClassified.Name, GeneralClient.UserLanguage);
            this.lblUnclassified.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, this.lblUnclassified.Name, GeneralClient.UserLanguage);
            this.lblGround.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, this.lblGround.Name, GeneralClient.UserLanguage);
            this.lblLowVeg.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, this.lblLowVeg.Name, GeneralClient.UserLanguage);
            this.lblMeanVeg.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, this.lblMeanVeg.Name, GeneralClient.UserLanguage);
            this.lblHighVeg.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, this.lblHighVeg.Name, GeneralClient.UserLanguage);
            this.lblBuilding.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, this.lblBuilding.Name, GeneralClient.UserLanguage);
            this.lblLowPoint.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, this.lblLowPoint.Name, GeneralClient.UserLanguage);
            this.lblKey.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, this.lblKey.Name, GeneralClient.UserLanguage);
            this.lblWater.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, this.lblWater.Name, GeneralClient.UserLanguage);
            this.lblReserved1.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, this.lblReserved1.Name, GeneralClient.UserLanguage);
            this.lblReserved2.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, this.lblReserved2.Name, GeneralClient.UserLanguage);
            this.lblOverlap.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, this.lblOverlap.Name, GeneralClient.UserLanguage);
            this.lblReserved3.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, this.lblReserved3.Name, GeneralClient.UserLanguage);
            this.btnDefaultColors.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, this.btnDefaultColors.Name, GeneralClient.UserLanguage);

            // OK and Cancel take their text from the shared "Common" section rather than from this
            // form's own entries.
            this.btnOK.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", this.btnOK.Name, GeneralClient.UserLanguage);
            // The Cancel text comes from the same shared section as OK, so both stay consistent
            // across forms.
            this.btnCancel.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", this.btnCancel.Name, GeneralClient.UserLanguage);
        }

        private void LoadFormData()
        {
            // The order of these adds maps list index i to button i and to m_LaserPointColors[i].
            // PaintColorsToAllButtons and PaintColorToButton both depend on that mapping.
            this.butttonColor.Add(this.button0);
            // Button k lands at list index k. Swapping two adds would make a swatch show, and a
            // click edit, a different class's colour.
            this.butttonColor.Add(this.button1);
            this.butttonColor.Add(this.button2);
            this.butttonColor.Add(this.button3);
            this.butttonColor.Add(this.button4);
            this.butttonColor.Add(this.button5);
            this.butttonColor.Add(this.button6);
            this.butttonColor.Add(this.button7);
            this.butttonColor.Add(this.button8);
            this.butttonColor.Add(this.button9);
            this.butttonColor.Add(this.button10);
            this.butttonColor.Add(this.button11);
            this.butttonColor.Add(this.button12);
            this.butttonColor.Add(this.button13);

            // Index 1 is "1.0", which matches the 1.0f starting value of m_PixelSize.
            this.cmbPixelSize.SelectedIndex = 1;
        }

        /// <summary>
        /// The caller sets m_PixelSize and m_LaserPointColors, then calls this before showing the
        /// form so that the controls reflect those fields.
        /// </summary>
        public void SetFormValues()
        {
            // This uses the same "0.0" invariant format as the combo items, so 2.0f becomes "2.0"
            // and matches a list entry. A value with no matching entry still shows as free text.
            this.cmbPixelSize.Text = m_PixelSize.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture);
            // The swatches are painted from the current array. If neither the caller nor
            // SetDefaultColors has filled it, each button gets default(Color).
            this.PaintColorsToAllButtons();

        }

        /// <summary>
        /// Copies every stored colour onto its swatch button, in list order.
        /// </summary>
        private void PaintColorsToAllButtons()
        {
            // The counter walks the colour array in step with the foreach over the button list. An
            // array shorter than fourteen throws IndexOutOfRangeException, and a longer one leaves
            // its extra entries unpainted.
            int i = 0;
            foreach (Button button in this.butttonColor)
            {
                // Colours are matched to buttons by position, so the list and the colour array
                // must both hold fourteen entries in the same order.
                button.BackColor = m_LaserPointColors[i];
                i++;
            }
        }

        /// <summary>
        /// The index must be 0 to 13, the range of the button list.
        /// </summary>
        private void PaintColorToButton(int index, System.Drawing.Color color)
        {
            // The List indexer throws ArgumentOutOfRangeException for an index outside 0 to 13.
            // The array is not touched here, so callers write m_LaserPointColors themselves.
            this.butttonColor[index].BackColor = color;
        }

        /// <summary>
        /// Resets all fourteen colours and repaints the buttons. Classes without a distinct default
        /// share white (255, 255, 255).
        /// </summary>
        public void SetDefaultColors()
        {
            // FromArgb with three arguments gives an opaque colour (alpha 255). Entries 0, 1, 7, 8
            // and 10 to 13 get white. The six distinct defaults go to index 2 (255, 184, 135), 3
            // (0, 255, 0), 4 (50, 205, 50), 5 (34, 139, 34), 6 black and 9 blue (0, 0, 255).
            m_LaserPointColors[0] = System.Drawing.Color.FromArgb(255, 255, 255);
            m_LaserPointColors[1] = System.Drawing.Color.FromArgb(255, 255, 255);
            m_LaserPointColors[2] = System.Drawing.Color.FromArgb(255, 184, 135);
            m_LaserPointColors[3] = System.Drawing.Color.FromArgb(0, 255, 0);
            m_LaserPointColors[4] = System.Drawing.Color.FromArgb(50, 205, 50);
            m_LaserPointColors[5] = System.Drawing.Color.FromArgb(34, 139, 34);
            m_LaserPointColors[6] = System.Drawing.Color.FromArgb(0, 0, 0);
            m_LaserPointColors[7] = System.Drawing.Color.FromArgb(255, 255, 255);
            m_LaserPointColors[8] = System.Drawing.Color.FromArgb(255, 255, 255);
            // Index 9 sits on the lblWater row, so that row's swatch turns blue.
            m_LaserPointColors[9] = System.Drawing.Color.FromArgb(0, 0, 255);
            m_LaserPointColors[10] = System.Drawing.Color.FromArgb(255, 255, 255);
            m_LaserPointColors[11] = System.Drawing.Color.FromArgb(255, 255, 255);
            m_LaserPointColors[12] = System.Drawing.Color.FromArgb(255, 255, 255);
            m_LaserPointColors[13] = System.Drawing.Color.FromArgb(255, 255, 255);

            // Repainting right after the writes keeps every swatch equal to its array entry. The
            // caller may also call this method before the form is shown, and the buttons exist by
            // then.
            this.PaintColorsToAllButtons();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The text is parsed with the invariant culture, so the dot in "0.5" reads as a
            // decimal point in every locale. The form closes with OK at the end of this handler;
            // text that does not parse keeps it open. The caller reads m_PixelSize after that.
            float pixelSize;
            // NumberStyles.Float also allows surrounding spaces, a sign and an exponent, and
            // AllowThousands lets "1,000.5" read as 1000.5. Values such as "0" or "-2" parse and
            // are stored as they are, since no range is checked here.
            if (!float.TryParse(this.cmbPixelSize.Text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out pixelSize))
            {
                // Focus moves back to the box so the user can correct the entry. The return leaves
                // DialogResult unset and the form stays open.
                this.cmbPixelSize.Focus();
                return;
            }
            // The field is written only after a successful parse, so a failed attempt leaves the
            // caller's earlier value in place.
            m_PixelSize = pixelSize;
            // Setting DialogResult on a modal form closes it. That is why btnOK needs no
            // DialogResult of its own in the designer.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Cancel does not undo colour changes already written to m_LaserPointColors by the swatch
        /// or default buttons. The caller still sees the edited array.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The designer also sets DialogResult.Cancel on this button, so the caller sees Cancel
            // and m_PixelSize keeps its earlier value.
            this.Close();
        }

        /// <summary>
        /// Only the colours are reset. The pixel size choice is left as it is.
        /// </summary>
        private void btnDefaultColors_Click(object sender, EventArgs e)
        {
            // The new colours go straight into the public array, so pressing Cancel afterwards
            // does not restore the previous ones.
            this.SetDefaultColors();
        }

        /// <summary>
        /// button0 sits at height 18, level with lblCreatedNeverClassified, so this handler edits
        /// index 0.
        /// </summary>
        private void button0_Click(object sender, EventArgs e)
        {
            // The colour dialog is shown over the form's owner. The shared colorDialog1 keeps the
            // last picked colour between buttons. Nothing changes unless the user confirms with
            // OK.
            if (colorDialog1.ShowDialog(this.Owner) == DialogResult.OK)
            {
                // The array and the button are updated together so the swatch always shows the
                // stored colour.
                m_LaserPointColors[0] = this.colorDialog1.Color;
                this.PaintColorToButton(0, colorDialog1.Color);
            }
        }

        /// <summary>
        /// This handler and those below repeat the button0 pattern for one index each. button1 and
        /// lblUnclassified share height 31.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog(this.Owner) == DialogResult.OK)
            {
                m_LaserPointColors[1] = this.colorDialog1.Color;
                this.PaintColorToButton(1, colorDialog1.Color);
            }
        }

        /// <summary>
        /// Index 2 is on the lblGround row (height 44).
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog(this.Owner) == DialogResult.OK)
            {
                m_LaserPointColors[2] = this.colorDialog1.Color;
                this.PaintColorToButton(2, colorDialog1.Color);
            }
        }

        /// <summary>
        /// Index 3 is on the lblLowVeg row (height 57).
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog(this.Owner) == DialogResult.OK)
            {
                m_LaserPointColors[3] = this.colorDialog1.Color;
                this.PaintColorToButton(3, colorDialog1.Color);
            }
        }

        /// <summary>
        /// Index 4 is on the lblMeanVeg row (height 70).
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog(this.Owner) == DialogResult.OK)
            {
                m_LaserPointColors[4] = this.colorDialog1.Color;
                this.PaintColorToButton(4, colorDialog1.Color);
            }
        }

        /// <summary>
        /// Index 5 is on the lblHighVeg row (height 83).
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog(this.Owner) == DialogResult.OK)
            {
                m_LaserPointColors[5] = this.colorDialog1.Color;
                this.PaintColorToButton(5, colorDialog1.Color);
            }
        }

        /// <summary>
        /// Index 6 is on the lblBuilding row (height 96), whose default is black.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog(this.Owner) == DialogResult.OK)
            {
                m_LaserPointColors[6] = this.colorDialog1.Color;
                this.PaintColorToButton(6, colorDialog1.Color);
            }
        }

        /// <summary>
        /// Index 7 is on the lblLowPoint row (height 109).
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog(this.Owner) == DialogResult.OK)
            {
                m_LaserPointColors[7] = this.colorDialog1.Color;
                this.PaintColorToButton(7, colorDialog1.Color);
            }
        }

        /// <summary>
        /// Index 8 is on the lblKey row. The lower block of buttons sits one pixel above its labels
        /// (123 against 124).
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog(this.Owner) == DialogResult.OK)
            {
                m_LaserPointColors[8] = this.colorDialog1.Color;
                this.PaintColorToButton(8, colorDialog1.Color);
            }
        }

        /// <summary>
        /// Index 9 is on the lblWater row (136 against 137).
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog(this.Owner) == DialogResult.OK)
            {
                m_LaserPointColors[9] = this.colorDialog1.Color;
                this.PaintColorToButton(9, colorDialog1.Color);
            }
        }

        /// <summary>
        /// Index 10 is on the lblReserved1 row (149 against 150).
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog(this.Owner) == DialogResult.OK)
            {
                m_LaserPointColors[10] = this.colorDialog1.Color;
                this.PaintColorToButton(10, colorDialog1.Color);
            }
        }

        /// <summary>
        /// Index 11 is on the lblReserved2 row (162 against 163).
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog(this.Owner) == DialogResult.OK)
            {
                m_LaserPointColors[11] = this.colorDialog1.Color;
                this.PaintColorToButton(11, colorDialog1.Color);
            }
        }

        /// <summary>
        /// Index 12 is on the lblOverlap row (175 against 176).
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog(this.Owner) == DialogResult.OK)
            {
                m_LaserPointColors[12] = this.colorDialog1.Color;
                this.PaintColorToButton(12, colorDialog1.Color);
            }
        }

        /// <summary>
        /// Index 13 is the last entry. It sits on the lblReserved3 row (188 against 189), and its
        /// index matches the array length of fourteen minus one.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog(this.Owner) == DialogResult.OK)
            {
                m_LaserPointColors[13] = this.colorDialog1.Color;
                this.PaintColorToButton(13, colorDialog1.Color);
            }
        }

        #region Windows Forms Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only designer-owned components are disposed here. Controls are disposed through the
            // base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs in both cases, after the component container has been released.
            base.Dispose(disposing);
        }
        /// <summary>
        /// This method creates every control, sets its position, and wires each Click to its
        /// handler. Swatch buttons sit at x 131, each level with the label of its row. Tab order
        /// runs from the pixel-size box (0) through buttons 0 to 13 (1 to 14), then the
        /// default-colours button (15), OK (16) and Cancel (17). Only btnCancel carries a
        /// DialogResult. The texts set here show until InitializeLanguage replaces them in the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.grbLaserPoint = new System.Windows.Forms.GroupBox();
            this.grbClassColors = new System.Windows.Forms.GroupBox();
            this.button13 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.lblReserved3 = new System.Windows.Forms.Label();
            this.lblOverlap = new System.Windows.Forms.Label();
            this.lblReserved2 = new System.Windows.Forms.Label();
            this.lblReserved1 = new System.Windows.Forms.Label();
            this.lblWater = new System.Windows.Forms.Label();
            this.lblKey = new System.Windows.Forms.Label();
            this.button7 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button0 = new System.Windows.Forms.Button();
            this.btnDefaultColors = new System.Windows.Forms.Button();
            this.lblLowPoint = new System.Windows.Forms.Label();
            this.lblBuilding = new System.Windows.Forms.Label();
            this.lblHighVeg = new System.Windows.Forms.Label();
            this.lblMeanVeg = new System.Windows.Forms.Label();
            this.lblLowVeg = new System.Windows.Forms.Label();
            this.lblGround = new System.Windows.Forms.Label();
            this.lblUnclassified = new System.Windows.Forms.Label();
            this.lblCreatedNeverClassified = new System.Windows.Forms.Label();
            this.cmbPixelSize = new System.Windows.Forms.ComboBox();
            this.lblPixelSize = new System.Windows.Forms.Label();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.grbLaserPoint.SuspendLayout();
            this.grbClassColors.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(227, 298);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(62, 20);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "Avbryt";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(152, 298);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(62, 20);
            this.btnOK.TabIndex = 16;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // grbLaserPoint
            // 
            this.grbLaserPoint.Controls.Add(this.grbClassColors);
            this.grbLaserPoint.Controls.Add(this.cmbPixelSize);
            this.grbLaserPoint.Controls.Add(this.lblPixelSize);
            this.grbLaserPoint.Location = new System.Drawing.Point(12, 12);
            this.grbLaserPoint.Name = "grbLaserPoint";
            this.grbLaserPoint.Size = new System.Drawing.Size(295, 280);
            this.grbLaserPoint.TabIndex = 84;
            this.grbLaserPoint.TabStop = false;
            this.grbLaserPoint.Text = "Laserpunkt bild";
            // 
            // grbClassColors
            // 
            this.grbClassColors.Controls.Add(this.button13);
            this.grbClassColors.Controls.Add(this.button12);
            this.grbClassColors.Controls.Add(this.button11);
            this.grbClassColors.Controls.Add(this.button10);
            this.grbClassColors.Controls.Add(this.button9);
            this.grbClassColors.Controls.Add(this.button8);
            this.grbClassColors.Controls.Add(this.lblReserved3);
            this.grbClassColors.Controls.Add(this.lblOverlap);
            this.grbClassColors.Controls.Add(this.lblReserved2);
            this.grbClassColors.Controls.Add(this.lblReserved1);
            this.grbClassColors.Controls.Add(this.lblWater);
            this.grbClassColors.Controls.Add(this.lblKey);
            this.grbClassColors.Controls.Add(this.button7);
            this.grbClassColors.Controls.Add(this.button6);
            this.grbClassColors.Controls.Add(this.button5);
            this.grbClassColors.Controls.Add(this.button4);
            this.grbClassColors.Controls.Add(this.button3);
            this.grbClassColors.Controls.Add(this.button2);
            this.grbClassColors.Controls.Add(this.button1);
            this.grbClassColors.Controls.Add(this.button0);
            this.grbClassColors.Controls.Add(this.btnDefaultColors);
            this.grbClassColors.Controls.Add(this.lblLowPoint);
            this.grbClassColors.Controls.Add(this.lblBuilding);
            this.grbClassColors.Controls.Add(this.lblHighVeg);
            this.grbClassColors.Controls.Add(this.lblMeanVeg);
            this.grbClassColors.Controls.Add(this.lblLowVeg);
            this.grbClassColors.Controls.Add(this.lblGround);
            this.grbClassColors.Controls.Add(this.lblUnclassified);
            this.grbClassColors.Controls.Add(this.lblCreatedNeverClassified);
            this.grbClassColors.Location = new System.Drawing.Point(9, 56);
            this.grbClassColors.Name = "grbClassColors";
            this.grbClassColors.Size = new System.Drawing.Size(274, 213);
            this.grbClassColors.TabIndex = 84;
            this.grbClassColors.TabStop = false;
            this.grbClassColors.Text = "Färger på klassificering";
            // 
            // button13
            // 
            this.button13.Location = new System.Drawing.Point(131, 188);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(33, 14);
            this.button13.TabIndex = 14;
            this.button13.UseVisualStyleBackColor = true;
            this.button13.Click += new System.EventHandler(this.button13_Click);
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(131, 175);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(33, 14);
            this.button12.TabIndex = 13;
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(131, 162);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(33, 14);
            this.button11.TabIndex = 12;
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(131, 149);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(33, 14);
            this.button10.TabIndex = 11;
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(131, 136);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(33, 14);
            this.button9.TabIndex = 10;
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(131, 123);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(33, 14);
            this.button8.TabIndex = 9;
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // lblReserved3
            // 
            this.lblReserved3.AutoSize = true;
            this.lblReserved3.Location = new System.Drawing.Point(6, 189);
            this.lblReserved3.Name = "lblReserved3";
            this.lblReserved3.Size = new System.Drawing.Size(62, 13);
            this.lblReserved3.TabIndex = 32;
            this.lblReserved3.Text = "Resrverad3";
            // 
            // lblOverlap
            // 
            this.lblOverlap.AutoSize = true;
            this.lblOverlap.Location = new System.Drawing.Point(6, 176);
            this.lblOverlap.Name = "lblOverlap";
            this.lblOverlap.Size = new System.Drawing.Size(92, 13);
            this.lblOverlap.TabIndex = 31;
            this.lblOverlap.Text = "Överlappad punkt";
            // 
            // lblReserved2
            // 
            this.lblReserved2.AutoSize = true;
            this.lblReserved2.Location = new System.Drawing.Point(6, 163);
            this.lblReserved2.Name = "lblReserved2";
            this.lblReserved2.Size = new System.Drawing.Size(68, 13);
            this.lblReserved2.TabIndex = 30;
            this.lblReserved2.Text = "Reserverad2";
            // 
            // lblReserved1
            // 
            this.lblReserved1.AutoSize = true;
            this.lblReserved1.Location = new System.Drawing.Point(6, 150);
            this.lblReserved1.Name = "lblReserved1";
            this.lblReserved1.Size = new System.Drawing.Size(68, 13);
            this.lblReserved1.TabIndex = 29;
            this.lblReserved1.Text = "Reserverad1";
            // 
            // lblWater
            // 
            this.lblWater.AutoSize = true;
            this.lblWater.Location = new System.Drawing.Point(6, 137);
            this.lblWater.Name = "lblWater";
            this.lblWater.Size = new System.Drawing.Size(38, 13);
            this.lblWater.TabIndex = 28;
            this.lblWater.Text = "Vatten";
            // 
            // lblKey
            // 
            this.lblKey.AutoSize = true;
            this.lblKey.Location = new System.Drawing.Point(6, 124);
            this.lblKey.Name = "lblKey";
            this.lblKey.Size = new System.Drawing.Size(67, 13);
            this.lblKey.TabIndex = 27;
            this.lblKey.Text = "Nyckelpunkt";
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(131, 109);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(33, 14);
            this.button7.TabIndex = 8;
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(131, 96);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(33, 14);
            this.button6.TabIndex = 7;
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(131, 83);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(33, 14);
            this.button5.TabIndex = 6;
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(131, 70);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(33, 14);
            this.button4.TabIndex = 5;
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(131, 57);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(33, 14);
            this.button3.TabIndex = 4;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(131, 44);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(33, 14);
            this.button2.TabIndex = 3;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(131, 31);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(33, 14);
            this.button1.TabIndex = 2;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button0
            // 
            this.button0.Location = new System.Drawing.Point(131, 18);
            this.button0.Name = "button0";
            this.button0.Size = new System.Drawing.Size(33, 14);
            this.button0.TabIndex = 1;
            this.button0.UseVisualStyleBackColor = true;
            this.button0.Click += new System.EventHandler(this.button0_Click);
            // 
            // btnDefaultColors
            // 
            this.btnDefaultColors.Location = new System.Drawing.Point(182, 96);
            this.btnDefaultColors.Name = "btnDefaultColors";
            this.btnDefaultColors.Size = new System.Drawing.Size(86, 24);
            this.btnDefaultColors.TabIndex = 15;
            this.btnDefaultColors.Text = "Standardfärger";
            this.btnDefaultColors.UseVisualStyleBackColor = true;
            this.btnDefaultColors.Click += new System.EventHandler(this.btnDefaultColors_Click);
            // 
            // lblLowPoint
            // 
            this.lblLowPoint.AutoSize = true;
            this.lblLowPoint.Location = new System.Drawing.Point(6, 109);
            this.lblLowPoint.Name = "lblLowPoint";
            this.lblLowPoint.Size = new System.Drawing.Size(81, 13);
            this.lblLowPoint.TabIndex = 7;
            this.lblLowPoint.Text = "Lågpunkt (brus)";
            // 
            // lblBuilding
            // 
            this.lblBuilding.AutoSize = true;
            this.lblBuilding.Location = new System.Drawing.Point(6, 96);
            this.lblBuilding.Name = "lblBuilding";
            this.lblBuilding.Size = new System.Drawing.Size(49, 13);
            this.lblBuilding.TabIndex = 6;
            this.lblBuilding.Text = "Byggnad";
            // 
            // lblHighVeg
            // 
            this.lblHighVeg.AutoSize = true;
            this.lblHighVeg.Location = new System.Drawing.Point(6, 83);
            this.lblHighVeg.Name = "lblHighVeg";
            this.lblHighVeg.Size = new System.Drawing.Size(80, 13);
            this.lblHighVeg.TabIndex = 5;
            this.lblHighVeg.Text = "Hög vegetation";
            // 
            // lblMeanVeg
            // 
            this.lblMeanVeg.AutoSize = true;
            this.lblMeanVeg.Location = new System.Drawing.Point(6, 70);
            this.lblMeanVeg.Name = "lblMeanVeg";
            this.lblMeanVeg.Size = new System.Drawing.Size(107, 13);
            this.lblMeanVeg.TabIndex = 4;
            this.lblMeanVeg.Text = "Medelhög vegetation";
            // 
            // lblLowVeg
            // 
            this.lblLowVeg.AutoSize = true;
            this.lblLowVeg.Location = new System.Drawing.Point(6, 57);
            this.lblLowVeg.Name = "lblLowVeg";
            this.lblLowVeg.Size = new System.Drawing.Size(78, 13);
            this.lblLowVeg.TabIndex = 3;
            this.lblLowVeg.Text = "Låg vegetation";
            // 
            // lblGround
            // 
            this.lblGround.AutoSize = true;
            this.lblGround.Location = new System.Drawing.Point(6, 44);
            this.lblGround.Name = "lblGround";
            this.lblGround.Size = new System.Drawing.Size(31, 13);
            this.lblGround.TabIndex = 2;
            this.lblGround.Text = "Mark";
            // 
            // lblUnclassified
            // 
            this.lblUnclassified.AutoSize = true;
            this.lblUnclassified.Location = new System.Drawing.Point(6, 31);
            this.lblUnclassified.Name = "lblUnclassified";
            this.lblUnclassified.Size = new System.Drawing.Size(73, 13);
            this.lblUnclassified.TabIndex = 1;
            this.lblUnclassified.Text = "Oklassificerad";
            // 
            // lblCreatedNeverClassified
            // 
            this.lblCreatedNeverClassified.AutoSize = true;
            this.lblCreatedNeverClassified.Location = new System.Drawing.Point(6, 18);
            this.lblCreatedNeverClassified.Name = "lblCreatedNeverClassified";
            this.lblCreatedNeverClassified.Size = new System.Drawing.Size(114, 13);
            this.lblCreatedNeverClassified.TabIndex = 0;
            this.lblCreatedNeverClassified.Text = "Skapad, aldrig klassad";
            // 
            // cmbPixelSize
            // 
            this.cmbPixelSize.FormattingEnabled = true;
            this.cmbPixelSize.Items.AddRange(new object[] {
            "0.5",
            "1.0",
            "2.0",
            "3.0",
            "4.0",
            "5.0"});
            this.cmbPixelSize.Location = new System.Drawing.Point(92, 22);
            this.cmbPixelSize.Name = "cmbPixelSize";
            this.cmbPixelSize.Size = new System.Drawing.Size(48, 21);
            this.cmbPixelSize.TabIndex = 0;
            // 
            // lblPixelSize
            // 
            this.lblPixelSize.AutoSize = true;
            this.lblPixelSize.Location = new System.Drawing.Point(6, 25);
            this.lblPixelSize.Name = "lblPixelSize";
            this.lblPixelSize.Size = new System.Drawing.Size(80, 13);
            this.lblPixelSize.TabIndex = 83;
            this.lblPixelSize.Text = "Pixelstorlek (m):";
            // 
            // frmLaserPointImageSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(321, 330);
            this.Controls.Add(this.grbLaserPoint);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLaserPointImageSettings";
            this.Text = "Inställningar laserpunktbild";
            this.grbLaserPoint.ResumeLayout(false);
            this.grbLaserPoint.PerformLayout();
            this.grbClassColors.ResumeLayout(false);
            this.grbClassColors.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
