using System;

namespace LaserScanning
{
    #region Delegates

    /// <summary>
    /// Delegate zum Anzeigen der Ledtexte vom Backgroundworker-Thread im frmMain-Thread 
    /// </summary>
    public delegate void DelegateAddString(string s);

    /// <summary>
    /// Delegate für das Anzeigen laserscannverfahrenscharakteristischer Textmeldungen im Backgroundworker-Tread
    /// </summary>
    public delegate void DelegateProcessLaserFile(LaserDataFileToView laserDataFileToView);

    /// <summary>
    /// Delegate zum Freigeben der Ressourcen für lange dauernde Vorgänge, auszugeben im frmMain-Thread
    /// </summary>
    public delegate void DelegateThreadFinished();

    #endregion
} // End of Namespace LaserScanning
