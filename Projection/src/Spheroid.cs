using System;

namespace Projection
{
/////////////////////////////////////////////////////////////////////////////
//  Title  :	ESRI Parsing - Library (support for .prj projection files)
////////////////////////////////////////////////////////////////////////////
    public class Spheroid
    {
        /// <summary>
        /// Name of the ellipsoid e.g. WGS84.
        /// </summary>
        private string m_Name;

        /// <summary>
        /// Semi_Major_Axis e.g. 6378206.4.
        /// </summary>
        private double m_SemiMajorAxis;

        /// <summary>
        /// Inverse_Flattening e.g. 294.9786982.
        /// An Inverse_Flattening value of zero indicates a sphere.
        /// </summary>
        private double m_InverseFlattening;
        public Spheroid()
        { 
        }
        /// <summary>
        /// Reads SPHEROID["name",a,invf]: value 1 after the bracket is the semi-major axis and
        /// value 2 is the inverse flattening. A missing value shows a message and leaves the field
        /// at 0.
        /// </summary>
        public Spheroid(string projString)
        {
            m_Name = GetParameterName(projString);
            if (!GetParameterValue(projString, 1, ref m_SemiMajorAxis))
                System.Windows.Forms.MessageBox.Show("Errro: Could not find parametervalue Semi_Major_Axis.");
            if (!GetParameterValue(projString, 2, ref m_InverseFlattening))
                System.Windows.Forms.MessageBox.Show("Errro: Could not find parametervalue Inverse_Flattening.");
        }

        /// <summary>
        /// Name of the ellipsoid e.g. WGS84.
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>
        /// Semi_Major_Axis e.g. 6378206.4.
        /// </summary>
        public double SemiMajorAxis
        {
            get { return m_SemiMajorAxis; }
            set { m_SemiMajorAxis = value; }
        }

        /// <summary>
        /// Inverse_Flattening e.g. 294.9786982.
        /// An Inverse_Flattening value of zero indicates a sphere.
        /// </summary>
        public double InverseFlattening
        {
            get { return m_InverseFlattening; }
            set { m_InverseFlattening = value; }
        }

        /// <summary>
        /// Gets the parameter name of a prj-file string. The string has to be formated like this:
        /// PARAMETERNAME[.., .., .., ..]
        /// The parameter name is the substring between the first set of "". The delimiters can be , 
        /// </summary>
        /// <param name="projString"></param>
        /// <returns>Substring inside "" at the beginning of the string</returns>
        private string GetParameterName(string projString)
        {
            int right = projString.IndexOf('"') + 1;
            int left = projString.IndexOf('"', right);

            return projString.Substring(right, left - right);
        }

        /// <summary>
        /// Gets the parameter value of a prj-file parameter string by checking which string between 
        /// the delimiter "," the parameternumber represents.
        /// Format of the parameterstring: PARAMETERNAME[parametervalue1, parametervalue2, .., parameternvalue_n]
        /// </summary>
        /// <param name="projString"></param>
        /// <returns></returns>
        private bool GetParameterValue(string projString, int parameterValueNumber, ref double retValue)
        {
            // remove end "]" that for example UTMParameter has.
            string it = projString;
            // Trimming every trailing ']' lets both SPHEROID["x",1,2] and the nested form ending
            // in "]]" leave a clean last value.
            string str = it.TrimEnd(new char[] { ']' });

            // string between [ and ]
            var s = str.Substring(str.IndexOf('[') + 1);

            // split the string between [ and ] and get the parameters values into a c# format
            string[] tempStringArray = s.Split(new char[] { ',' });

            // does the wanted parameternumber exist
            if (!(tempStringArray.Length <= parameterValueNumber))
            {
                // the values after the first value are the parameters (the first parameter is the parameter name 
                // at index 0 in the array)
                retValue = double.Parse(tempStringArray[parameterValueNumber].Replace(",", "."),
                    System.Globalization.CultureInfo.InvariantCulture);
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
