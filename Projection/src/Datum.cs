/*
 * Builds a datum from WKT-style text such as DATUM["name",SPHEROID[...]]. The constructor splits
 * the text into a head entry and its direct bracketed children. It then reads the datum name from
 * the head's first quoted value and passes the SPHEROID child to the Spheroid constructor. Any
 * other child only raises a WinForms message box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Projection
{
    public class Datum
    {
        private string m_Name;
        private Spheroid m_Spheroid;

        private class ProjHelpParameter
        {
            public string headParameter;
            public string nameParameter;
            public string projString;
        }
        public Datum() { }
        public Datum(string projString)
        {
            List<ProjHelpParameter> Parameters = new List<ProjHelpParameter>();

            string _projString = projString;
            int declCounter = 0;
            int endCounter = 0;
            int newEndCounter = 0;
            int decl = 0;
            bool firstDecl = true;
            int declarationPos = 0;
            char firstDecSign = '[';
            char[] firstEndSign = new Char[2] { ']', '[' };
            #region create list from WKT-stringrepresentation
            // Each pass finds one direct child by bracket counting, copies it out and cuts it from
            // the working copy, then restarts. The list therefore holds the head first and then
            // the children in text order.
            while (declarationPos != -1)
            {

                declarationPos = _projString.IndexOf(firstDecSign, declarationPos + 1);
                if (declarationPos != -1)
                {
                    declCounter++;

                    if (declCounter == 1)
                    {
                        // Only the first pass stores the head, because after a reset the scan
                        // meets the same opening bracket again. The head text runs from that
                        // bracket to the end, children included.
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
                        // endCounter counts '[' and newEndCounter counts ']' from the child's
                        // opening; stopping when they match steps over any brackets nested inside
                        // the child.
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
                                    // Example: in DATUM["D",SPHEROID["S",1,2]] the child opens at
                                    // 18 and closes at 26. Searching back from 18 finds the comma
                                    // at 9, so head is 10, the head text is SPHEROID and the child
                                    // text spans 10 to 26.
                                    int head = _projString.LastIndexOf(',', decl, decl) + 1;
                                    help.headParameter = _projString.Substring(head, decl - head);
                                    help.projString = _projString.Substring(head, declarationPos + 1 - head);
                                    // The cut also removes the one character after the child's
                                    // ']', here the parent's ']'. That leaves DATUM["D", so the
                                    // next pass finds no '[' beyond the head and the loop ends.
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

            #region Sorting DatumHelpParameter-List and searching for Ellipsoid
            foreach (ProjHelpParameter projParameter in Parameters)
            {
                switch (projParameter.headParameter)
                {
                    case "DATUM":
                        m_Name = this.GetParameterName(projParameter.projString);
                        break;
                    case "SPHEROID":
                        m_Spheroid = new Spheroid(projParameter.projString);
                        break;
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
        public Spheroid _Spheroid
        {
            get { return m_Spheroid; }
            set { m_Spheroid = value; }
        }
        /// <summary>
        /// Returns the text between the first two double quotes. With fewer than two quotes the
        /// computed length is negative and Substring throws ArgumentOutOfRangeException.
        /// </summary>
        private string GetParameterName(string projString)
        {
            int first = (projString.IndexOf('"') + 1);
            int last = projString.IndexOf('"', first);
            return projString.Substring(first, last - first);
        }
    }
}
