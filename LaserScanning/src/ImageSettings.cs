/*
 * Holds the rendering settings for six image kinds (laser point, intensity, slope, relief, object
 * height and object density) and lets the user edit each group in a modal dialog. Each
 * Show…PropertiesForm method follows the same pattern. It creates the matching form, copies the
 * current fields into the form's fields, calls SetFormValues, shows the form with ShowDialog, and
 * copies the form's fields back only when the result is DialogResult.OK. The constructor fills the
 * laser point colour table before any dialog can read it.
 */
using System.Windows.Forms;
using System.Drawing;

namespace LaserScanning
{
    /// <summary>
    /// Contains all settings going into the image generation.
    /// </summary>
    public class ImageSettings
    {
        private int m_IntensityMax;
        private int m_IntensityMin;
        /// <summary>
        /// Has no initializer, so it stays null until ShowObjectHeightPropertiesForm copies a value
        /// back from its form. Until then, null is what that form receives as its colour interval.
        /// </summary>
        public Color[] m_ObjectHeightColorInterval;
        public Color m_ObjectHeightGroundColor;
        private int m_ObjectHeightMax;
        private int m_ObjectHeightMin;
        /// <summary>
        /// Default pixel size for laser point images. Every image kind keeps its own pixel size
        /// field, and each starts at 1.
        /// </summary>
        public float m_LaserPointPixelSize = 1;
        /// <summary>
        /// Has one slot per classification, indexed by casting a GridData.ClassificationType value
        /// to int. setInitialColors writes 14 slots, so any classification whose integer value is
        /// 14 or more would throw IndexOutOfRangeException here.
        /// </summary>
        public Color[] m_LaserPointColors = new Color[14];
        public float m_IntensityPixelSize = 1;
        /// <summary>
        /// The default intensity preset is NORMAL_LINEAR, stored next to quadratic 0, linear 1 and
        /// constant 0. Read as a·x² + b·x + c, these coefficients map a value to itself, for
        /// example 100 to 100.
        /// </summary>
        public Image_Setting_Default_Type m_IntensityImageSettingsType = Image_Setting_Default_Type.NORMAL_LINEAR;
        public double m_IntensityQuadricCofficient = 0.0;
        public double m_IntensityLinearCofficient = 1.0;
        public double m_IntensityConstantTerm = 0.0;
        /// <summary>
        /// The no-data value for intensity defaults to 255, while object height and object density
        /// both default to 0.
        /// </summary>
        public int m_IntensityNoDataValue = 255;
        public float m_SlopePixelSize = 1;
        public Image_Setting_Default_Type m_SlopeImageSettingsType = Image_Setting_Default_Type.NORMAL_LINEAR;
        public double m_SlopeQuadricCofficient = 0.0;
        /// <summary>
        /// If these terms are read as b·x + c with b = −255/90 and c = 255, a slope of 0 gives 255,
        /// 45 gives 127.5 and 90 gives 0. This reverses the 0–90 range onto 255–0.
        /// </summary>
        public double m_SlopeLinearCofficient = -255.0 / 90.0;                  // 90 grader RÃƒÂ¶d
        public double m_SlopeConstantTerm = 255.0;
        public float m_ReliefPixelSize = 1;
        /// <summary>
        /// Light angle and light direction for relief images both start at 45. Only
        /// ShowReliefPropertiesForm passes them to a form and reads them back.
        /// </summary>
        public int m_ReliefLightAngle = 45;
        public int m_ReliefLightDirection = 45;
        /// <summary>
        /// The type of this field is declared inside the object height form class, so this settings
        /// class depends on that form's definition.
        /// </summary>
        public frmObjectHeightImageSettings.ObjectHeightSettingType m_ObjectHeightSettingType = frmObjectHeightImageSettings.ObjectHeightSettingType.Linear;
        public float m_ObjectHeightPixelSize = 1;
        public Image_Setting_Default_Type m_ObjectHeightImageSettingsType = Image_Setting_Default_Type.NORMAL_LINEAR;
        public double m_ObjectHeightQuadricCofficient = 0.0;
        public double m_ObjectHeightLinearCofficient = 1.0;
        public double m_ObjectHeightConstantTerm = 0.0;
        public int m_ObjectHeightNoDataValue = 0;
        public Color m_ObjectHeightNoDataColor = Color.White;
        /// <summary>
        /// The ground tolerance starts at 0.0. It travels to and from the object height form
        /// together with the ground colour.
        /// </summary>
        public double m_ObjectHeightGroundTolerance = 0.0;
        public frmObjectDensityImageSettings.ObjectDensitySettingType m_ObjectDensitySettingType = frmObjectDensityImageSettings.ObjectDensitySettingType.Linear;
        public float m_ObjectDensityPixelSize = 1;
        /// <summary>
        /// The density filter area starts at 400. Its unit does not appear in this class.
        /// </summary>
        public int m_ObjectDensityFilterArea = 400;
        /// <summary>
        /// The height filter bounds are stored as int, although ShowObjectDensityPropertiesForm
        /// takes its filter limits as double and passes them only to the form's constructor.
        /// </summary>
        public int m_ObjectDensityHeightFilterFrom = 0;
        public int m_ObjectDensityHeightFilterTo = 0;
        /// <summary>
        /// Has no initializer, so it is false until ShowObjectDensityPropertiesForm overwrites it
        /// from its parameter.
        /// </summary>
        public bool m_ObjectDensityHeightFilterEnable;
        public Image_Setting_Default_Type m_ObjectDensityImageSettingsType = Image_Setting_Default_Type.NORMAL_LINEAR;
        public double m_ObjectDensityQuadricCofficient = 0.0;
        public double m_ObjectDensityLinearCofficient = 1.0;
        public double m_ObjectDensityConstantTerm = 0.0;
        public int m_ObjectDensityNoDataValue = 0;
        /// <summary>
        /// Starts as null, like the object height colour interval. Only an OK from the density form
        /// assigns it.
        /// </summary>
        public Color[] m_ObjectDensityColorInterval;
        public Color m_ObjectDensityNoDataColor = Color.White;
        public Color m_ObjectDensityGroundColor;
        public double m_ObjectDensityGroundTolerance = 0.0;

