using System;

namespace Projection
{
    /////////////////////////////////////////////////////////////////////////////
    //  Title  :	ESRI Parsing - Library (support for .prj projection files)
    ////////////////////////////////////////////////////////////////////////////
    public class Unit
    {
        private string m_Name;
        private double m_UnitValue;

        public Unit()
        { 

        }

        /// <summary>
        /// Reads UNIT["name",value], e.g. UNIT["Meter",1] gives 1 and
        /// UNIT["Degree",0.0174532925199432955] gives the degree size in radians. A missing value
        /// leaves UnitValue at 0.
        /// </summary>
        public Unit(string projString)
        {
            m_Name = GetParameterName(projString);
            if (!GetParameterValue(projString, 1, ref m_UnitValue))
                    System.Windows.Forms.MessageBox.Show("Errro: Could not find parametervalue UnitValue.");
        }
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        public double UnitValue
        {
            get { return m_UnitValue; }
            set { m_UnitValue = value; }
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
            // Trimming trailing ']' lets a unit block cut out with its brackets, or one followed
            // by the outer ']', still parse its last value.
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
