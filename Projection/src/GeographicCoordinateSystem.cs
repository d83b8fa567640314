/*
 * Builds a geographic coordinate system from WKT-style text headed GEOGCS. The constructor splits
 * the text into the head and its direct children with the same bracket-counting scan that Datum
 * uses. It then reads the name from the head's first quoted value and hands the DATUM, PRIMEM and
 * UNIT children to their own constructors, which parse their nested parts in turn. Unrecognised
 * children raise a message box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace Projection
{
    /// <summary>
    /// Class holds information about GeographicCoordinateSystem
    /// </summary>
    public class GeographicCoordinateSystem
    {
        /// <summary>
        /// Each field stays null when the text has no matching entry and no setter is called.
        /// </summary>
        private string m_Name;
        private Datum m_Datum;
        private Primem m_Primem;
        private Unit m_Unit;

        /// <summary>
        /// Helperclass to store WKT-DefinitionStrings
        /// </summary>
        private class ProjHelpParameter
        {
            public string headParameter;
            public string nameParameter;
            public string projString;
        }
        /// <summary>
        /// Leaves every field null for the property setters to fill.
        /// </summary>
        public GeographicCoordinateSystem() { }
        /// <summary>
        /// Constructor
        /// Creates the object from a WKT-String-parameter
        /// </summary>
        /// <param name="projString"></param>
        public GeographicCoordinateSystem(string projString)
        {
            List<ProjHelpParameter> Parameters = new List<ProjHelpParameter>();
            #region create list from WKT-stringrepresentation

            string _projString = projString;
            int declCounter = 0;
            int endCounter = 0;
            int newEndCounter = 0;
            int decl = 0;
            bool firstDecl = true;
            int declarationPos = 0;
            char firstDecSign = '[';
            char[] firstEndSign = new Char[2] { ']', '[' };
            // Example: for GEOGCS["G",DATUM["D",SPHEROID["S",1,2]],UNIT["U",1]] the first pass
            // stores the head GEOGCS. The second cuts DATUM[...] together with its nested SPHEROID
            // and the comma after it, the third cuts UNIT[...], and then no '[' remains past the
            // head.
            while (declarationPos != -1)
            {

                // After each reset the search restarts at index 1, so it finds the head's own '['
                // again before any remaining child.
                declarationPos = _projString.IndexOf(firstDecSign, declarationPos + 1);
                if (declarationPos != -1)
                {
                    declCounter++;

                    if (declCounter == 1)
                    {
                        if (firstDecl == true)
                        {
                            ProjHelpParameter help = new ProjHelpParameter();
                            help.headParameter = _projString.Substring(0, declarationPos);
                            help.projString = _projString.Substring(declarationPos);
                            firstDecl = false;
                            Parameters.Add(help);
                        }
                    }
                    else
                    {
                        endCounter++;

                        // Get all SubParameters
                        decl = declarationPos;
                        // Each nested '[' raises endCounter and each ']' raises newEndCounter.
                        // Only the ']' that brings them level closes the child, so a SPHEROID
                        // inside DATUM stays in the DATUM text.
                        while (endCounter != newEndCounter)
                        {
                            declarationPos = _projString.IndexOfAny(firstEndSign, declarationPos + 1);
                            string newDeclString = _projString.Substring(declarationPos, 1);
                            if (_projString.Substring(declarationPos, 1) == "[")
                                endCounter++;
                            else
                            {
                                newEndCounter++;
                                if (endCounter == newEndCounter)
                                {
                                    ProjHelpParameter help = new ProjHelpParameter();
                                    // LastIndexOf scans backward from the child's '[' down to
                                    // index 1, so the head starts just after the nearest preceding
                                    // comma. With no comma in that range it returns -1 and head
                                    // becomes 0.
                                    int head = _projString.LastIndexOf(',', decl, decl) + 1;
                                    help.headParameter = _projString.Substring(head, decl - head);
                                    help.projString = _projString.Substring(head, declarationPos + 1 - head);
                                    // The next character is cut as well: a comma between siblings,
                                    // or the parent's ']' after the last child.
                                    _projString = _projString.Substring(0, head) + _projString.Substring(declarationPos + 2);
                                    Parameters.Add(help);

                                    declarationPos = 0;
                                    declCounter = 0;
                                    endCounter = 0;
                                    newEndCounter = 0;
                                }
                            }
                        }
                    }
                }
            }
            #endregion


            #region Sorting ProjHelpParameter-List and create different ProjectionParameters
            // The DATUM text passed on still contains its SPHEROID child, which the Datum
            // constructor extracts itself.
            foreach (ProjHelpParameter projParameter in Parameters)
            {
                switch (projParameter.headParameter)
                {
                    case "GEOGCS":
                        m_Name = this.GetParameterName(projParameter.projString);
                        break;
                    case "DATUM":
                        m_Datum = new Datum(projParameter.projString);
                        break;
                    case "PRIMEM":
                        m_Primem = new Primem(projParameter.projString);
                        break;
                    case "UNIT":
                        m_Unit = new Unit(projParameter.projString);
                        break;
                    // Any other head only triggers a dialog, and the remaining entries are still
                    // processed.
                    default:
                        MessageBox.Show("Error: Unanspected parameter " + projParameter);
                        break;

                }
            }
            #endregion
        }
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        public Datum _Datum
        {
            get { return m_Datum; }
            set { m_Datum = value; }
        }
        public Primem _Primem
        {
            get { return m_Primem; }
            set { m_Primem = value; }
        }
        public Unit _Unit
        {
            get { return m_Unit; }
            set { m_Unit = value; }
        }
        /// <summary>
        /// Get the ParameterName from ths projString-Parameter
        /// </summary>
        /// <param name="projString"></param>
        /// <returns></returns>
        private string GetParameterName(string projString)
        {
            int first = (projString.IndexOf('"') + 1);
            int last = projString.IndexOf('"', first);
            return projString.Substring(first, last - first);
        }
    }
}