        /// <summary>
        /// Holds the preset that the intensity, slope, object height and object density dialogs
        /// read and write. Each group stores it next to its quadratic, linear and constant
        /// coefficients.
        /// </summary>
        public enum Image_Setting_Default_Type
        {
            OWN_SETTINGS,
            NORMAL_LINEAR,
            QUADRATIC_NEG,
            QUADRATIC_POS
        }

        /// <summary>
        /// Calls setInitialColors so that m_LaserPointColors holds a colour in every written slot
        /// before ShowLaserPointPropertiesForm hands the array to its form.
        /// </summary>
        public ImageSettings()
        {
            setInitialColors();
        }

        /// <summary>
        /// Sets up initial colors.
        /// </summary>
        private void setInitialColors()
        {
            // Each line casts a classification to int to pick its slot. Classes that have no
            // distinct colour get white (255, 255, 255), and only ground, the three vegetation
            // levels, building and water get their own colours.
            m_LaserPointColors[(int)GridData.ClassificationType.OUT_OF_RESOLUTION] = Color.FromArgb(255, 255, 255);
            m_LaserPointColors[(int)GridData.ClassificationType.NON_SPECIFIED] = Color.FromArgb(255, 255, 255);
            m_LaserPointColors[(int)GridData.ClassificationType.GROUND] = Color.FromArgb(255, 184, 135);         // Skiss: mild brun.
            m_LaserPointColors[(int)GridData.ClassificationType.LOW_VEGETATION] = Color.FromArgb(0, 255, 0);     // Skiss: mild grön.
            m_LaserPointColors[(int)GridData.ClassificationType.MID_VEGETATION] = Color.FromArgb(50, 205, 50);   // Skiss: mellan grön.
            m_LaserPointColors[(int)GridData.ClassificationType.HIGH_VEGETATION] = Color.FromArgb(34, 139, 34);  // Skiss: mörk grön.
            m_LaserPointColors[(int)GridData.ClassificationType.BUILDING] = Color.FromArgb(0, 0, 0);            // Skiss: svart.
            m_LaserPointColors[(int)GridData.ClassificationType.LOW_POINT] = Color.FromArgb(255, 255, 255);
            m_LaserPointColors[(int)GridData.ClassificationType.NON_CLASSIFIED] = Color.FromArgb(255, 255, 255);
            m_LaserPointColors[(int)GridData.ClassificationType.WATER] = Color.FromArgb(0, 0, 255);             // Skiss: mild blå.
            m_LaserPointColors[(int)GridData.ClassificationType.MODEL_KEY_POINT] = Color.FromArgb(255, 255, 255);
            m_LaserPointColors[(int)GridData.ClassificationType.OVERLAP_POINT] = Color.FromArgb(255, 255, 255);
            m_LaserPointColors[(int)GridData.ClassificationType.PYLON] = Color.FromArgb(255, 255, 255);
            m_LaserPointColors[(int)GridData.ClassificationType.OVERHEAD_STRUCTURE] = Color.FromArgb(255, 255, 255);
        }
        /// <summary>
        /// Shows the laser point image settings form and applies the settings choosen there.
        /// </summary>
        public void ShowLaserPointPropertiesForm()
        {
            // A new form is created on every call, so the dialog never keeps state between calls.
            // Everything it shows comes from this object's fields.
            frmLaserPointImageSettings frmLaserPointImageSettings = new frmLaserPointImageSettings();
            frmLaserPointImageSettings.m_PixelSize = m_LaserPointPixelSize;
            // Assigning the array hands the form a reference to this same array instance, not a
            // copy.
            frmLaserPointImageSettings.m_LaserPointColors = m_LaserPointColors;
            frmLaserPointImageSettings.SetFormValues();

            if (frmLaserPointImageSettings.ShowDialog() == DialogResult.OK)                                              // Ställer in allt som är ifyllt i första fliken åt annat håll. Pixelstorlek samt valda färger för tilldelade klassvärden.
            {
                // Runs only on OK. With any other dialog result, both the pixel size and the
                // colour array field keep their previous values.
                m_LaserPointPixelSize = frmLaserPointImageSettings.m_PixelSize;
                // Replaces the array field with whatever array the form holds after the dialog
                // closes.
                m_LaserPointColors = frmLaserPointImageSettings.m_LaserPointColors;
            }
        }

