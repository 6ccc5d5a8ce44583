/*
 * Holds a single progress percentage as a settable property.
 */
namespace renlenex
{
    public class PatcherProgress
  {
    public int ProgressPercentage { get; set; }
  }
}
