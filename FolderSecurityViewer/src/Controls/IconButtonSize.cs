/*
 * Four icon button sizes from 0 to 3; Tiny is the default value.
 */
namespace FolderSecurityViewer.Controls
{
  public enum IconButtonSize
  {
    Tiny = 0,
    Small = 1,
    Medium = 2,
    Large = 3,
  }
}