        /// <summary>
        /// Shows the intensity image settings form and applies the settings choosen there.
        /// </summary>
        public void ShowIntensityPropertiesForm(int maxIntensity, int minIntensity)               
        {
            // maxIntensity and minIntensity go only to the form's constructor. They are not stored
            // on this object, so every caller must supply them again each time.
            frmIntensityImageSettings frmIntensityImageSettings = new frmIntensityImageSettings(maxIntensity, minIntensity);

            // All six intensity fields are copied into the form before SetFormValues is called,
            // and the same six are copied back on OK.
            frmIntensityImageSettings.m_PixelSize = m_IntensityPixelSize;
            frmIntensityImageSettings.m_ImageSettingsType = m_IntensityImageSettingsType;
            frmIntensityImageSettings.m_QuadricCofficient = m_IntensityQuadricCofficient;
            frmIntensityImageSettings.m_LinearCofficient = m_IntensityLinearCofficient;
            frmIntensityImageSettings.m_ConstantTerm = m_IntensityConstantTerm;
            frmIntensityImageSettings.m_NoDataValue = m_IntensityNoDataValue;
            frmIntensityImageSettings.SetFormValues();

            // Any result other than DialogResult.OK, such as Cancel, skips the block and leaves
            // every intensity setting unchanged.
            if (frmIntensityImageSettings.ShowDialog() == DialogResult.OK)                                              
            {
                m_IntensityPixelSize = frmIntensityImageSettings.m_PixelSize;
                m_IntensityImageSettingsType = frmIntensityImageSettings.m_ImageSettingsType;
                m_IntensityQuadricCofficient = frmIntensityImageSettings.m_QuadricCofficient;
                m_IntensityLinearCofficient = frmIntensityImageSettings.m_LinearCofficient;
                m_IntensityConstantTerm = frmIntensityImageSettings.m_ConstantTerm;
                m_IntensityNoDataValue = frmIntensityImageSettings.m_NoDataValue;
            }
        }

