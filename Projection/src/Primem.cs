/*
 * Reads a prime meridian from text such as PRIMEM["Greenwich",0]. The first quoted value becomes
 * the name and the second comma-separated field the central meridian value. If that field is
 * missing, a message box appears and the value stays 0.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace Projection
{
    public class Primem
    {
        private string m_Name;
        private double m_Central_Meridian;

        public Primem() { }
        public Primem(string projString)
        {

            m_Name = this.GetParameterName(projString);
            if (this.GetParameterValue(projString, 1, ref m_Central_Meridian) == false)
                MessageBox.Show("Errro: Could not find parametervalue Cenral_Meridian.");
        }
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        public double CentralMeridian
        {
            get { return m_Central_Meridian; }
            set { m_Central_Meridian = value; }
        }
        /// <summary>
        /// Get the ParameterName from ths projString-Parameter
        /// </summary>
        /// <param name="projString"></param>
        /// <returns></returns>
        private string GetParameterName(string projString)
        {
            // Throws ArgumentOutOfRangeException when the text holds fewer than two double quotes.
            int first = (projString.IndexOf('"') + 1);
            int last = projString.IndexOf('"', first);
            return projString.Substring(first, last - first);
        }
        /// <summary>
        /// Get the ParameterValue from ths projString-Parameter
        /// </summary>
        /// <param name="projString"></param>
        /// <returns></returns>
        private bool GetParameterValue(string projString, int parameterValueNumber, ref double retValue)
        {
            // Field 1 is counted after the first '[', so a trailing child does not shift it:
            // PRIMEM["G",0,AUTHORITY["A","1"]] trims to "G",0,AUTHORITY["A","1" and still yields
            // 0. A non-numeric field makes double.Parse throw FormatException.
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
