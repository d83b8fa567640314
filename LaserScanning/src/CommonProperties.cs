/*
 * Keeps one static message-box caption that any code can read or overwrite without creating an
 * instance.
 */
namespace LaserScanning
{
    internal class CommonProperties
    {
        #region Members

        public static string MessageBoxCaption { get; set; } = "";
        public CommonProperties()
        {
        }
        #endregion

    } //class CommonProperties{...}

} //namespace LaserScanning{...}
