/*
 * Dialog for choosing the height limit between passable and impassable cliffs, the OCAD symbol
 * code for each kind of cliff, and whether slope lines are saved. The caller sets the public
 * fields, calls SetFormValues, then shows the form; after OK the fields hold the values read back
 * from the controls. Symbol codes move between the dotted text shown in the controls and integers
 * ten times that number, through the two convertOCADSymbolNumber678 overloads.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace LaserScanning
{
  public partial class frmOCADCliffSettings : Form
  {
    #region Public members
    /// <summary>
    /// Shown with one decimal, so a value such as 2.25 is displayed as a rounded one-decimal
    /// string.
    /// </summary>
    public Single m_HeightLimitBetweenBigSmalCliff;
    /// <summary>
    /// Stored as ten times the dotted symbol number, e.g. "203.1" is kept as 2031.
    /// </summary>
    public Int32 m_OCADCodeSmalCliff;
    public Int32 m_OCADCodeBigCliff;
    public Boolean m_SaveSlopeLines;
    public Int32 m_OCADCodeSlopeLines;   
    #endregion

    #region Private members
    private String[] m_HeightLimitsBetweenSmalAndBigCliff;
    private String[] m_OCADSymbolNumbersSmalCliff;
    private String[] m_OCADSymbolNumbersBigCliff;
    private String m_OCADSymbolNumberSlopeLine;
    #endregion

    #region Constructor
    /// <summary>
    /// The order matters: the controls must exist before their texts are set, and the choice arrays
    /// must be filled before they are added to the combo boxes.
    /// </summary>
    public frmOCADCliffSettings()
    {
      InitializeComponent();
      InitializeLanguage();
      SetInitialMembers();
      setInitialValues();
    }
    #endregion

    #region Private methods
    /// <summary>
    /// Initialize text in form
    /// </summary>
    private void InitializeLanguage()
    {
      //This
      this.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "frmOCADCliffSettings", GeneralClient.UserLanguage);
      grbOCADCliffSettings.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "grbOCADCliffSettings", GeneralClient.UserLanguage);
      lblBigSmalCliffLimit.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblBigSmalCliffLimit", GeneralClient.UserLanguage);
      lblOCADCodeSmalCliff.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblOCADCodeSmalCliff", GeneralClient.UserLanguage);
      lblOCADCodeBigCliff.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "lblOCADCodeBigCliff", GeneralClient.UserLanguage);
      ckbSaveSlopeLines.Text = GeneralClient.GetLedText(GeneralClient.Application, this.Name, "ckbSaveSlopeLines", GeneralClient.UserLanguage);
      //Common
      btnOK.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnOK", GeneralClient.UserLanguage);
      btnCancel.Text = GeneralClient.GetLedText(GeneralClient.Application, "Common", "btnCancel", GeneralClient.UserLanguage);
    }


    private void SetInitialMembers()
    {
      // These lists only fill the drop-downs; a combo box also takes typed text, so other values
      // can reach btnOK_Click.
      m_HeightLimitsBetweenSmalAndBigCliff = new String[9] {
        "1.0",
        "1.5",
        "2.0",
        "2.5",
        "3.0",
        "3.5",
        "4.0",
        "4.5",
        "5.0"
        };
      m_OCADSymbolNumbersBigCliff = new String[3] {
        "201.0",
        "201.1",
        "201.9"
        };
      m_OCADSymbolNumbersSmalCliff = new String[3] {
        "203.0",
        "203.1",
        "203.9"
        };
      m_OCADSymbolNumberSlopeLine = "299.0";
    }

    private void setInitialValues()
    {
      cmbOCADCodeBigCliff.Items.AddRange(m_OCADSymbolNumbersBigCliff);
      cmbOCADCodeSmalCliff.Items.AddRange(m_OCADSymbolNumbersSmalCliff);
      cmbOCADHeightLimitBigSmalCliff.Items.AddRange(m_HeightLimitsBetweenSmalAndBigCliff);
    }

    /// <summary>
    /// Multiplies the parsed number by ten and rounds with Convert.ToInt32: "201.9" or "201,9"
    /// gives 2019. Empty text gives 0, and text that does not parse throws FormatException, which
    /// btnOK_Click catches.
    /// </summary>
    private Int32 convertOCADSymbolNumber678(String numberString)
    {
      if (numberString != "")
      {
        return Convert.ToInt32(Double.Parse(numberString.Replace(",", "."), CultureInfo.InvariantCulture) * 10);
      }
      else
        return 0;
    }
    /// <summary>
    /// Puts a point before the last digit: 2019 becomes "201.9"; 0 becomes ".0", which the string
    /// overload parses back to 0.
    /// </summary>
    private String convertOCADSymbolNumber678(Int32 numberInt)
    {
      String stringNumber = numberInt.ToString();
      return stringNumber.Insert((stringNumber.Length - 1), ".");
    }
    #endregion


    #region Events
    /// <summary>
    /// Copies the public fields into the controls, so the caller must set the fields first.
    /// </summary>
    public void SetFormValues()
    {
      cmbOCADHeightLimitBigSmalCliff.Text = m_HeightLimitBetweenBigSmalCliff.ToString("0.0", CultureInfo.InvariantCulture);
      cmbOCADCodeBigCliff.Text = this.convertOCADSymbolNumber678(m_OCADCodeBigCliff);
      cmbOCADCodeSmalCliff.Text = this.convertOCADSymbolNumber678(m_OCADCodeSmalCliff);
      ckbSaveSlopeLines.Checked = m_SaveSlopeLines;
      txbOCADCodeSlopeLines.Text = this.convertOCADSymbolNumber678(m_OCADCodeSlopeLines);
    }
    /// <summary>
    /// The form closes with OK at the end of this handler; text that does not parse keeps it open.
    /// </summary>
    private void btnOK_Click(object sender, EventArgs e)
    {
      // The height is read the same way as the codes, with a comma accepted in place of a point.
      try
      {
        m_HeightLimitBetweenBigSmalCliff = Single.Parse(cmbOCADHeightLimitBigSmalCliff.Text.Replace(",", "."), CultureInfo.InvariantCulture);
        m_OCADCodeBigCliff = convertOCADSymbolNumber678(cmbOCADCodeBigCliff.Text);
        m_OCADCodeSmalCliff = convertOCADSymbolNumber678(cmbOCADCodeSmalCliff.Text);
        m_SaveSlopeLines = ckbSaveSlopeLines.Checked;
        // The slope-line box is disabled, so this normally reads back the text SetFormValues
        // wrote.
        m_OCADCodeSlopeLines = convertOCADSymbolNumber678(txbOCADCodeSlopeLines.Text);
      }
      catch (FormatException)
      {
        return;
      }
      // On a modal form, setting DialogResult closes it and returns OK to the caller.
      this.DialogResult = DialogResult.OK;
    }
    #endregion


  }
}
