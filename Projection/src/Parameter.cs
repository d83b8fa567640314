/*
 * Reads one projection parameter from text such as PARAMETER["False_Easting",500000]. The quoted
 * name becomes a ProjectionParameter enum value and the second comma-separated field becomes a
 * double. A missing value raises a message box and leaves the value at 0.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace Projection
{
    public class Parameter
    {
        private ProjectionParameter m_ParameterType;
        private double m_ParameterValue;

        public Parameter()
        { }
        /// <summary>
        /// Constructor
        /// Creates the object from a WKT-String-parameter
        /// </summary>
        /// <param name="projString"></param>
        public Parameter(string projString)
        {
            m_ParameterType = this.GetParameterType(projString);
            if (this.GetParameterValue(projString, 1, ref m_ParameterValue) == false)
                MessageBox.Show("Errro: Could not find parametervalue " + m_ParameterType);

        }
        public ProjectionParameter ParameterType
        {
            get { return m_ParameterType; }
            set { m_ParameterType = value; }
        }
        public double ParameterValue
        {
            get { return m_ParameterValue; }
            set { m_ParameterValue = value; }
        }
        /// <summary>
        /// Get the ParameterType from ths projString-Parameter
        /// The ParameterType is specified as an Enum-Field
        /// </summary>
        /// <param name="projString"></param>
        /// <returns></returns>
        private ProjectionParameter GetParameterType(string projString)
        {
            int first = (projString.IndexOf('"') + 1);
            int last = projString.IndexOf('"', first);
            // The quoted name is upper-cased and must then equal an enum member name exactly,
            // since IsDefined is case-sensitive; False_Easting becomes FALSE_EASTING. Names with
            // no such member map to NOT_DEFINED.
            string parameterString = projString.Substring(first, last - first).ToUpper();
            if (Enum.IsDefined(typeof(ProjectionParameter), parameterString))
                return (ProjectionParameter)Enum.Parse(typeof(ProjectionParameter), parameterString, true);
            return ProjectionParameter.NOT_DEFINED;
        }
        /// <summary>
        /// Get the ParameterValue from ths projString-Parameter
        /// </summary>
        /// <param name="projString"></param>
        /// <returns></returns>
        private bool GetParameterValue(string projString, int parameterValueNumber, ref double retValue)
        {
            // Trailing ']' are trimmed and everything up to the first '[' is dropped, so the
            // example leaves "False_Easting",500000. Splitting on commas gives index 0 the name
            // and index 1 the value 500000, which is parsed with invariant culture, so a point is
            // the decimal separator.
            string _projString = projString.TrimEnd(']');
            _projString = _projString.Substring(_projString.IndexOf('[') + 1);
            string[] paramterArray = _projString.Split(',');
            if (paramterArray.Length > parameterValueNumber)
            {
                retValue = double.Parse(paramterArray[parameterValueNumber].Replace(',', '.'), CultureInfo.InvariantCulture);
                return true;
            }
            return false;
        }
    }
}
