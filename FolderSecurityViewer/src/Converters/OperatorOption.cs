/*
 * Two comparison options, with Equal as the default zero value.
 */
namespace FolderSecurityViewer.Converters
{
  public enum OperatorOption
  {
    Equal = 0,
    NotEqual = 1,
  }
}
