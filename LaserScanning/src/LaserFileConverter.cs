using Projection;

namespace LaserScanning
{
  /// <summary>
  /// Description av LaserFileConverter.
  /// </summary>
  class LaserFileConverter
  {
    /// <summary>
    /// Konstruktor.
    /// </summary>
    public LaserFileConverter()
    {
    }
  }
}