        /// <summary>
        /// Shows the slope image settings form and applies the settings choosen there.
        /// </summary>
        public void ShowSlopePropertiesForm()
        {
            // Exchanges pixel size, preset and the three coefficients with the form. Unlike the
            // intensity dialog, it passes no no-data value, and its constructor takes no range.
            frmSlopeImageSettings frmSlopeImageSettings = new frmSlopeImageSettings();

            frmSlopeImageSettings.m_PixelSize = m_SlopePixelSize;
            frmSlopeImageSettings.m_ImageSettingsType = m_SlopeImageSettingsType;
            frmSlopeImageSettings.m_QuadricCofficient = m_SlopeQuadricCofficient;
            frmSlopeImageSettings.m_LinearCofficient = m_SlopeLinearCofficient;
            frmSlopeImageSettings.m_ConstantTerm = m_SlopeConstantTerm;
            frmSlopeImageSettings.SetFormValues();
            
            // On OK, the five slope fields are overwritten from the form. Otherwise the defaults
            // or the earlier choices stay in place.
            if (frmSlopeImageSettings.ShowDialog() == DialogResult.OK)                                              
            {
                m_SlopePixelSize = frmSlopeImageSettings.m_PixelSize;                                              
                m_SlopeImageSettingsType = frmSlopeImageSettings.m_ImageSettingsType;                              
                m_SlopeQuadricCofficient = frmSlopeImageSettings.m_QuadricCofficient;                             
                m_SlopeLinearCofficient = frmSlopeImageSettings.m_LinearCofficient;                               
                m_SlopeConstantTerm = frmSlopeImageSettings.m_ConstantTerm;                                       
            }

        }
        /// <summary>
        /// Shows the relief image settings form and applies the settings choosen there.
        /// </summary>
        public void ShowReliefPropertiesForm()
        {
            // The relief dialog exchanges only pixel size, light angle and light direction, and it
            // has no preset or coefficients.
            frmReliefImageSettings frmReliefImageSettings = new frmReliefImageSettings();

            frmReliefImageSettings.m_PixelSize = m_ReliefPixelSize;
            frmReliefImageSettings.m_ReliefLightAngle = m_ReliefLightAngle;
            frmReliefImageSettings.m_ReliefLightDirection = m_ReliefLightDirection;
            frmReliefImageSettings.SetFormValues();
            
            // The three relief fields change only when the dialog returns OK.
            if (frmReliefImageSettings.ShowDialog() == DialogResult.OK)                                              
            {
                m_ReliefPixelSize = frmReliefImageSettings.m_PixelSize;                                              
                m_ReliefLightAngle = frmReliefImageSettings.m_ReliefLightAngle;                              
                m_ReliefLightDirection = frmReliefImageSettings.m_ReliefLightDirection;                             
            }

        }

        /// <summary>
        /// Shows the objekt height image settings form and applies the settings choosen there.
        /// </summary>
        public void ShowObjectHeightPropertiesForm(double maxObjectHeight, double minObjectHeight, int[] objektHeightNormalFordelning)
        {
            // The maximum, the minimum and the int array of counts go only to the form's
            // constructor and are not kept here. The names of this constructor's parameters do not
            // appear in this class.
            frmObjectHeightImageSettings frmObjectHeightImageSettings = new frmObjectHeightImageSettings(maxObjectHeight,minObjectHeight, objektHeightNormalFordelning);
            
            // Eleven object height fields are copied into the form, including the possibly null
            // colour interval, before SetFormValues is called.
            frmObjectHeightImageSettings.m_ObjectHeightSettingType = m_ObjectHeightSettingType;
            frmObjectHeightImageSettings.m_PixelSize = m_ObjectHeightPixelSize;
            frmObjectHeightImageSettings.m_ImageSettingsType = m_ObjectHeightImageSettingsType;
            frmObjectHeightImageSettings.m_QuadricCofficient = m_ObjectHeightQuadricCofficient;
            frmObjectHeightImageSettings.m_LinearCofficient = m_ObjectHeightLinearCofficient;
            frmObjectHeightImageSettings.m_ConstantTerm = m_ObjectHeightConstantTerm;
            frmObjectHeightImageSettings.m_NoDataValue = m_ObjectHeightNoDataValue;
            frmObjectHeightImageSettings.m_ColorInterval = m_ObjectHeightColorInterval;
            frmObjectHeightImageSettings.m_NoDataColor = m_ObjectHeightNoDataColor;
            frmObjectHeightImageSettings.m_GroundColor = m_ObjectHeightGroundColor;
            frmObjectHeightImageSettings.m_GroundTolerance = m_ObjectHeightGroundTolerance;
            frmObjectHeightImageSettings.SetFormValues();

            // On OK, the same eleven fields are read back, and the assignment order does not
            // matter because each one is independent.
            if (frmObjectHeightImageSettings.ShowDialog() == DialogResult.OK)
            {
                m_ObjectHeightPixelSize = frmObjectHeightImageSettings.m_PixelSize;
                m_ObjectHeightImageSettingsType = frmObjectHeightImageSettings.m_ImageSettingsType;
                m_ObjectHeightQuadricCofficient = frmObjectHeightImageSettings.m_QuadricCofficient;
                m_ObjectHeightLinearCofficient = frmObjectHeightImageSettings.m_LinearCofficient;
                m_ObjectHeightConstantTerm = frmObjectHeightImageSettings.m_ConstantTerm;
                m_ObjectHeightNoDataValue = frmObjectHeightImageSettings.m_NoDataValue;
                // Replaces the stored colour interval with the form's array, which may be a
                // different instance from the one passed in.
                m_ObjectHeightColorInterval = frmObjectHeightImageSettings.m_ColorInterval;
                m_ObjectHeightGroundColor = frmObjectHeightImageSettings.m_GroundColor;
                m_ObjectHeightGroundTolerance = frmObjectHeightImageSettings.m_GroundTolerance;
                m_ObjectHeightNoDataColor = frmObjectHeightImageSettings.m_NoDataColor;
                m_ObjectHeightSettingType = frmObjectHeightImageSettings.m_ObjectHeightSettingType;
            }

        }

