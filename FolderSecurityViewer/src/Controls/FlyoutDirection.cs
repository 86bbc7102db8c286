/*
 * Two flyout directions numbered from 1, so the default value 0 matches neither.
 */
namespace FolderSecurityViewer.Controls
{
  public enum FlyoutDirection
  {
    Left = 1,
    Right = 2,
  }
}