        /// <summary>
        /// Shows the objekt density image settings form and applies the settings choosen there.
        /// </summary>
        public void ShowObjectDensityPropertiesForm(bool heightFilterEnable, double heightFilterToMax, double heightFilterFromMin)
        {
            // The method takes the "to" limit before the "from" limit, but passes them to the
            // constructor as from, then to. Callers must therefore supply heightFilterToMax as the
            // second argument.
            frmObjectDensityImageSettings frmObjectDensityImageSettings = new frmObjectDensityImageSettings(heightFilterEnable, heightFilterFromMin, heightFilterToMax);
            // Stores the caller's enable flag before the dialog is shown, whatever the dialog
            // result. The flag is not read back from the form afterwards.
            m_ObjectDensityHeightFilterEnable = heightFilterEnable;
            // Twelve density fields are copied into the form before SetFormValues is called,
            // including the filter area and the int height filter bounds.
            frmObjectDensityImageSettings.m_ObjectDensitySettingType = m_ObjectDensitySettingType;
            frmObjectDensityImageSettings.m_PixelSize = m_ObjectDensityPixelSize;
            frmObjectDensityImageSettings.m_FilterArea = m_ObjectDensityFilterArea;
            frmObjectDensityImageSettings.m_HeightFilterFrom = m_ObjectDensityHeightFilterFrom;
            frmObjectDensityImageSettings.m_HeightFilterTo = m_ObjectDensityHeightFilterTo;
            frmObjectDensityImageSettings.m_ImageSettingsType = m_ObjectDensityImageSettingsType;
            frmObjectDensityImageSettings.m_QuadricCofficient = m_ObjectDensityQuadricCofficient;
            frmObjectDensityImageSettings.m_LinearCofficient = m_ObjectDensityLinearCofficient;
            frmObjectDensityImageSettings.m_ConstantTerm = m_ObjectDensityConstantTerm;
            frmObjectDensityImageSettings.m_NoDataValue = m_ObjectDensityNoDataValue;
            frmObjectDensityImageSettings.m_ColorInterval = m_ObjectDensityColorInterval;
            frmObjectDensityImageSettings.m_NoDataColor = m_ObjectDensityNoDataColor;
            frmObjectDensityImageSettings.SetFormValues();

            // Only DialogResult.OK copies the twelve density values back. Otherwise only the
            // enable flag set earlier has changed.
            if (frmObjectDensityImageSettings.ShowDialog() == DialogResult.OK)
            {
                m_ObjectDensityPixelSize = frmObjectDensityImageSettings.m_PixelSize;
                m_ObjectDensityFilterArea = frmObjectDensityImageSettings.m_FilterArea;
                // The from and to bounds are copied separately. Nothing in this class checks that
                // the from bound is below the to bound.
                m_ObjectDensityHeightFilterFrom = frmObjectDensityImageSettings.m_HeightFilterFrom;
                m_ObjectDensityHeightFilterTo = frmObjectDensityImageSettings.m_HeightFilterTo;
                m_ObjectDensityImageSettingsType = frmObjectDensityImageSettings.m_ImageSettingsType;
                m_ObjectDensityQuadricCofficient = frmObjectDensityImageSettings.m_QuadricCofficient;
                m_ObjectDensityLinearCofficient = frmObjectDensityImageSettings.m_LinearCofficient;
                m_ObjectDensityConstantTerm = frmObjectDensityImageSettings.m_ConstantTerm;
                m_ObjectDensityNoDataValue = frmObjectDensityImageSettings.m_NoDataValue;
                m_ObjectDensityColorInterval = frmObjectDensityImageSettings.m_ColorInterval;
                m_ObjectDensityNoDataColor = frmObjectDensityImageSettings.m_NoDataColor;
                m_ObjectDensitySettingType = frmObjectDensityImageSettings.m_ObjectDensitySettingType;
            }

        }
    }
}
